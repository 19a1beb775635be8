/*
 * Describes one interlaboratory comparison and turns it into a percent bias and a reference
 * uncertainty. The bias is either given directly (simple constructor) or computed from
 * MeasuredConc and AssignedConc (detailed constructor); a null _dblBias selects the computed path,
 * and editing either concentration switches to it. SolveUCref divides the comparison Sd, raised by
 * 1.25 when IsMedianOrRobustMean is set, by the square root of PartcipantCount. The remaining
 * properties are descriptive only and take no part in the calculations.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(
        Namespace = "http://fi-torbenex/interlaboratorycomparison"
    )]
    public class InterlaboratoryComparison : BaseNotifyPropertyChanged, IBiasVariable
    {
        /// <summary>
        /// The only field serialized directly; Order 15 places it after MeasuredConc (9) and
        /// AssignedConc (10), so when reading, a stored bias is restored after their setters have
        /// cleared it.
        /// </summary>
        [DataMember(Order = 15, Name = "Bias")]
        private double? _dblBias;
        /// <summary>
        /// The remaining fields are serialized through their properties below, each of which raises
        /// PropertyChanged through CheckPropertyChanged.
        /// </summary>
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

        private bool _blnIsMedianOrRobustMeanConsensusValue;

        /// <summary>
        /// Constructor for detailed data (measured, assigned)
        /// </summary>
        /// <param name="measured"></param>
        /// <param name="assigned"></param>
        /// <param name="sd"></param>
        /// <param name="participants"></param>
        public InterlaboratoryComparison(double measured, double assigned, double sd, int participants)
        {
            // Bias stays null, so SolveBias computes it from the two concentrations on each call.
            _dblMeasuredConc = measured;
            _dblAssignedConc = assigned;
            _dblBias = null;
            _dblSd = sd;
            _iPartcipants = participants;
            _blnIsMedianOrRobustMeanConsensusValue = false;
        }

        /// <summary>
        /// Constructor for simple data (bias, sd)
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="bias"></param>
        /// <param name="participants"></param>
        public InterlaboratoryComparison(double sd, double bias, int participants)
        {
            // The given bias is used as is; setting MeasuredConc or AssignedConc later discards
            // it.
            _dblMeasuredConc = 0; //N.A.
            _dblAssignedConc = 0; //N.A.
            _dblBias = bias;
            _dblSd = sd;
            _iPartcipants = participants;
            _blnIsMedianOrRobustMeanConsensusValue = false;
        }

        #region INFORMATIONAL PROPERTIES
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
            set
            {
                // _dblBias is cleared even when the value is unchanged and CheckPropertyChanged
                // did nothing, so any assignment switches SolveBias to the computed path.
                CheckPropertyChanged("MeasuredConc", ref this._dblMeasuredConc, ref value);
                _dblBias = null; //Reset pre-calculated _dblBias
            }
        }

        [DataMember(Order = 10)]
        public double AssignedConc
        {
            get { return _dblAssignedConc; }
            set
            {
                CheckPropertyChanged("AssignedConc", ref this._dblAssignedConc, ref value);
                // Same reset as in MeasuredConc.
                _dblBias = null; //Reset pre-calculated _dblBias
            }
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

        [DataMember(Order = 13)]
        public double Sd
        {
            get { return _dblSd; }
            set { CheckPropertyChanged("Sd", ref this._dblSd, ref value); }
        }

        #endregion

        #region "Implementation for IBiasVariable"
        public double SolveFixedStandardDeviation()
        {
            // Plain Sd unless IsMedianOrRobustMean is set, in which case it is multiplied by 1.25,
            // e.g. Sd 2 becomes 2.5.
            if (!this.IsMedianOrRobustMean)
                return this.Sd;
            return 1.25 * this.Sd;
        }

        public double SolveUCref()
        {
            // E.g. Sd 2 with 16 participants gives 2 / 4 = 0.5, or 2.5 / 4 = 0.625 when
            // IsMedianOrRobustMean is set; a PartcipantCount of 0 gives an infinite double.
            return this.SolveFixedStandardDeviation() / Math.Sqrt(this.PartcipantCount);
        }

        public double SolveBias()
        {
            // A stored bias wins; otherwise the relative difference in percent, e.g. measured 52
            // and assigned 50 give 2 / 50 * 100 = 4.
            if (_dblBias != null)
                return (double)this._dblBias;
            return (this._dblMeasuredConc - this._dblAssignedConc) / this._dblAssignedConc * 100;
        }
        #endregion
    }
}
