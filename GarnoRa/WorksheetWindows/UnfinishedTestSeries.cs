using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SolmeRenCalculator;

namespace GarnoRa.WorksheetWindows
{
    /// <summary>
    /// A grid row of replicate cells as typed. Once every cell holds a number, it raises
    /// TestSeriesFinishedEvent with the finished test series.
    /// </summary>
    class UnfinishedTestSeries : ITestSeriesWithUnfinished
    {
        public delegate void TestSeriesFinishedDelegate(UnfinishedTestSeries uts, ITestSeries testSeries);
        public event TestSeriesFinishedDelegate TestSeriesFinishedEvent;

        private readonly List<string> _lstCells = new List<string>();

        public UnfinishedTestSeries(int replicates)
        {
            Count = replicates;
        }

        public string this[int i]
        {
            get { return _lstCells[i]; }
            set
            {
                _lstCells[i] = value;
                double[] results = _lstCells.Select(ToDouble).Where(d => d.HasValue).Select(d => d.Value).ToArray();
                if (results.Length == _lstCells.Count && TestSeriesFinishedEvent != null)
                {
                    var ts = new TestSeries(null, null);
                    for (int j = 0; j < results.Length; j++)
                    {
                        ts.Add(new Test(j + 1, results[j]));
                    }
                    TestSeriesFinishedEvent(this, ts);
                }
            }
        }

        public int Count
        {
            get { return _lstCells.Count; }
            set
            {
                while (_lstCells.Count < value) _lstCells.Add("");
                while (_lstCells.Count > value) _lstCells.RemoveAt(_lstCells.Count - 1);
            }
        }

        /// <summary>
        /// A cell's number, read with either ',' or '.' as the decimal separator; null when the
        /// cell holds no number.
        /// </summary>
        internal static double? ToDouble(string cell)
        {
            double d;
            if (cell != null && double.TryParse(cell.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return null;
        }
    }
}
