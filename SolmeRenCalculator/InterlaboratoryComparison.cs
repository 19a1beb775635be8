using System.Linq;
using System.Runtime.Serialization;
using System;
using System.ComponentModel;

namespace SolmeRenCalculator
{
    /// <summary>
    /// Serialized under this namespace. Changing it or the DataMember orders below breaks reading
    /// previously saved files.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/interlaboratorycomparison")]
    public class InterlaboratoryComparison : BaseNotifyPropertyChanged, IBiasVariable
    {
        /// <summary>
        /// Set only by the bias constructor. It is cleared whenever MeasuredConc or AssignedConc
        /// changes, so SolveBias falls back to computing from the concentrations.
        /// </summary>
        private double? _dblBias;
        private double _dblSd;
        private int _iPartcipants;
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
        /// Measured/assigned form: the bias is derived from the two concentrations. Example:
        /// measured 105, assigned 100 gives a relative bias of 5 %.
        /// </summary>
        public InterlaboratoryComparison(double measured, double assigned, double sd, int participants, bool isAbsolute = false)
        {
            _dblMeasuredConc = measured;
            _dblAssignedConc = assigned;
            _dblBias = null;
            _dblSd = sd;
            _iPartcipants = participants;
            _blnIsMedianOrRobustMeanConsensusValue = false;
            // IsAbsolute decides which Solve methods are allowed. The relative ones throw when it
            // is true, and the absolute ones throw when it is false.
            IsAbsolute = isAbsolute;
        }

        /// <summary>
        /// Bias form: the bias is given directly as a percentage. The concentrations stay 0, so
        /// SolveAbsBias refuses to run for such an instance.
        /// </summary>
        public InterlaboratoryComparison(double sd, double bias, int participants)
        {
            _dblMeasuredConc = 0;
            _dblAssignedConc = 0;
            _dblBias = bias;
            _dblSd = sd;
            _iPartcipants = participants;
            _blnIsMedianOrRobustMeanConsensusValue = false;
            IsAbsolute = false;
        }

        /// <summary>
        /// Designer of the proficiency test
        /// </summary>
        [DataMember(Order = 2)]
        public string Arranger
        {
            get
            {
                return this._strArranger;
            }
            set
            {
                CheckPropertyChanged("Arranger", ref _strArranger, ref value);
            }
        }

        /// <summary>
        /// Additional information pertaining to the proficiency test
        /// </summary>
        [DataMember(Order = 3)]
        public string AddInfo
        {
            get
            {
                return _strAdditionalInformation;
            }
            set
            {
                CheckPropertyChanged("AddInfo", ref _strAdditionalInformation, ref value);
            }
        }

        /// <summary>
        /// ISO 8601 date for the time of which the proficiency test based on
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime? Date
        {
            get
            {
                return _dtDate;
            }
            set
            {
                CheckPropertyChanged("Date", ref _dtDate, ref value);
            }
        }

        /// <summary>
        /// Analyte of which the proficiency test was based on
        /// </summary>
        [DataMember(Order = 5)]
        public string Analyte
        {
            get
            {
                return _strAnalyte;
            }
            set
            {
                CheckPropertyChanged("Analyte", ref _strAnalyte, ref value);
            }
        }

        /// <summary>
        /// Matrix of which the proficiency test was based on.
        /// </summary>
        [DataMember(Order = 6)]
        public string Matrix
        {
            get
            {
                return _strMatrix;
            }
            set
            {
                CheckPropertyChanged("Matrix", ref _strMatrix, ref value);
            }
        }

        /// <summary>
        /// Unit of measurement of which the proficiency test was based on
        /// </summary>
        [DataMember(Order = 7)]
        public string Unit
        {
            get
            {
                return _strUnit;
            }
            set
            {
                CheckPropertyChanged("Unit", ref _strUnit, ref value);
            }
        }

        /// <summary>
        /// Number of measurments the participant did to determine the result
        /// </summary>
        [DataMember(Order = 8)]
        public int? ReplCount
        {
            get
            {
                return _iReplicateCount;
            }
            set
            {
                CheckPropertyChanged("ReplCount", ref _iReplicateCount, ref value);
            }
        }

        /// <summary>
        /// Participant's measured concentration
        /// </summary>
        [DataMember(Order = 9)]
        public double MeasuredConc
        {
            get
            {
                return _dblMeasuredConc;
            }
            set
            {
                CheckPropertyChanged("MeasuredConc", ref _dblMeasuredConc, ref value);
                // A stored bias would no longer match the concentrations, so it is dropped and
                // SolveBias recomputes it.
                _dblBias = null;
            }
        }

        /// <summary>
        /// The known (assigned) concentration
        /// </summary>
        [DataMember(Order = 10)]
        public double AssignedConc
        {
            get
            {
                return _dblAssignedConc;
            }
            set
            {
                CheckPropertyChanged("AssignedConc", ref _dblAssignedConc, ref value);
                // Same reason as MeasuredConc: keeps SolveBias consistent with the concentrations.
                _dblBias = null;
            }
        }

        /// <summary>
        /// Whether the consensus value of the proficiency test (=the Assigned concentration) is solved by using median or robust mean
        /// </summary>
        [DataMember(Order = 11)]
        public bool IsMedianOrRobustMean
        {
            get
            {
                return _blnIsMedianOrRobustMeanConsensusValue;
            }
            set
            {
                CheckPropertyChanged("IsMedianOrRobustMean", ref _blnIsMedianOrRobustMeanConsensusValue, ref value);
            }
        }

        /// <summary>
        /// Number of participants of the proficiency test
        /// </summary>
        [DataMember(Order = 12)]
        public int PartcipantCount
        {
            get
            {
                return _iPartcipants;
            }
            set
            {
                CheckPropertyChanged("PartcipantCount", ref _iPartcipants, ref value);
            }
        }

        /// <summary>
        /// The standard deviation of the proficiency test
        /// </summary>
        [DataMember(Order = 13)]
        public double Sd
        {
            get
            {
                return _dblSd;
            }
            set
            {
                CheckPropertyChanged("Sd", ref _dblSd, ref value);
            }
        }

        /// <summary>
        /// Determines whether the test results of the test are reported by using absolute values.
        /// </summary>
        [DataMember(Order = 16)]
        public bool IsAbsolute { get; set; }

        /// <summary>
        /// Reports the uncertainty of the assigned value.
        /// </summary>
        [DataMember(Order = 17)]
        public double? AssignedUC { get; set; }

        /// <summary>
        /// Reports what the method for assigning the consensus value is
        /// </summary>
        [DataMember(Order = 18)]
        public string AssignedValueEstimationMethod { get; set; }

        /// <summary>
        /// The name of the test sample.
        /// </summary>
        [DataMember(Order = 19)]
        public string SampleName { get; set; }

        /// <summary>
        /// The calculated consensus value of the test.
        /// </summary>
        [DataMember(Order = 20)]
        public double? ConsensusValue { get; set; }

        /// <summary>
        /// Solves a copy of the interlaboratory comparison (the original won't be changed) and returns it.
        /// The copy is converted to absolute interlaboratory comparison.
        /// </summary>
        /// <returns></returns>
        public InterlaboratoryComparison GetAbsoluteCopy()
        {

            // Already absolute: a plain copy is returned, and this instance is never modified.
            if (IsAbsolute)
            {
                return SolmeRenCalculator.ObjectCopier.Clone(this);
            }
            else if (ConsensusValue != null)
            {
                var copy = SolmeRenCalculator.ObjectCopier.Clone(this);
                // A relative Sd is a percentage of the consensus value. Example: Sd 4 % with
                // consensus 50 gives an absolute Sd of 2.
                copy.Sd = Sd * (double)ConsensusValue / 100;
                if (AssignedUC != null)
                {
                    copy.AssignedUC = AssignedUC * AssignedConc / 100;
                }

                // The copy becomes absolute. A percentage bias, which the copying drops, is kept so
                // SolveAbsBias refuses it rather than using the zero concentrations.
                copy.IsAbsolute = true;
                copy._dblBias = _dblBias;
                return copy;

            }
            else
            {
                // Without a consensus value there is no base to scale percentages from.
                throw new ApplicationException("Absolute Interlaboratory comparison cannot be generated from a relative one which doesn't have a consensus value!");
            }
        }

        /// <summary>
        /// Solves a copy of the interlaboratory comparison (the original won't be changed) and returns it.
        /// The copy is converted to relative interlaboratory comparison.
        /// </summary>
        /// <returns></returns>
        public InterlaboratoryComparison GetRelativeCopy()
        {

            // Already relative: a plain copy is returned unchanged.
            if (!IsAbsolute)
            {
                return SolmeRenCalculator.ObjectCopier.Clone(this);
            }
            else if (ConsensusValue != null)
            {
                var copy = SolmeRenCalculator.ObjectCopier.Clone(this);
                // Inverse of the absolute conversion. Example: Sd 2 with consensus 50 gives 4 %.
                copy.Sd = Sd * 100 / (double)ConsensusValue;
                if (AssignedUC != null)
                {
                    copy.AssignedUC = (AssignedUC*100.0)/AssignedConc;
                }
                copy.IsAbsolute = false;
                copy._dblBias = null;
                return copy;

            }
            else
            {
                throw new ApplicationException("Relative Interlaboratory comparison cannot be generated from an absolute one which doesn't have a consensus value!");
            }
        }


        /// <summary>
        /// If test results from the interlaboratory comparison are reported by using the median or robst mean as a consensus value
        /// the SD reported in the interlaboratory comparison must be multiplied by 1.25 to avoid a too small SD.
        /// </summary>
        public double SolveFixedStandardDeviation()
        {
            // When the consensus value is a median or robust mean, the reported Sd is widened by
            // 1.25. Example: 2.0 becomes 2.5.
            if (IsMedianOrRobustMean)
            {
                return Sd * 1.25;
            }
            else
            {
                return Sd;
            }
        }

        /// <summary>
        /// If the relative UC is not separately provided in the test, then it is solved normally by using the standard deviation and number of participants
        /// </summary>
        /// <returns></returns>
        public double SolveUCref()
        {
            if (!IsAbsolute)
            {

                // A reported uncertainty of the assigned value takes precedence over the estimate
                // from Sd.
                if (AssignedUC != null)
                {
                    return AssignedUC.Value;
                }
                else
                {
                    // Standard error of the consensus. Example: fixed Sd 2.5 with 25 participants
                    // gives 2.5 / 5 = 0.5. Zero participants divides by zero and gives infinity.
                    return this.SolveFixedStandardDeviation() / Math.Sqrt(PartcipantCount);
                }
            }
            else
            {
                throw new ApplicationException("Relative UCref cannot be gotten if the Interlaboratory comparison's IsAbsolute=true.");
            }
        }

        /// <summary>
        /// The bias may be gotten by either how it was constructed. For this purpose there are 2 constructors.
        /// </summary>
        /// <returns></returns>
        public double SolveBias()
        {
            if (!IsAbsolute)
            {
                //The value for the bias depends on which constructor is used
                if (_dblBias != null)
                {
                    return _dblBias.Value;
                }
                else
                {
                    // Relative bias in percent. An AssignedConc of 0 yields infinity or NaN
                    // instead of an exception.
                    return ((MeasuredConc - AssignedConc) / AssignedConc) * 100;
                }
            }
            else
            {
                throw new ApplicationException("Relative Bias cannot be gotten if the Interlaboratory comparison's IsAbsolute=true.");
            }
        }

        /// <summary>
        /// If UC not submitted, gets the absolute UC instead
        /// </summary>
        /// <returns></returns>
        public double SolveAbsUCref()
        {
            if (IsAbsolute)
            {
                if (AssignedUC != null)
                {
                    return AssignedUC.Value;
                }
                else
                {
                    // Same estimate as SolveUCref, but in absolute units.
                    return this.SolveFixedStandardDeviation() / Math.Sqrt(this.PartcipantCount);
                }


            }
            else
            {
                throw new ApplicationException("Absolute UCref cannot be gotten if the Interlaboratory comparison's IsAbsolute=false.");
            }
        }

        public double SolveAbsBias()
        {
            if (IsAbsolute)
            {
                //If used the constructor that takes bias as percentage, abs bias cannot be computed accurately
                if (_dblBias != null)
                {
                    throw new ApplicationException("Absolute bias cannot be gotten if the constructor is used, which initializes the instance with a percentage bias.");
                }
                else
                {
                    // Absolute bias keeps its sign. Example: measured 105, assigned 100 gives 5.
                    return (MeasuredConc - AssignedConc);
                }
            }
            else
            {                
                throw new ApplicationException("Absolute Bias cannot be gotten if the Interlaboratory comparison's IsAbsolute=false.");
            }
        }
    }

    /// <summary>
    /// Collection contract namespace. Changing it breaks reading stored series.
    /// </summary>
    [CollectionDataContract(Namespace = "http://fi-torbenex/interlaboratorycomparisonseries")]
    public class InterlaboratoryComparisonSeries : BiasContributor<InterlaboratoryComparison>
    {
        public InterlaboratoryComparisonSeries()
            : base()
        {
        }
    }
}
