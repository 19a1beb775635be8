/*
 * Wraps a sample calculator and keeps an optional stored value for each result, which replaces the
 * computed one when set. Each nullable result property returns its stored value if there is one,
 * and otherwise asks the calculator. Most of them return null when the calculator has no valid
 * rows. Serialization reads these getters, so computed values are written out and come back
 * through the setters as stored values on load.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    /// <summary>
    /// The KnownType attributes let the serializer write and read the three calculator subclasses
    /// through the abstract Calculator property.
    /// </summary>
    [KnownType(typeof(CrmSampleCalculator))]
    [KnownType(typeof(ControlSampleCalculator))]
    [KnownType(typeof(RoutineSampleCalculator))]
    [DataContract(Namespace = "http://fi-torbenex/samplemanager")]
    public class SampleManager
    {        
        public SampleManager(SampleCalculator sampleCalculator)
        {
            // Every getter without a stored value calls into this calculator, so it must be set
            // before any result is read.
            Calculator = sampleCalculator;
        }

        [DataMemberAttribute]
        public SampleCalculator Calculator { get; private set; }
        
        /// <summary>
        /// Stored results for the properties below; null means fall back to the calculator.
        /// Assigning null to a property clears its stored value again.
        /// </summary>
        private double? _avg = null;
        private double? _avgMin = null;
        private double? _avgMax = null;
        private double? _sd = null;
        private double? _absSd = null;
        private double? _sdFromAvgRange = null;
        private double? _sdPooled = null;
        private double? _absSdPooled = null;
        private int? _count = null;
        private int? _maxReplicateCount = null;

        #region OverridenCalculations

        [DataMemberAttribute]
        public int? RowCount
        {
            set
            {
                _count = value;
            }

            get
            {
                if(_count.HasValue)
                {
                    return _count.Value;
                }
                // The fallback counts only the valid rows, not every row in the table.
                return Calculator.ValidRows().Count;
            }
        }

        [DataMemberAttribute]
        public double? Avg
        {
            set
            {
                _avg = value;
            }

            get
            {
                if (_avg.HasValue)
                {
                    return _avg.Value;
                }
                // This check avoids calling Calculator.Avg with no valid rows and returns null
                // instead.
                if (Calculator.ValidRows().Count > 0)
                {
                    return Calculator.Avg;
                }
                return null;
            }
        }

        [DataMemberAttribute]
        public double? AvgMin
        {
            set
            {
                _avgMin = value;
            }

            get
            {
                if (_avgMin.HasValue)
                {
                    return _avgMin.Value;
                }
                if (Calculator.ValidRows().Count > 0)
                {
                    return Calculator.AvgMin;
                }
                return null;
            }
        }

        [DataMemberAttribute]
        public double? AvgMax
        {
            set
            {
                _avgMax = value;
            }

            get
            {
                if (_avgMax.HasValue)
                {
                    return _avgMax.Value;
                }
                if (Calculator.ValidRows().Count > 0)
                {
                    return Calculator.AvgMax;
                }
                return null;
            }
        }

        [DataMemberAttribute]
        public int? ReplicateCount
        {
            set
            {
                _maxReplicateCount = null;
                // Only values from 1 to 99 are stored; 0, negative values, 100 or more, and null
                // all clear the stored value. Setting 5 keeps 5, while setting 150 makes the
                // getter return the table's ReplicatesMax.
                if (value > 0 && value < 100)
                {
                    _maxReplicateCount = value;
                }
            }

            get
            {
                if (_maxReplicateCount.HasValue)
                {
                    return _maxReplicateCount.Value;
                }
                // ReplicatesMax counts the replicate entries of valid rows and is 0 when there are
                // no valid rows.
                return Calculator.TestSeriesDictionary.ReplicatesMax;
            }
        }

        [DataMemberAttribute]
        public double? AbsSd
        {
            set
            {
                _absSd = value;
            }

            get
            {
                if (_absSd.HasValue)
                {
                    return _absSd.Value;
                }                
                // Unlike most results here, AbsSd and Sd have no empty-row check and pass the
                // calculator's value straight through.
                return Calculator.AbsSd;
            }
        }

        [DataMemberAttribute]
        public double? Sd
        {
            set
            {
                _sd = value;
            }

            get
            {
                if (_sd.HasValue)
                {
                    return _sd.Value;
                }                
                return Calculator.Sd;
            }
        }

        [DataMemberAttribute]
        public double? SdFromAvgRange
        {
            set
            {
                _sdFromAvgRange = value;
            }

            get
            {
                if (_sdFromAvgRange.HasValue)
                {
                    return _sdFromAvgRange.Value;
                }
                // Checked here because Calculator.SdFromAvgRange throws ApplicationException when
                // there are no valid rows.
                if (Calculator.ValidRows().Count > 0)
                {
                    return Calculator.SdFromAvgRange;
                }
                return null;
            }
        }

        [DataMemberAttribute]
        public double? AbsSdPooled
        {
            set
            {
                _absSdPooled = value;
            }

            get
            {
                if (_absSdPooled.HasValue)
                {
                    return _absSdPooled.Value;
                }
                // The pooled values throw ApplicationException on an empty table, so an empty
                // table yields null here.
                if (Calculator.ValidRows().Count > 0)
                {
                    return Calculator.AbsSdPooled;
                }
                return null;
            }
        }

        [DataMemberAttribute]
        public double? SdPooled
        {
            set
            {
                _sdPooled = value;
            }

            get
            {
                if (_sdPooled.HasValue)
                {
                    return _sdPooled.Value;
                }
                if (Calculator.ValidRows().Count > 0)
                {
                    return Calculator.SdPooled;
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// AddInfo, the two dates, Matrix and Unit are plain stored fields that never fall back to
        /// the calculator's table.
        /// </summary>
        [DataMemberAttribute]
        public string AddInfo { get; set; }

        [DataMemberAttribute]
        public DateTime? DateTimeFrom { get; set; }

        [DataMemberAttribute]
        public DateTime? DateTimeTo { get; set; }

        [DataMemberAttribute]
        public string Matrix { get; set; }

        [DataMemberAttribute]
        public string Unit { get; set; }
    }
}
