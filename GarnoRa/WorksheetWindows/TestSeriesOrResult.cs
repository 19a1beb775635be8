using SolmeRenCalculator;

namespace GarnoRa.WorksheetWindows
{
    /// <summary>
    /// A grid row holding a finished test series (or a series result). A cell edited to
    /// something that is not a number, or a change of the replicate count, turns the row back
    /// into an UnfinishedTestSeries through TestSeriesUnfinishedEvent.
    /// </summary>
    class TestSeriesOrResult : ITestSeriesWithUnfinished
    {
        public delegate void TestSeriesUnfinishedDelegate(TestSeriesOrResult tsor, UnfinishedTestSeries uts);
        public event TestSeriesUnfinishedDelegate TestSeriesUnfinishedEvent;

        public TestSeriesOrResult(ITestSeries testSeries)
        {
            TestSeriesOrResultValue = testSeries;
        }

        public ITestSeries TestSeriesOrResultValue { get; private set; }

        /// <summary>
        /// A test series gives its replicates; a series result has one cell, its mean.
        /// </summary>
        public string this[int i]
        {
            get
            {
                var ts = TestSeriesOrResultValue as TestSeries;
                return ts != null ? ts[(uint)i].Conc.ToString() : TestSeriesOrResultValue.Avg.ToString();
            }
            set
            {
                var ts = TestSeriesOrResultValue as TestSeries;
                double? d = UnfinishedTestSeries.ToDouble(value);
                if (ts != null && d.HasValue)
                {
                    ts[(uint)i].Conc = d.Value;
                    return;
                }
                var uts = Unfinished(Count);
                uts[i] = value;
                if (TestSeriesUnfinishedEvent != null) TestSeriesUnfinishedEvent(this, uts);
            }
        }

        public int Count
        {
            get { return TestSeriesOrResultValue is TestSeries ? TestSeriesOrResultValue.Count : 1; }
            set
            {
                if (value != Count && TestSeriesUnfinishedEvent != null)
                    TestSeriesUnfinishedEvent(this, Unfinished(value));
            }
        }

        private UnfinishedTestSeries Unfinished(int replicates)
        {
            var uts = new UnfinishedTestSeries(replicates);
            for (int i = 0; i < replicates && i < Count; i++)
            {
                uts[i] = this[i];
            }
            return uts;
        }
    }
}
