/*
 * Groups recovery tests for bias estimation without deriving from BiasContributor: it wraps a
 * BindingList<RecoveryTest> and raises BiasHasChanged on any list change or change to UVol or
 * UConc. The bias part is the RMS of the tests' 100 - Recovery values, and the reference
 * uncertainty comes from UVol and UConc rather than from the tests, whose SolveUCref throws. Both
 * combine in SolveUBias the same way as in BiasContributor.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(Namespace = "http://fi-torbenex/recoverytestseries")]
    [KnownType(typeof(RecoveryTest))]
    public class RecoveryTestSeries : IBiasContributor
    {
        /// <summary>
        /// Null until set; SolveUCref throws while either of the two is null.
        /// </summary>
        [DataMember(Name = "UVol",
            Order = 1)]
        private double? _dblUVol;

        [DataMember(Name = "UConc",
            Order = 2)]
        private double? _dblUConc;

        /// <summary>
        /// AdditionalInformation and Conc are plain auto-properties, so changing them raises no
        /// BiasHasChanged.
        /// </summary>
        [DataMember(Name = "AdditionalInformation")]
        public string AdditionalInformation { get; set; }

        [DataMember(Name = "Conc")]
        public string Conc { get; set; }

        private BindingList<RecoveryTest> _recoveryTests;

        public event EventHandler BiasHasChanged;

        #region "Constructor"
        /// <summary>
        /// When an instance is read back by DataContractSerializer this constructor is not run, so
        /// the RecoveryTests setter is what attaches ListChanged.
        /// </summary>
        public RecoveryTestSeries()
        {
            this._recoveryTests = new BindingList<RecoveryTest>();
            this._recoveryTests.ListChanged += new ListChangedEventHandler(Collection_ListChanged);
        }

        public RecoveryTestSeries(double uVol, double uConc)
            : this()
        {
            this._dblUVol = uVol;
            this._dblUConc = uConc;
        }
        #endregion

        #region "Implemantation of BiasContributor"
        [DataMember(Name = "RecoveryTests",
            Order = 3)]
        public BindingList<RecoveryTest> RecoveryTests
        {
            get { return _recoveryTests; }
            set { 
                // Needs a non-null list. The handler is attached to the new list and
                // BiasHasChanged is raised, since the set of tests was replaced.
                this._recoveryTests = value;
                this._recoveryTests.ListChanged += new ListChangedEventHandler(Collection_ListChanged);
                this.NotifyChange();
            }
        }

        /// <summary>
        /// Solve UCRef with the square root of the sum of the squares of the UVol and UConc
        /// </summary>
        /// <returns></returns>
        public double SolveUCref()
        {
            if (this.UVol != null)
            {
                if (this.UConc != null)
                {
                    // E.g. UVol 3 and UConc 4 give sqrt(9 + 16) = 5.
                    double sum = (double)this.UVol * (double)this.UVol + (double)this.UConc * (double)this.UConc;
                    return Math.Sqrt(sum);
                }
            }
            throw new ApplicationException(
                "Cannot sovle UCref because Recovery Test Series have no defined Volume and Concentration Uncertainty!");
        }

        /// <summary>
        /// Get Notified when the collection changes, so Events can be processed.
        /// </summary>
        /// <param name="sender">The object which renerted the event</param>
        /// <param name="e">arguments about the change</param>
        void Collection_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.NotifyChange();
        }
        #endregion

        #region "Distribute Event from nested class"
        

        /// <summary>
        /// Same equality rules as BaseNotifyPropertyChanged.CheckPropertyChanged, but raises
        /// BiasHasChanged instead of PropertyChanged; propertyName is ignored.
        /// </summary>
        protected bool CheckPropertyChanged<T>(string propertyName, ref T oldValue, ref T newValue)
        {
            //A C# String is a special class so oVal and nVal are not treated as system.string, but they are equal
            //http://stackoverflow.com/questions/7314304/c-sharp-string-equality-surprise
            if (oldValue == null && newValue == null)
                return false;

            if (newValue is string && (newValue as string) == "" && oldValue == null)
                return false;

            if ((oldValue == null && newValue != null) || (!oldValue.Equals(newValue)))
            {
                oldValue = newValue;
                NotifyChange();
                return true;
            }
            return false;
        }

        public double? UVol
        {
            get { return _dblUVol; }
            set { CheckPropertyChanged<double?>("UVol", ref this._dblUVol, ref value); }
        }

        public double? UConc
        {
            get { return _dblUConc; }
            set { CheckPropertyChanged<double?>("UConc", ref this._dblUConc, ref value); }
        }

        public void NotifyChange()
        {
            if (this.BiasHasChanged != null)
                this.BiasHasChanged(this, new EventArgs());
        }

        public virtual double SolveUBias()
        {
            double RMSBias = this.SolveRMSBias();
            // SolveUCref runs before the count check, so a missing UVol or UConc throws even when
            // the result would be 0. E.g. RMS bias 12 and UCref 5 give sqrt(144 + 25) = 13 for two
            // or more tests.
            double UCref = this.SolveUCref();
            if (_recoveryTests.Count > 1)
            {
                return Math.Sqrt(RMSBias * RMSBias + UCref * UCref);
            }
            return 0;
        }

        /// <summary>
        /// Solves RMS Bias for all measurements with n-1
        /// </summary>
        /// <returns></returns>
        public virtual double SolveRMSBias()
        {
            if (_recoveryTests.Count > 0)
            {
                // One bias per test, 100 - Recovery, passed to TorbenexMath.RMS; an empty list
                // returns 0 without calling it.
                double[] bias = this._recoveryTests.Select(b => b.SolveBias()).ToArray<double>();
                return TorbenexMath.RMS(bias);
            }
            return 0;
        }
        #endregion
    }
}
