/*
 * Holds one Crm check: CertifiedConc and CertifiedConcSe, plus a measured mean, Sd and count that
 * are either given directly or taken lazily from an attached TestSeriesList. Whenever that list
 * raises PropertyChanged, the cached measured values are cleared, so the next read of ResultConc,
 * ResultSd or ResultN recomputes them from the list's Avg, Sd and Count. SolveBias and SolveUCref
 * hand these values to the CrmSeries aggregation.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(
      Namespace = "http://fi-torbenex/crm"
  )]
    public class Crm : BaseNotifyPropertyChanged, IBiasVariable
    {
        /// <summary>
        /// All fields are serialized directly, so reading an instance back skips the constructors
        /// and the TestSeriesList setter; no PropertyChanged handler is attached to a restored
        /// list.
        /// </summary>
        [DataMember]
        private double _dblCertConc;
        [DataMember]
        private double _dblCertConcSe;
        /// <summary>
        /// Null in this and the next two fields means not yet known; the Result getters then fill
        /// it from the series.
        /// </summary>
        [DataMember]
        private double? _dblMeasuredConc;
        [DataMember]
        private double? _dblMeasuredSd;
        [DataMember]
        private int? _iResultN;
        [DataMember]
        private TestSeriesList _testSeriesList;
        [DataMember]
        private string _strAdditionalInformation;
        [DataMember]
        private string _strUnit;
        [DataMember]
        private DateTime? _dtDateTimeFrom;
        [DataMember]
        private DateTime? _dtDateTimeTo;
        [DataMember]
        private string _strMatrix;

        /// <summary>
        /// Measured values are stored as given; TestSeriesList is still null, so assigning null
        /// does nothing and they stay.
        /// </summary>
        public Crm(double certifiedConc, double certifiedConcSd, double measuredConc, double measuredSd, int measuredN)
        {
            this._dblCertConc = certifiedConc;
            this._dblCertConcSe = certifiedConcSd;
            this._dblMeasuredConc = measuredConc;
            this._dblMeasuredSd = measuredSd;
            this._iResultN = measuredN;
            this.TestSeriesList = null;
            this.DateTimeFrom = null;
            this.DateTimeTo = null;
        }

        /// <summary>
        /// A non-null tSl is subscribed and clears the measured caches; with null, the Result
        /// getters throw ApplicationException until values are set.
        /// </summary>
        public Crm(double certifiedConc, double certifiedConcSd, TestSeriesList tSl)
        {
            this._dblCertConc = certifiedConc;
            this._dblCertConcSe = certifiedConcSd;
            this.TestSeriesList = tSl;
            this.DateTimeFrom = null;
            this.DateTimeTo = null;
        }

        public TestSeriesList TestSeriesList
        {
            get
            {
                return _testSeriesList;
            }
            set
            {
                // The old list is unsubscribed first so it no longer clears this object's values;
                // setting null detaches it but keeps cached values.
                if (this._testSeriesList != value)
                {
                    if (_testSeriesList != null)
                        _testSeriesList.PropertyChanged -= _testSeriesList_PropertyChanged;
                    this._testSeriesList = value;
                    if (_testSeriesList != null)
                    {
                        // Get Notifications when TestSeriesList does somehting
                        _testSeriesList.PropertyChanged += _testSeriesList_PropertyChanged;
                        // Clears values cached from the previous source right away; the handler
                        // ignores its arguments, so null is fine.
                        _testSeriesList_PropertyChanged(_testSeriesList, null);
                    }
                }
            }
        }
        /// <summary>
        /// Any change in the series invalidates all three cached results, whichever property it
        /// names.
        /// </summary>
        void _testSeriesList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
                this._dblMeasuredConc = null;
                this._dblMeasuredSd = null;
                this._iResultN = null;
                this.NotifyPropertyChange("ResultConc");
                this.NotifyPropertyChange("ResultSd");
                this.NotifyPropertyChange("ResultN");
        }

        public double CertifiedConc
        {
            get { return _dblCertConc; }
            set { CheckPropertyChanged("CertifiedConc", ref this._dblCertConc, ref value); }
        }

        public double CertifiedConcSe
        {
            get { return _dblCertConcSe; }
            set { CheckPropertyChanged("CertifiedConcSe", ref this._dblCertConcSe, ref value); }
        }

        /// <summary>
        /// Measured concentration of CRM in sample (Avg of ResultN CRM determinations)
        /// </summary>
        public double ResultConc
        {
            get
            {
                double dblResult = 0;
                try
                {
                    // Reads Avg.Value of the series once and caches it without raising
                    // PropertyChanged; any failure, such as no series or an Avg without a value,
                    // becomes ApplicationException.
                    if (!_dblMeasuredConc.HasValue)
                    {
                        this._dblMeasuredConc = dblResult = this._testSeriesList.Avg.Value;
                    }
                    else
                    {
                        dblResult = (double)this._dblMeasuredConc;
                    }
                }
                catch (Exception)
                {
                    throw new ApplicationException("ResultConc can not be calculated from the given testseries. The testseries average cannot be calculated!");
                }
                return dblResult;
            }
            set
            {
                // Widened to double? because CheckPropertyChanged takes both arguments by ref
                // under one type parameter. A value set here holds until the series next changes.
                double? newVal = value;
                CheckPropertyChanged("ResultConc", ref this._dblMeasuredConc, ref newVal);
            }
        }

        /// <summary>
        /// Std. deviation of a number of measured concentrations
        /// </summary>
        public double ResultSd
        {
            get 
            { 
                double dblResult = 0;
                try
                {
                    // Same caching as ResultConc, using the series' Sd.
                    if (!_dblMeasuredSd.HasValue)
                    {
                        this._dblMeasuredSd = dblResult = this._testSeriesList.Sd.Value;
                    }
                    else
                    {
                        dblResult = (double)this._dblMeasuredSd;
                    }
                }
                catch (Exception)
                {
                    throw new ApplicationException("ResultSd can not be calculated from the given testseries. The testseries Sd cannot be calculated!");
                }
                return dblResult;
            }
            set 
            {
                double? newVal = value;
                CheckPropertyChanged("ResultSd", ref this._dblMeasuredSd, ref newVal);
            }
        }
        /// <summary>
        /// Number of measured concentrations
        /// </summary>
        public int ResultN
        {
            get
            {
                int iResult = 0;
                try
                {
                    if (!_iResultN.HasValue)
                    {
                        // Same caching, using the series' Count.
                        this._iResultN = iResult = this._testSeriesList.Count.Value;
                    }
                    else
                    {
                        iResult = this._iResultN.Value;
                    }
                }
                catch (Exception)
                {
                    throw new ApplicationException("ResultN can not be calculated from the given testseries. The testseries count cannot be calculated!");
                }
                return iResult;
            }
            set
            {
                // Widened to int? for the same reason as in ResultConc.
                int? newVal = value;
                CheckPropertyChanged("ResultN", ref this._iResultN, ref newVal);
            }
        }
        
        public string AdditionalInformation
        {
            get { return _strAdditionalInformation; }
            // An empty string assigned while the field is null leaves it null and raises nothing,
            // as with Unit and Matrix.
            set { CheckPropertyChanged("AdditionalInformation", ref this._strAdditionalInformation, ref value); }
        }

        public string Unit
        {
            get { return _strUnit; }
            set { CheckPropertyChanged("Unit", ref this._strUnit, ref value); }
        }

        public DateTime? DateTimeFrom
        {
            get { return _dtDateTimeFrom; }
            set { CheckPropertyChanged("DateTimeFrom", ref this._dtDateTimeFrom, ref value); }
           
        }
        public DateTime? DateTimeTo
        {
            get { return _dtDateTimeTo; }
            set { CheckPropertyChanged("DateTimeTo", ref this._dtDateTimeTo, ref value); }
           
        }

        public string Matrix
        {
            get { return _strMatrix; }
            set { CheckPropertyChanged("Matrix", ref this._strMatrix, ref value); }
        }

        public double SolveUCref()
        {
            // Returned as is, without scaling; BiasContributor averages it over the Crm items.
            return this._dblCertConcSe;
        }

        public double SolveBias()
        {
            // E.g. ResultConc 10.5 and CertifiedConc 10 give 0.5 / 10 * 100 = 5; a CertifiedConc
            // of 0 yields an infinite or NaN double, not an exception.
            return (this.ResultConc - this.CertifiedConc) / this.CertifiedConc * 100;
        }
    }
}
