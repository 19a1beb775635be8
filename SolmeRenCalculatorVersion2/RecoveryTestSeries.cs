/*
 * Holds a set of recovery tests, two optional numbers UVol and UConc, a free-text Conc and a note,
 * acting as one bias source. The tests live in a BindingList that is exposed for binding and
 * serialized through the RecoveryTests property. The class does not derive from
 * BaseNotifyPropertyChanged, so UVol and UConc use a local copy of the change-checking helper.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    [DataContract(Namespace = "http://fi-torbenex/recoverytestseries")]
    [KnownType(typeof(RecoveryTest))]
    public class RecoveryTestSeries : IBiasContributor
    {
        /// <summary>
        /// Nullable, so a missing value stays distinct from zero.
        /// </summary>
        [DataMember(Name = "UVol",
            Order = 1)]
        private double? _dblUVol;

        [DataMember(Name = "UConc",
            Order = 2)]
        private double? _dblUConc;

        [DataMember(Name = "AdditionalInformation")]
        public string AdditionalInformation { get; set; }

        [DataMember(Name = "Conc")]
        public string Conc { get; set; }

        /// <summary>
        /// Not a data member itself; it is serialized through RecoveryTests. The constructor fills
        /// it, but deserialization skips constructors, so after reading it holds only what the
        /// stored RecoveryTests gave.
        /// </summary>
        private BindingList<RecoveryTest> _recoveryTests;

        #region "Constructor"
        public RecoveryTestSeries()
        {
            this._recoveryTests = new BindingList<RecoveryTest>();
        }
        #endregion

        #region "Implemantation of BiasContributor"
        [DataMember(Name = "RecoveryTests",
            Order = 3)]
        public BindingList<RecoveryTest> RecoveryTests
        {
            get { return _recoveryTests; }
            set { 
                // Replaces the list instance; anything bound to the old list stays attached to the
                // old one.
                this._recoveryTests = value;
            }
        }
        #endregion

        /// <summary>
        /// Same rules as the base class helper.
        /// </summary>
        protected bool CheckPropertyChanged<T>(string propertyName, ref T oldValue, ref T newValue)
        {
            //A C# String is a special class so oVal and nVal are not treated as system.string, but they are equal
            //http://stackoverflow.com/questions/7314304/c-sharp-string-equality-surprise
            if (oldValue == null && newValue == null)
                return false;

            if (newValue is string && (newValue as string) == "" && oldValue == null)
                return false;

            // Worked cases: 0.5 over null is stored; 0.5 over 0.5 is kept as is; null over 0.5
            // stores null, because 0.5 does not equal null.
            if ((oldValue == null && newValue != null) || (!oldValue.Equals(newValue)))
            {
                oldValue = newValue;
                return true;
            }
            return false;
        }

        public double? UVol
        {
            get { return _dblUVol; }
            // The explicit double? type argument matches the nullable field passed by ref.
            set { CheckPropertyChanged<double?>("UVol", ref this._dblUVol, ref value); }
        }

        public double? UConc
        {
            get { return _dblUConc; }
            set { CheckPropertyChanged<double?>("UConc", ref this._dblUConc, ref value); }
        }
    }
}
