using System.ComponentModel;
using System;
using System.Linq;
using System.Runtime.Serialization;
namespace SolmeRenCalculator
{

    /// <summary>
    /// A typical data container class for the Tests. Actual calculations are very simple and handled by
    /// this class for efficiency. All actual calculated values are cached and restored
    /// into private fields.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/testseries")]
    public class TestSeries : ITestSeries
    {

        /// <summary>
        /// Cached statistics. Null means the value must be recalculated on the next read.
        /// </summary>
        private double? _dblAvg;
        private double? _dblMin;
        private double? _dblMax;

        private string _strName;
        private DateTime? _dtDateTime;
        private BindingList<Test> _lstTests;


        public TestSeries(string name, DateTime? date)
        {
            _strName = name;
            _dtDateTime = date;
            _lstTests = new BindingList<Test>();
            // Add, remove and reset events all clear the cache.
            _lstTests.ListChanged += new ListChangedEventHandler(TestSeries_ListChanged);
        }

        void TestSeries_ListChanged(object sender, ListChangedEventArgs e)
        {
            TestSeriesValuesChanged();
        }


        /// <summary>
        /// If a test gets added to a test series, removed or changed, the cached results
        /// are cleared so that they are calculated again when they are needed.
        /// </summary>
        private void TestSeriesValuesChanged()
        {   
            _dblAvg = null;
            _dblMin = null;
            _dblMax = null;
        }

        /// <summary>
        /// Gets or sets an array which contains all the <see cref="Test"/>s
        /// </summary>
        [DataMember(Order = 3)]
        public Test[] Tests
        {
            get
            {
                // Returns a copy, so changing the array does not change the series. Use Add
                // instead.
                return _lstTests.ToArray();
            }
            set
            {
                // Used by deserialization. The tests are copied into a list that can grow, and the
                // list and each test are subscribed so that later changes clear the cache.
                _lstTests = new BindingList<Test>(value.ToList());
                _lstTests.ListChanged += new ListChangedEventHandler(TestSeries_ListChanged);
                foreach (Test t in _lstTests)
                {
                    t.PropertyChanged += new PropertyChangedEventHandler(t_PropertyChanged);

                }
                // Clears the cache for the replaced contents.
                this.TestSeries_ListChanged(this, new ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));

            }
        }

        void t_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Conc")
            {
                TestSeriesValuesChanged();
            }
        }

        /// <summary>
        /// Adds a <see cref="Test"/> to this <see cref="Test"/>Series and subscribes it
        /// to trigger <see cref="TestSeriesValuesChanged"/>.
        /// </summary>
        /// <param name="test"></param>
        public void Add(Test test)
        {
            // Subscribes before adding, so Conc edits on this test also clear the cache.
            test.PropertyChanged += new PropertyChangedEventHandler(t_PropertyChanged);
            _lstTests.Add(test);
        }

        /// <summary>
        /// Yields the Test at index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Test this[uint index]
        {
            get
            {
                // An index that does not fit in int throws from the list.
                return _lstTests[(int)index];
            }
        }

        /// <summary>
        /// Description see <see cref="ITestSeries.Count"/>
        /// </summary>
        public int Count
        {
            get
            {
                return _lstTests.Count;
            }
        }

        /// <summary>
        /// Name of the test series. Returns "TestSeries" if no name is set.
        /// </summary>
        [DataMember(Order = 1)]
        public string Name
        {
            get
            {

                // Never returns null. A null name reads as "TestSeries", which is what gets
                // serialized.
                return _strName == null ? "TestSeries" : _strName;
            }
            set
            {
                _strName = value;                
            }
        }

        /// <summary>
        /// Date of the test series.
        /// </summary>
        [DataMember(Order = 2)]
        public DateTime? Date
        {
            get
            {
                return _dtDateTime;
            }
            set
            {
                _dtDateTime = value;

            }
        }

        /// <summary>
        /// Description see <see cref="ITestSeries.Avg"/>. This method caches the result for further calls to get
        /// rather than calculating it every time this property is read.
        /// </summary>
        public double Avg
        {
            get
            {
                // An empty series throws, so Avg never reaches the NaN case in TorbenexMath.Avg.
                if (_lstTests.Count < 1)
                {
                    throw new ApplicationException("Average cannot be evaluated from a nonexisting series!");
                }
                if (!_dblAvg.HasValue)
                {
                    _dblAvg = TorbenexMath.Avg((from Test test in _lstTests select test.Conc).ToArray());
                }
                return _dblAvg.Value;
            }
        }

        /// <summary>
        /// Description see <see cref="ITestSeries.Min"/>. This method caches the result for further calls to get
        /// rather than calculating it every time this property is read.
        /// </summary>
        public double? Min
        {
            get
            {
                // The empty check also means the Double.MaxValue sentinel in TorbenexMath.Min is
                // never returned.
                if (_lstTests.Count < 1)
                {
                    throw new ApplicationException("Min cannot be evaluated from a nonexisting series!");
                }
                if (!_dblMin.HasValue)
                {
                    _dblMin = TorbenexMath.Min(from Test test in _lstTests select test.Conc);
                }
                // After the empty check this is never null, despite the nullable type.
                return _dblMin.Value;
            }
        }

        /// <summary>
        /// Description see <see cref="ITestSeries.Max"/>. This method caches the result for further calls to get
        /// rather than calculating it every time this property is read.
        /// </summary>
        public double? Max
        {
            get
            {
                if (_lstTests.Count < 1)
                {
                    throw new ApplicationException("Min cannot be evaluated from a nonexisting series!");
                }
                if (!_dblMax.HasValue)
                {
                    _dblMax = TorbenexMath.Max(from Test test in _lstTests select test.Conc);
                }
                return _dblMax.Value;
            }
        }

        /// <summary>
        /// Description see <see cref="ITestSeries.Range"/>.It will return 0 if this series is somehow malformed.
        /// </summary>
        public double Range
        {
            get
            {
                // Reading Min and Max throws on an empty series, so in practice the 0 branch is
                // not reached.
                return Max.HasValue && Min.HasValue ? Max.Value - Min.Value : 0;
            }
        }

        /// <summary>
        /// Description see <see cref="ITestSeries.ToTestSeriesResult"/>.
        /// </summary>
        public TestSeriesResult ToTestSeriesResult()
        {
            // Throws on an empty series because Avg is read.
            return new TestSeriesResult(this.Avg, this.Count) { Date = this.Date, Max = this.Max, Min = this.Min, Name = this.Name };
        }

    }





}
