/*
 * Holds a bindable list of test series and derives statistics from each series' average and range,
 * caching every derived value in a nullable field. Any ListChanged event, or replacing the list
 * through TestSeriesArray, nulls all caches and raises PropertyChanged for TestSeriesArray, so the
 * next read recomputes. Relative figures are percentages of the mean, while the Abs variants keep
 * raw values. Metadata setters notify only when the value really differs. The class is
 * data-contract serialized, and DeepClone copies it through ObjectCopier.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
#endregion

namespace SolmeRenCalculator
{
    /// <summary>
    /// The KnownType entries let the serializer handle TestSeries and TestSeriesResult elements
    /// stored behind the ITestSeries element type.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/testserieslist")]
    [KnownType(typeof (TestSeries))]
    [KnownType(typeof (TestSeriesResult))]
    public class TestSeriesList : IReplicateSamples, IControlSamples, INotifyPropertyChanged
    {
        /// <summary>
        /// A cached statistic: null means not computed yet, or cleared by a list change.
        /// </summary>
        private double? _dblAbsSd;
        private double? _dblAbsSdFromAvgRange;
        private double? _dblAbsAvgRange;

        private double? _dblSd;
        private double? _dblAvg;
        private double? _dblAvgRange;
        private double? _dblSdFromAvgRange;
        private string _strAdditionalInformation;
        private string _strUnit;
        private string _strMatrix;
        private DateTime? _dtDateTimeFrom;
        private DateTime? _dtDateTimeTo;


        private BindingList<ITestSeries> _lstTestSeries;
        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// BindingList wraps the passed list rather than copying it.
        /// </summary>
        public TestSeriesList(IList<ITestSeries> lst)
        {
            _lstTestSeries = new BindingList<ITestSeries>(lst);
            Init();
        }

        public TestSeriesList()
        {
            _lstTestSeries = new BindingList<ITestSeries>();
            Init();
        }

        /// <summary>
        /// Goes through the TestSeriesArray setter, so the caches are cleared and listeners are
        /// notified.
        /// </summary>
        public void ChangeTestSeriesArrayContents(IList<ITestSeries> lst)
        {
            TestSeriesArray = new BindingList<ITestSeries>(lst);
        }

        [DataMember]
        public BindingList<ITestSeries> TestSeriesArray
        {
            get { return _lstTestSeries; }
            set
            {
                _lstTestSeries = value;
                // Replacing the list raises no ListChanged by itself, so the Reset call below
                // clears the caches and notifies straight away.
                _lstTestSeries.ListChanged += TestSeriesList_ListChanged;
                TestSeriesList_ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
            }
        }

        /// <summary>
        /// Nulls all state and subscribes to the current list, so each constructor must assign
        /// _lstTestSeries before calling it.
        /// </summary>
        private void Init()
        {
            _dtDateTimeFrom = null;
            _dtDateTimeTo = null;
            _dblSd = null;
            _dblAvg = null;
            _dblAvgRange = null;
            _dblSdFromAvgRange = null;
            _dblAbsAvgRange = null;
            _dblAbsSdFromAvgRange = null;
            _dblAbsSd = null;
            _strAdditionalInformation = null;
            _strUnit = null;
            _strMatrix = null;

            _lstTestSeries.ListChanged += TestSeriesList_ListChanged;
        }

        /// <summary>
        /// Invalidates only the cached statistics. Matrix, Unit, AddInfo and the dates are left as
        /// they are.
        /// </summary>
        private void TestSeriesList_ListChanged(object sender, ListChangedEventArgs e)
        {
            _dblAvg = null;
            _dblSd = null;
            _dblAvgRange = null;
            _dblSdFromAvgRange = null;
            _dblAbsAvgRange = null;
            _dblAbsSdFromAvgRange = null;
            _dblAbsSd = null;

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("TestSeriesArray"));
            }
        }

        /// <summary>
        /// Finds the date span of the series. It does not set DateTimeFrom or DateTimeTo itself.
        /// </summary>
        public void GenerateDatesFromData(out DateTime? min, out DateTime? max)
        {
            min = _lstTestSeries.Select(t => t.Date).Min();
            max = _lstTestSeries.Select(t => t.Date).Max();
        }

        /// <summary>
        /// The mean is taken over the per-series averages, not over individual replicates.
        /// </summary>
        private double SolveAvg()
        {
            return TorbenexMath.Avg(_lstTestSeries.Select(test => test.Avg).ToArray());
        }

        /// <summary>
        /// Relative standard deviation in percent: the SD of the series averages divided by their
        /// mean, times 100. For example, an SD of 0.5 around a mean of 10 gives 5.
        /// </summary>
        private double SolveSd(double avg)
        {
            return TorbenexMath.StandardDeviation(_lstTestSeries.Select(test => test.Avg).ToArray())/avg*100;
        }

        private double SolveAbsSd()
        {
            return TorbenexMath.StandardDeviation(_lstTestSeries.Select(test => test.Avg).ToArray());
        }

        public double? Sd
        {
            get { return SdValue; }
        }

        public double? SdFromAvgRange
        {
            get { return SdFromAvgRangeValue; }
        }

        /// <summary>
        /// Lazy: reads the cached Avg, then keeps the percentage in _dblSd until the next list
        /// change.
        /// </summary>
        public double SdValue
        {
            get
            {
                if (!_dblSd.HasValue)
                    _dblSd = SolveSd(Avg.Value);
                return _dblSd.Value;
            }
        }

        /// <summary>
        /// Lazy, derived from the relative mean range (AvgRange). AbsSdFromAvgRangeValue below does
        /// the same with AbsAvgRange.
        /// </summary>
        public double SdFromAvgRangeValue
        {
            get
            {
                if (!_dblSdFromAvgRange.HasValue)
                    _dblSdFromAvgRange = SolveSdFromAvgRange(AvgRange);
                return _dblSdFromAvgRange.Value;
            }
        }

        public double? AbsSdFromAvgRange
        {
            get { return AbsSdFromAvgRangeValue; }
        }

        public double AbsSdFromAvgRangeValue
        {
            get
            {
                if (!_dblAbsSdFromAvgRange.HasValue)
                    _dblAbsSdFromAvgRange = SolveSdFromAvgRange(AbsAvgRange);
                return _dblAbsSdFromAvgRange.Value;
            }
        }

        public double? AbsSd
        {
            get { return AbsSdValue; }
        }

        public double AbsSdValue
        {
            get
            {
                if (!_dblAbsSd.HasValue)
                    _dblAbsSd = SolveAbsSd();
                return _dblAbsSd.Value;
            }
        }

        /// <summary>
        /// Nullable only to satisfy IControlSamples. The value is computed on first read and
        /// cached, and the getter never returns null.
        /// </summary>
        public double? Avg
        {
            get
            {
                if (!_dblAvg.HasValue)
                    _dblAvg = SolveAvg();
                return _dblAvg.Value;
            }
        }

        public double AvgRange
        {
            get
            {
                if (!_dblAvgRange.HasValue)
                    _dblAvgRange = SolveAvgRange();
                return _dblAvgRange.Value;
            }
        }

        public double AbsAvgRange
        {
            get
            {
                if (!_dblAbsAvgRange.HasValue)
                    _dblAbsAvgRange = SolveAbsAvgRange();
                return _dblAbsAvgRange.Value;
            }
        }

        /// <summary>
        /// Filters by runtime type, so elements of any other type are left out.
        /// </summary>
        public TestSeries[] ToTestSeriesArray()
        {
            return _lstTestSeries.OfType<TestSeries>().ToArray();
        }

        public TestSeriesResult[] ToTestSeriesResultArray()
        {
            return _lstTestSeries.OfType<TestSeriesResult>().ToArray();
        }

        /// <summary>
        /// Throws on an empty list. The parameter, not the field of the same name, is used, so
        /// relative and absolute ranges both pass through here.
        /// </summary>
        protected double SolveSdFromAvgRange(double _dblAvgRange)
        {
            if (Count == 0)
                throw new ApplicationException("Cannot count sd from range for no results");
            var testsCount = _lstTestSeries.OfType<TestSeries>().ToArray()[0].Count; // because test series have equal count
            return TorbenexMath.SdFromAvgRange(_dblAvgRange, testsCount);
        }


        /// <summary>
        /// Mean of each series' range divided by its own average, times 100. For example, ranges
        /// 0.2 and 0.6 over averages 10 and 20 give ratios 0.02 and 0.03, a mean of 0.025 and a
        /// result of 2.5. Cast requires every element to be a TestSeries.
        /// </summary>
        protected double SolveAvgRange()
        {
            if (Count == 0)
                throw new ApplicationException("Cannot count from avg range from no results");

            return TorbenexMath.Avg(_lstTestSeries.Cast<TestSeries>().Select(ts => ts.Range/ts.Avg).ToArray())*100;
        }

        /// <summary>
        /// Mean of the raw ranges, in the data's own unit.
        /// </summary>
        protected double SolveAbsAvgRange()
        {
            if (Count == 0)
                throw new ApplicationException("Cannot count from avg range from no results");

            return TorbenexMath.Avg(_lstTestSeries.Cast<TestSeries>().Select(ts => ts.Range).ToArray());
        }

        /// <summary>
        /// Not cached: recomputed from the series averages on every read, as is Max.
        /// </summary>
        public double? Min
        {
            get { return TorbenexMath.Min(_lstTestSeries.Select(t => t.Avg)); }
        }

        public double? Max
        {
            get { return TorbenexMath.Max(_lstTestSeries.Select(t => t.Avg)); }
        }

        /// <summary>
        /// Replicates per series, read from the first element. Returns null when the list is empty.
        /// </summary>
        public int? ParallellCount
        {
            get
            {
                int? i = Count;
                if (i < 1)
                    return null;
                return _lstTestSeries[0].Count;
            }
        }

        /// <summary>
        /// Never null. It is zero for an empty list.
        /// </summary>
        public int? Count
        {
            get { return _lstTestSeries.Count; }
        }

        #region Implementation of IControlSamples

        /// <summary>
        /// The Order values fix the serialized order of the metadata members.
        /// </summary>
        [DataMember(Order = 1)]
        public string Matrix
        {
            get { return _strMatrix; }
            set { CheckPropertyChanged("Matrix", ref _strMatrix, ref value); }
        }

        [DataMember(Order = 2)]
        public string AddInfo
        {
            get { return _strAdditionalInformation; }
            set { CheckPropertyChanged("AddInfo", ref _strAdditionalInformation, ref value); }
        }

        [DataMember(Order = 3)]
        public string Unit
        {
            get { return _strUnit; }
            set { CheckPropertyChanged("Unit", ref _strUnit, ref value); }
        }

        [DataMember(Order = 4)]
        public DateTime? DateTimeFrom
        {
            get { return _dtDateTimeFrom; }
            set { CheckPropertyChanged("DateTimeFrom", ref _dtDateTimeFrom, ref value); }
        }

        [DataMember(Order = 5)]
        public DateTime? DateTimeTo
        {
            get { return _dtDateTimeTo; }
            set { CheckPropertyChanged("DateTimeTo", ref _dtDateTimeTo, ref value); }
        }

        /// <summary>
        /// Returns false, without assigning, when both values are null or when the old value is
        /// null and the new one is an empty string, so clearing an unset text field raises nothing.
        /// Otherwise it assigns and notifies if the old value is null or differs by Equals. For
        /// example, going from "mg" to null stores null and notifies.
        /// </summary>
        private bool CheckPropertyChanged<T>(string propertyName, ref T oVal, ref T nVal)
        {
            if (oVal == null && nVal == null || (nVal is string && (nVal as string) == "" && oVal == null))
                return false;
            else if ((oVal == null && nVal != null) || !oVal.Equals(nVal))
            {
                oVal = nVal;
                NotifyPropertyChange(propertyName);
                return true;
            }
            return false;
        }

        private void NotifyPropertyChange(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Copies the current elements into a new array.
        /// </summary>
        public ITestSeries[] ToArray()
        {
            return _lstTestSeries.ToArray();
        }

        /// <summary>
        /// Adding raises ListChanged, which clears the caches.
        /// </summary>
        public void Add(ITestSeries its)
        {
            _lstTestSeries.Add(its);
        }

        public TestSeriesList DeepClone()
        {
            return ObjectCopier.Clone(this);
        }
    }
}
