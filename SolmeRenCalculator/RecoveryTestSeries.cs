using System.Runtime.Serialization;
using System.ComponentModel;
using System;
using System.Linq;

namespace SolmeRenCalculator
{
    /// <summary>
    /// KnownType lets the serializer resolve RecoveryTest items in the list.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/recoverytestseries")]
    [KnownType(typeof(RecoveryTest))]
    public class RecoveryTestSeries : IBiasContributor
    {
        public event EventHandler BiasHasChanged;

        /// <summary>
        /// The backing fields are serialized directly, so deserialization sets them without raising
        /// BiasHasChanged.
        /// </summary>
        [DataMember(Name = "UVol", Order = 1)]
        private double? _dblUVol;

        [DataMember(Name = "UConc", Order = 2)]
        private double? _dblUConc;

        private BindingList<RecoveryTest> _recoveryTests;

        /// <summary>
        /// The handler forwards every list change as BiasHasChanged.
        /// </summary>
        public RecoveryTestSeries() : base()
        {
            _recoveryTests = new BindingList<RecoveryTest>();
            _recoveryTests.ListChanged += _recoveryTests_ListChanged;
        }

        public RecoveryTestSeries(double uVol, double uConc)
            : this()
        {
            _dblUVol = uVol;
            _dblUConc = uConc;
        }


        /// <summary>
        /// A list which contains all the <see cref="RecoveryTest"/>s of this <see cref="RecoveryTestSeries"/>
        /// </summary>
        [DataMember(Name = "RecoveryTests", Order = 3)]
        public BindingList<RecoveryTest> RecoveryTests
        {
            get { return _recoveryTests; }
            set
            {
                // The serializer sets the list through this setter, so the ListChanged handler
                // gets attached after deserialization too.
                _recoveryTests = value;
                _recoveryTests.ListChanged += _recoveryTests_ListChanged;
                NotifyChange();
            }
        }

        /// <summary>
        /// Solves the uncertainty of the measured value, i.e. takes the square root of the squared sum of uVol and uConc.
        /// <exception cref="ApplicationException">If either Volume or Concentration value is not defined</exception>
        /// </summary>
        /// <returns></returns>
        public double SolveUCref()
        {
            // Combined uncertainty in quadrature. Example: uVol 3 and uConc 4 give 5.
            if (this.UVol != null && this.UConc != null)
            {
                return Math.Sqrt(this.UVol.Value * this.UVol.Value + this.UConc.Value * this.UConc.Value);
            }
            else
            {
                throw new ApplicationException("Cannot sovle UCref because Recovery Test Series have no defined Volume and Concentration Uncertainty!");
            }
        }

        void _recoveryTests_ListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyChange();
        }

        /// <summary>
        /// Same change rule as BaseNotifyPropertyChanged, but raises BiasHasChanged instead of
        /// PropertyChanged.
        /// </summary>
        protected bool CheckPropertyChanged<T>(String propertyName, ref T oldValue, ref T newValue)
        {
            //If the value of the current property has not changed, return false
            if ((oldValue == null && newValue == null) || (newValue is string && (newValue as string) + "" == "" && oldValue == null))
            {

                return false;
            }

            //If the value of the current property is null, and the new value is not null -> update the old value to the new value.   
            //If the value of the current property is not the same as the new, update the old value to the new value.   
            if ((oldValue == null && newValue != null) || oldValue.Equals(newValue) == false)
            {
                oldValue = newValue;
                //Call the method which notifies property changed.
                NotifyChange();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets or sets the Uncertainty of Volume
        /// </summary>
        public double? UVol
        {
            get
            {
                return this._dblUVol;
            }
            set
            {
                CheckPropertyChanged("UVol", ref _dblUVol, ref value);
            }
        }

        /// <summary>
        /// Gets or sets the Uncertainty of Concentration
        /// </summary>
        public double? UConc
        {
            get
            {
                return this._dblUConc;
            }
            set
            {
                CheckPropertyChanged("UConc", ref _dblUConc, ref value);
            }
        }

        /// <summary>
        /// Contains additional information pertaining to the method measurement
        /// </summary>
        [DataMember]
        public string AdditionalInformation { get; set; }

        /// <summary>
        /// The value of the concentration which the values this recovery test series were measurement of
        /// </summary>
        [DataMember]
        public string Conc { get; set; }

        /// <summary>
        /// This method may be used to trigger <see cref="BiasHasChanged"/> event whenever this <see cref="RecoveryTestSeries"/>
        /// content may have changed.
        /// </summary>
        public void NotifyChange()
        {
            if (BiasHasChanged != null) { BiasHasChanged(this, new EventArgs()); }
        }

        /// <summary>
        /// Solves the total bias by sovling the root mean squared bias and standard uncertainty of reference value,
        /// i.e. taking the square root of the squared sum of them.
        /// If <see cref="RecoveryTests"/>.Count is not above 1, zero is returned.
        /// </summary>
        /// <returns></returns>
        public virtual double SolveUBias()
        {
            // SolveUCref is called before the count check, so missing UVol or UConc throws even
            // when zero is returned below.
            var rmsBias = SolveRMSBias();
            var ucref = SolveUCref();
            // With zero or one recovery test, the total is 0 instead of the combined value.
            if(RecoveryTests.Count > 1)
                return Math.Sqrt(rmsBias * rmsBias + ucref * ucref);
            else
                return 0;
        }

        /// <summary>
        /// Solves the root mean sqared bias of this <see cref="RecoveryTestSeries"/> with the method 
        /// <see cref="TorbenexMath.RMS(double[])"/>. 
        /// If <see cref="RecoveryTests"/>.Count is zero, zero is returned.
        /// </summary>
        /// <returns></returns>
        public virtual double SolveRMSBias()
        {
            const int RECOVERY_TEST_MINIMUM = 0;
            // Zero tests would divide by zero in RMS, so 0 is returned instead.
            if (RecoveryTests.Count > RECOVERY_TEST_MINIMUM)
            {
                return TorbenexMath.RMS(RecoveryTests.Select(b => b.SolveBias()).ToArray());
            }
            else
            {
                return 0;
            }
        }

        #region IBiasContributor Members


        /// <summary>
        /// IBiasContributor implementation. This part is not supported for recovery tests!
        /// </summary>
        /// <returns></returns>
        public double SolveAbsUBias()
        {
            // Recovery tests support only relative values. The absolute members always throw.
            throw new NotImplementedException("This is not supported for recovery tests");
        }

        /// <summary>
        /// IBiasContributor implementation. This part is not supported for recovery tests!
        /// </summary>
        public double SolveAbsUCref()
        {
            throw new NotImplementedException("This is not supported for recovery tests");
        }

        /// <summary>
        /// IBiasContributor implementation. This part is not supported for recovery tests!
        /// </summary>
        /// <returns></returns>
        public double SolveAbsRMSBias()
        {
            throw new NotImplementedException("This is not supported for recovery tests");
        }

        #endregion
    }
}
