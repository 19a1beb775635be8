/*
 * Holds one interlaboratory comparison result: the lab's measured concentration, the assigned
 * concentration, the standard deviation and the participant count, plus descriptive text.
 * Serialization goes through the ordered public properties rather than the fields. Each backed
 * setter stores through CheckPropertyChanged, so a value is written only when it differs from the
 * stored one. The constructor fills the numeric core and IsAbsolute, and the descriptive
 * properties and the trailing auto-properties are set afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Interlaboratory comparison result with measured and assigned values, relative or, when
    /// IsAbsolute, in measured units.
    /// </summary>
    [DataContract(
        Namespace = "http://fi-torbenex/interlaboratorycomparison"
    )]
    public class InterlaboratoryComparison : BaseNotifyPropertyChanged
    {
        private double _dblSd;
        private int _iPartcipants;

        //Informational stuff
        private double _dblMeasuredConc;
        private double _dblAssignedConc;

        private string _strMatrix;
        private string _strAnalyte;
        private string _strUnit;
        private string _strArranger;
        private string _strAdditionalInformation;
        private int? _iReplicateCount;
        private DateTime? _dtDate;

        /// <summary>
        /// Starts false in the constructor and changes only through IsMedianOrRobustMean.
        /// </summary>
        private bool _blnIsMedianOrRobustMeanConsensusValue;

        /// <summary>
        /// Constructor for detailed data (measured, assigned)
        /// </summary>
        public InterlaboratoryComparison(double measured, double assigned, double sd, int participants, bool isAbsolute)
        {
            // The constructor writes the fields directly and skips the change check that the
            // setters apply.
            _dblMeasuredConc = measured;
            _dblAssignedConc = assigned;
            _dblSd = sd;
            _iPartcipants = participants;
            _blnIsMedianOrRobustMeanConsensusValue = false;
            IsAbsolute = isAbsolute;
        }

        #region INFORMATIONAL PROPERTIES
        /// <summary>
        /// The fields carry no DataMember attribute, so the serializer reads and writes these
        /// properties, applying values in Order sequence. A deserialized object starts with default
        /// fields, so an empty string read for a string member leaves the field null. For example,
        /// Arranger stored as "" reads back as null.
        /// </summary>
        [DataMember(Order = 2)]
        public string Arranger
        {
            get { return this._strArranger; }
            set { CheckPropertyChanged("Arranger", ref this._strArranger, ref value); }
        }

        [DataMember(Order = 3)]
        public string AddInfo
        {
            get { return _strAdditionalInformation; }
            set { CheckPropertyChanged("AddInfo", ref this._strAdditionalInformation, ref value); }
        }

        [DataMember(Order = 4)]
        public DateTime? Date
        {
            get { return _dtDate; }
            set { CheckPropertyChanged("Date", ref this._dtDate, ref value); }
        }

        [DataMember(Order = 5)]
        public string Analyte
        {
            get { return this._strAnalyte; }
            set { CheckPropertyChanged("Analyte", ref this._strAnalyte, ref value); }
        }

        [DataMember(Order = 6)]
        public string Matrix
        {
            get { return _strMatrix; }
            set { CheckPropertyChanged("Matrix", ref this._strMatrix, ref value); }
        }

        [DataMember(Order = 7)]
        public string Unit
        {
            get { return _strUnit; }
            set { CheckPropertyChanged("Unit", ref this._strUnit, ref value); }
        }

        /// <summary>
        /// Nullable, so setting null over a count stores it: with 3 stored, 3.Equals(null) is false
        /// and the field becomes null. Setting null over null returns early with no change.
        /// </summary>
        [DataMember(Order = 8)]
        public int? ReplCount
        {
            get { return _iReplicateCount; }
            set { CheckPropertyChanged("ReplCount", ref this._iReplicateCount, ref value); }
        }
        #endregion

        #region "PLAIN DATA"

        [DataMember(Order = 9)]
        public double MeasuredConc
        {
            get { return _dblMeasuredConc; }
            // For a double the null checks never match, so the change test is Equals alone.
            // Setting 5.0 over a stored 5.0 leaves the field untouched and returns false, and the
            // setter ignores that result.
            set { CheckPropertyChanged("MeasuredConc", ref this._dblMeasuredConc, ref value); }
        }

        [DataMember(Order = 10)]
        public double AssignedConc
        {
            get { return _dblAssignedConc; }
            set { CheckPropertyChanged("AssignedConc", ref this._dblAssignedConc, ref value); }
        }

        [DataMember(Order = 11)]
        public bool IsMedianOrRobustMean
        {
            get { return _blnIsMedianOrRobustMeanConsensusValue; }
            set { CheckPropertyChanged("IsMedianOrRobustMean", ref this._blnIsMedianOrRobustMeanConsensusValue, ref value); }
        }

        [DataMember(Order = 12)]
        public int PartcipantCount
        {
            get { return _iPartcipants; }
            set { CheckPropertyChanged("PartcipantCount", ref this._iPartcipants, ref value); }
        }

        /// <summary>
        /// Stored as given, with no link here to MeasuredConc or AssignedConc. IsAbsolute tells
        /// whether these values are relative or in measured units.
        /// </summary>
        [DataMember(Order = 13)]
        public double Sd
        {
            get { return _dblSd; }
            set { CheckPropertyChanged("Sd", ref this._dblSd, ref value); }
        }

        #endregion

        /// <summary>
        /// Whether the values are in measured units rather than relative.
        /// </summary>
        [DataMember(Order = 16)]
        public bool IsAbsolute { get; set; }

        /// <summary>
        /// Uncertainty of the assigned value.
        /// </summary>
        [DataMember(Order = 17)]
        public double? AssignedUC { get; set; }

        /// <summary>
        /// How the assigned value was estimated.
        /// </summary>
        [DataMember(Order = 18)]
        public string AssignedValueEstimationMethod { get; set; }

        /// <summary>
        /// Name of the test sample.
        /// </summary>
        [DataMember(Order = 19)]
        public string SampleName { get; set; }

        /// <summary>
        /// Consensus value of the comparison.
        /// </summary>
        [DataMember(Order = 20)]
        public double? ConsensusValue { get; set; }
    }
}
