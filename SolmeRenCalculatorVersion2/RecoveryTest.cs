/*
 * Stores one spiking recovery result as a data contract: the numeric recovery, two free-text
 * amounts, a measurement time and a note. Each field is serialized under an explicit element name
 * and order, so renaming a field leaves the stored format unchanged. Property setters go through
 * the inherited CheckPropertyChanged, so an equal value or an empty string over null leaves the
 * field untouched.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    [DataContract(Namespace = "http://fi-torbenex/recoverytest", Name = "RecoveryTest",IsReference = false)]
    public class RecoveryTest : BaseNotifyPropertyChanged
    {
        #region Non-Visual Fields

        /// <summary>
        /// This is the only required member: reading stored data that has no Recovery element fails
        /// deserialization.
        /// </summary>
        [DataMember(Name = "Recovery",
            Order = 1,
            IsRequired = true,
            EmitDefaultValue = true)]
        private double _dblRecovery;

        /// <summary>
        /// Order 4 places this after the two text members in the stored form, even though it is
        /// declared before them.
        /// </summary>
        [DataMember(Name = "DateTimeMeasured",
            Order = 4,
            IsRequired = false,
            EmitDefaultValue = true)]
        private DateTime? _dtDateTimeMeasured;

        /// <summary>
        /// Kept as text, so whatever the user typed is stored verbatim; nothing in this class
        /// parses it.
        /// </summary>
        [DataMember(Name = "StandardSolutionAmount",
            Order = 2,
            IsRequired = false,
            EmitDefaultValue = true)]
        private string _strStandardSolutionAmount;

        [DataMember(Name = "ApproximatedFinalConcentration",
            Order = 3,
            IsRequired = false,
            EmitDefaultValue = true)]
        private string _strApproximatedFinalConc;

        [DataMember(Name = "AdditionalInformation",
            Order = 5,
            IsRequired = false,
            EmitDefaultValue = true)]
        private string _strAdditionalInformation;
        #endregion
        

        #region Constructors and Destructors

        /// <summary>
        /// Sets the field directly.
        /// </summary>
        public RecoveryTest(double recovery)
        {
            // Data-contract deserialization does not run this constructor; the fields are then
            // filled straight from the stored data.
            this._dblRecovery = recovery;
        }

        #endregion

        #region Properties
        public double Recovery
        {
            get { return _dblRecovery; }
            // Stores the value only when it actually differs.
            set { CheckPropertyChanged("Recovery", ref this._dblRecovery, ref value); }                                    
        }
       
        public string AdditionalInformation
        {
            get { return _strAdditionalInformation; }
            set { CheckPropertyChanged("AdditionalInformation", ref this._strAdditionalInformation, ref value); }           
        }
        /// <summary>
        /// The amount c(cs) of the standard solution used to spike the sample
        /// </summary>
        public string StandardSolutionAmount
        {
            get { return _strStandardSolutionAmount; }
            set { CheckPropertyChanged("StandardSolutionAmount", ref this._strStandardSolutionAmount, ref value); }            
        }
        /// <summary>
        /// The approximated final concentration 
        /// </summary>
        public string ApproximatedFinalConc
        {
            get { return _strApproximatedFinalConc; }
            // An empty string over null is ignored, so a cleared text box leaves the field null
            // rather than empty.
            set { CheckPropertyChanged("ApproximatedFinalConc", ref this._strApproximatedFinalConc, ref value); }          
        }
        public DateTime? DateTimeMeasured
        {
            get { return _dtDateTimeMeasured; }
            // Null over null is no change; any other differing value, including null over a time,
            // is stored.
            set { CheckPropertyChanged("DateTimeMeasured", ref this._dtDateTimeMeasured, ref value); }            
        }
        #endregion
    }
}
