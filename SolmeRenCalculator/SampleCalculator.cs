/*
 * Base calculator over a replicate table; every statistic reads only the valid rows and is
 * recomputed on each property access. Subclasses decide what counts as an outlier and set the
 * replicate limits. Grid helpers paste tab-separated text into cells and colour rows red when
 * invalid, yellow when an outlier and green otherwise. Relative figures such as AvgRange and Sd
 * are percentages of the average, while their Abs twins are in data units. Several properties
 * throw ApplicationException when no valid rows exist, so callers check ValidRows first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/samplecalculator")]
    public abstract class SampleCalculator
    {
        private TestSeriesReplicateDictionary _testReplicateRows = new TestSeriesReplicateDictionary();

        /// <summary>
        /// The table is stored by reference, so edits the caller makes through it are seen by every
        /// statistic.
        /// </summary>
        protected SampleCalculator(TestSeriesReplicateDictionary testRows)
        {
            if (testRows == null)
            {
                throw new ArgumentNullException("testRows");
            }
            _testReplicateRows = testRows;
        }

        /// <summary>
        /// This is the only data member of this class, and the setter rejects null just like the
        /// constructor does.
        /// </summary>
        [DataMemberAttribute]
        public TestSeriesReplicateDictionary TestSeriesDictionary
        {
            get { return _testReplicateRows; }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("testRows");
                }
                _testReplicateRows = value;
            }
        }

        public ICollection<TestSeriesReplicateDictionaryRow> ValidRows()
        {
            return _testReplicateRows.ValidRows;
        }

        /// <summary>
        /// Row creates an empty row for a missing index, so asking about an unknown index adds that
        /// row to the table.
        /// </summary>
        public bool IsRowOutlier(int rowIndex)
        {
            TestSeriesReplicateDictionaryRow row = _testReplicateRows.Row(rowIndex);
            if (row == null)
            {
                throw new ArgumentOutOfRangeException("rowIndex");
            }
            return IsRowOutlierCore(row); 
        }

        public bool IsRowOutlier(TestSeriesReplicateDictionaryRow row)
        {
            if (row == null)
            {
                throw new ArgumentOutOfRangeException("row");
            }
            return IsRowOutlierCore(row);
        }

        #region MethodCalculationsResults
        public double Avg
        {
            get
            {
                return TorbenexMath.Avg(ValidRows().Select(row => row.Avg).ToArray());
            }
        }

        public double AvgMin
        {
            get
            {
                return TorbenexMath.Min(ValidRows().Select(row => row.Avg));
            }
        }

        public double AvgMax
        {
            get
            {
                return TorbenexMath.Max(ValidRows().Select(row => row.Avg));
            }
        }

        public double AvgRange
        {
            get
            {
                if (ValidRows().Count == 0)
                {
                    throw new ApplicationException("Cannot count avg range from no results");
                }
                // This is the mean of each row's range divided by its average, as a percent.
                // Ranges 2 and 1 over averages 20 and 10 give 0.1 each, so the result is 10.
                return TorbenexMath.Avg(ValidRows().Select(row => row.Range/row.Avg).ToArray())*100;
            }
        }

        public double AbsAvgRange
        {
            get
            {
                if (ValidRows().Count == 0)
                {
                    throw new ApplicationException("Cannot count abs avg range from no results");
                }
                return TorbenexMath.Avg(ValidRows().Select(row => row.Range).ToArray());
            }
        }

        public double Sd
        {
            get
            {
                // Standard deviation of the row averages, expressed as a percent of their mean
                // Avg.
                return TorbenexMath.StandardDeviation(ValidRows().Select(row => row.Avg).ToArray())/Avg*100;
            }
        }

        public double AbsSd
        {
            get
            {
                return TorbenexMath.StandardDeviation(ValidRows().Select(row => row.Avg).ToArray());
            }
        }

        public double SdFromAvgRange
        {
            get
            {
                if (_testReplicateRows.ValidRows.Count == 0)
                {
                    throw new ApplicationException("Cannot count sd from range when there are no result rows");
                }

                // The replicate count is read from the first valid row only, so all rows are
                // assumed to share it. A single replicate has no range, so 0 is returned.
                int ReplicateCount = ValidRows().First().Count;
                if (ReplicateCount == 1)
                {
                    return 0;
                }
                return TorbenexMath.SdFromAvgRange(AvgRange, ReplicateCount);
            }
        }

        public double SdFromAbsAvgRange
        {
            get
            {
                if (_testReplicateRows.ValidRows.Count == 0)
                {
                    throw new ApplicationException("Cannot count sd from range when there are no result rows");
                }

                int ReplicateCount = ValidRows().First().Count;
                if (ReplicateCount == 1)
                {
                    return 0;
                }
                // Same steps as SdFromAvgRange, but fed the absolute average range instead of the
                // relative one.
                return TorbenexMath.SdFromAvgRange(AbsAvgRange, ReplicateCount);
            }
        }

        public double AvgSrFromRange
        {
            get
            {
                if (ValidRows().Count == 0)
                {
                    throw new ApplicationException("Cannot count sd from range when there are no result rows");
                }

                // For each row, the percent relative range is divided by the FactorD entry for
                // that row's replicate count, and the results are then averaged.
                return TorbenexMath.Avg(ValidRows()
                    .Select(row => 100*row.Range/row.Avg/TorbenexMath.FactorD[row.Count]).ToArray());
            }
        }

        public double AvgSrFromAbsRange
        {
            get
            {
                if (ValidRows().Count == 0)
                {
                    throw new ApplicationException("Cannot count sd from range when there are no result rows");
                }

                return TorbenexMath.Avg(ValidRows()
                    .Select(row => row.Range / TorbenexMath.FactorD[row.Count]).ToArray());
            }
        }

        public double SdPooled
        {
            get
            {
                if (_testReplicateRows.ValidRows.Count == 0)
                {
                    throw new ApplicationException("Cannot count s_pooled from range for no results");
                }

                int numReplicates = 0;
                int numSamples = 0;
                double sdPooled = 0;
                // Sums the rows' SdForPooled values and divides by the degrees of freedom, which
                // are total valid replicates minus rows. Three rows of two replicates give 6 - 3 =
                // 3. If every row has one valid replicate the divisor is 0, and double division
                // yields infinity or NaN instead of throwing. SdForPooled.Value throws for a row
                // that has no value.
                foreach (TestSeriesReplicateDictionaryRow resultRow in ValidRows())
                {
                    numReplicates += resultRow.ValidReplicates.Count;
                    numSamples++;
                    sdPooled += resultRow.SdForPooled.Value;
                }

                return Math.Sqrt(sdPooled / (numReplicates - numSamples));
            }
        }

        public double AbsSdPooled
        {
            get
            {
                if (_testReplicateRows.ValidRows.Count == 0)
                {
                    throw new ApplicationException("Cannot count s_pooled from range for no results");
                }

                int numReplicates = 0;
                int numSamples = 0;
                double sdPooled = 0;
                // Same pooling as SdPooled, but summing AbsSdForPooled so the result stays in data
                // units.
                foreach (TestSeriesReplicateDictionaryRow resultRow in ValidRows())
                {
                    numReplicates += resultRow.ValidReplicates.Count;
                    numSamples++;
                    sdPooled += resultRow.AbsSdForPooled.Value;
                }

                return Math.Sqrt(sdPooled / (numReplicates - numSamples));
            }
        }

        public void GenerateDatesFromData(out DateTime? min, out DateTime? max)
        {
            min = ValidRows().Select(t => t.Date).Min();
            max = ValidRows().Select(t => t.Date).Max();
        }
        #endregion

        #region DataGridViewFunctions
        /// <summary>
        /// Paste values from clipboard
        /// </summary>
        /// <param name="strClippedText">'\n' separated rows, '\t' separated columns</param>
        /// <param name="iCols">0 based number of first columns to paste</param>
        /// <param name="iRows">0 based number of first row to paste</param>
        public void PasteFromClipboard(string strClippedText, int iCols, int iRows)
        {
            // TrimEnd drops a final line break, so it adds no empty row. Each row's own TrimEnd
            // removes a trailing carriage return and any trailing tabs, so empty cells at a row's
            // end are not pasted.
            string[] strRows = strClippedText.TrimEnd().Split('\n');
            foreach (string strRow in strRows) // For each row to paste
            {
                // Row creates missing rows, so pasting past the end makes the table grow.
                TestSeriesReplicateDictionaryRow dictRow = _testReplicateRows.Row(iRows);
                string[] strValues = strRow.TrimEnd().Split('\t');
                // Columns beyond MaxReplicateCount are cut off. With a limit of 10, iCols 8 and
                // five values, only columns 8 and 9 are written. When iCols is at or past the
                // limit, nothing is written.
                int i = Math.Min(MaxReplicateCount() - iCols, strValues.Length);
                for (int j = 0; j < i; j++)  // for each column
                {
                    TestSeriesDictionaryReplicate repl = null;
                    // A missing cell is created on demand and keyed by its absolute column index.
                    if (!dictRow.Replicates.TryGetValue(j + iCols, out repl))
                    {
                        repl = new TestSeriesDictionaryReplicate();
                        dictRow.Replicates.Add(j+iCols, repl);
                    }

                    // Setting Text also parses it into the number on which the cell's validity
                    // depends.
                    repl.Text = strValues[j];
                }
                iRows++;
            }
            // Makes sure a row exists just after the last pasted one, creating it empty if needed.
            _testReplicateRows.Row(iRows);
        }

        public Color GetRowColor(int rowIndex)
        {
            TestSeriesReplicateDictionaryRow row = _testReplicateRows.Row(rowIndex);
            if (row == null)
            {
                throw new ArgumentOutOfRangeException("rowIndex");
            }

            // Validity is checked first, so an invalid row shows red even if it would also count
            // as an outlier.
            if (!row.IsValid)
            {
                return Color.Red;
            }

            if (IsRowOutlierCore(row))
            {
                return Color.Yellow;
            }
            return Color.Green;
        }

        #endregion

        #region ModifyIfNeeded
        /// <summary>
        /// The public IsRowOutlier overloads and GetRowColor only call this with a non-null row.
        /// </summary>
        protected abstract bool IsRowOutlierCore(TestSeriesReplicateDictionaryRow row);

        public abstract int MinReplicateCount();

        /// <summary>
        /// PasteFromClipboard uses this value to cap the columns it writes.
        /// </summary>
        protected abstract int MaxReplicateCount();
        #endregion
    }
}
