/*
 * Keeps a grid of test-series rows, each either an UnfinishedTestSeries or a TestSeriesOrResult,
 * and reports every change through TestSeriesArrayChangedEvent. A row swaps between the two kinds
 * through its finished or unfinished event. The handlers here replace it in place and keep this
 * array subscribed once to whichever row object is in the list. Each change ends in
 * TestSeriesArrayChanged, which sends the changed row, no row for a delete, or all rows for a
 * reset. It also sends the finished series and whether no unfinished row remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolmeRenCalculator;

namespace GarnoRa.WorksheetWindows
{
    class TestSeriesArray
    {
        /// <summary>
        /// Replicate count; it becomes each row's Count and the column count reported to listeners.
        /// </summary>
        int _iReplicates;
        List<ITestSeriesWithUnfinished> _lstTswu;

        public delegate void TestSeriesArrayChangedDelegate(
            int startIndex,
            ITestSeriesWithUnfinished[] tswu,
            int numberOfRows,
            int numberOfColumns,
            System.ComponentModel.ListChangedType lct,
            ITestSeries[] finishedTestSeries,
            bool valid);

        public event TestSeriesArrayChangedDelegate TestSeriesArrayChangedEvent;

        public TestSeriesArray(int replicates)
        {
            _iReplicates = replicates;
            _lstTswu = new List<ITestSeriesWithUnfinished>();
        }

        /// <summary>
        /// Replicates are set before rows are added, so each empty row is created with that count.
        /// The Reset raised by ChangeReplicateCount here reaches no listener, as none can be
        /// subscribed yet.
        /// </summary>
        public TestSeriesArray(int replicates, int rows)
        {
            _lstTswu = new List<ITestSeriesWithUnfinished>();
            ChangeReplicateCount(replicates);
            for (int i = 0; i < rows; i++)
            {
                AddEmptyRow();
            }
        }

        /// <summary>
        /// Adds a row without raising an event; callers raise one themselves.
        /// </summary>
        private UnfinishedTestSeries AddEmptyRow()
        {
            UnfinishedTestSeries uts = new UnfinishedTestSeries(_iReplicates);
            uts.TestSeriesFinishedEvent += uts_TestSeriesFinishedEvent;
            _lstTswu.Add(uts);
            return uts;
        }

        private void AddTestSeriesOrResultRow(ITestSeries its)
        {
            TestSeriesOrResult tsor = new TestSeriesOrResult(its);
            tsor.TestSeriesUnfinishedEvent += tsor_TestSeriesUnfinishedEvent;
            _lstTswu.Add(tsor);
        }

        public void Update()
        {
            TestSeriesArrayChanged(
                    new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));        
        }

        /// <summary>
        /// Replaces all rows with finished rows built from tsArray and reports a Reset; an empty
        /// array leaves zero rows.
        /// </summary>
        public void PopulateWithTestSeries(ITestSeries[] tsArray)
        {
            _lstTswu.Clear();
            foreach (ITestSeries t in tsArray)
            {
                AddTestSeriesOrResultRow(t);
            }
            TestSeriesArrayChanged(
                    new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));
        }

        /// <summary>
        /// Only grows the list: the target is raised to RowMin (0 unless set) and rows are appended
        /// until it is reached, so ChangeRowCount(2) on 5 rows keeps 5. A Reset is raised even when
        /// nothing was added.
        /// </summary>
        public void ChangeRowCount(int rows)
        {
            rows = Math.Max(rows, RowMin);
            while (_lstTswu.Count < rows)
            {
                AddEmptyRow();
            }
            TestSeriesArrayChanged(
                new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));
        }

        private void TestSeriesArrayChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            // Finished series are collected in row order, skipping unfinished rows; valid is true
            // only when no UnfinishedTestSeries remains, which includes an empty list.
            ITestSeries[] fts = _lstTswu.Where((ts) =>
            {
                return ts is TestSeriesOrResult;
            }).Select((ts) =>
            {
                return (ts as TestSeriesOrResult).TestSeriesOrResultValue;
            }).ToArray();
            bool valid = _lstTswu.Count(ts => ts is UnfinishedTestSeries) == 0;

            if (TestSeriesArrayChangedEvent != null)
            {
                // ItemAdded is used for any single-row change and sends just that row at its
                // index.
                if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                {
                    TestSeriesArrayChangedEvent(
                    e.NewIndex,
                    new ITestSeriesWithUnfinished[] { _lstTswu[e.NewIndex] },
                    _lstTswu.Count,
                    _iReplicates,
                    e.ListChangedType,
                    fts,
                    valid
                    );
                }
                else if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                {
                    // Deletes send no row data; listeners get only the index and the new row
                    // count.
                    TestSeriesArrayChangedEvent(
                    e.NewIndex,
                    null,
                    _lstTswu.Count,
                    _iReplicates,
                    e.ListChangedType,
                    fts,
                    valid
                    );
                }
                else
                {
                    // Reset and all other kinds send every row, starting at index 0.
                    TestSeriesArrayChangedEvent(
                        0,
                        _lstTswu.ToArray(),
                        _lstTswu.Count,
                        _iReplicates,
                        e.ListChangedType,
                        fts,
                        valid
                        );                
                }
            }
        }

        /// <summary>
        /// Resizes every existing row to the new count; rows added later get it in AddEmptyRow.
        /// </summary>
        public void ChangeReplicateCount(int replicates)
        {
            _iReplicates = replicates;
            for (int i = 0; i < _lstTswu.Count; i++)
            {
                _lstTswu[i].Count = _iReplicates;
            }
            TestSeriesArrayChanged(
                new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));
        }

        /// <summary>
        /// An index past the end removes nothing, but the ItemDeleted event is raised regardless.
        /// </summary>
        public void Delete(int i)
        {
            if (_lstTswu.Count > i)
            {
                _lstTswu.RemoveAt(i);
            }
            TestSeriesArrayChanged(
                new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, i));
        }

        /// <summary>
        /// Cell access goes through the row indexer, so an index beyond the rows first grows the
        /// list; each write reports the row as ItemAdded.
        /// </summary>
        public string this[int i, int j]
        {
            get
            {
                return this[i][j];
            }
            set
            {
                this[i][j] = value;
                TestSeriesArrayChanged(
                    new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, i));
            }
        }

        /// <summary>
        /// Reading row i where i &gt;= Rows first appends empty rows up to i; reading row 4 of 2
        /// rows leaves 5 rows.
        /// </summary>
        public ITestSeriesWithUnfinished this[int i]
        {
            get
            {
                if (i >= Rows)
                {
                    ChangeRowCount(i + 1);
                }
                return _lstTswu[i];
            }
            set
            {
                if (i >= Rows)
                {
                    ChangeRowCount(i + 1);
                }

                // An incoming row longer than the replicate count is truncated to it; a shorter
                // one is kept as is.
                if (value.Count > _iReplicates) value.Count = _iReplicates;

                // The row replaced (or the same row set again) stops reporting to this array, so
                // only the row now in the list is handled, once.
                if (_lstTswu[i] is UnfinishedTestSeries)
                    (_lstTswu[i] as UnfinishedTestSeries).TestSeriesFinishedEvent -= uts_TestSeriesFinishedEvent;
                else
                    (_lstTswu[i] as TestSeriesOrResult).TestSeriesUnfinishedEvent -= tsor_TestSeriesUnfinishedEvent;
                _lstTswu[i] = value;
                if (value is UnfinishedTestSeries)
                {
                    (value as UnfinishedTestSeries).TestSeriesFinishedEvent += uts_TestSeriesFinishedEvent;
                }
                else
                {
                    (value as TestSeriesOrResult).TestSeriesUnfinishedEvent += tsor_TestSeriesUnfinishedEvent;                
                }

                TestSeriesArrayChanged(
                    new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, i));
            }
        }

        /// <summary>
        /// Swaps a finished row for its result at the same index. With rows [A, U, B] and U at
        /// index 1, Insert gives [A, T, U, B] and Remove(U) leaves [A, T, B].
        /// </summary>
        void uts_TestSeriesFinishedEvent(UnfinishedTestSeries uts, ITestSeries testSeries)
        {
            TestSeriesOrResult tsor = new TestSeriesOrResult(testSeries);
            tsor.TestSeriesUnfinishedEvent += tsor_TestSeriesUnfinishedEvent;
                        
            int index = _lstTswu.IndexOf(uts);
            _lstTswu.Insert(index, tsor);
            _lstTswu.Remove(uts);
            uts.TestSeriesFinishedEvent -= uts_TestSeriesFinishedEvent;
            TestSeriesArrayChanged(
                new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));
        }

        /// <summary>
        /// Mirror of the finished handler: it puts the unfinished series back at the index where
        /// the result row was.
        /// </summary>
        void tsor_TestSeriesUnfinishedEvent(TestSeriesOrResult tsor, UnfinishedTestSeries uts)
        {
            uts.TestSeriesFinishedEvent += uts_TestSeriesFinishedEvent;

            int index = _lstTswu.IndexOf(tsor);
            _lstTswu.Insert(index, uts);
            _lstTswu.Remove(tsor);
            tsor.TestSeriesUnfinishedEvent -= tsor_TestSeriesUnfinishedEvent;
            TestSeriesArrayChanged(
                new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));        
        }

        /// <summary>
        /// Gets the number of replicates determining the columns in the data grid view.
        /// Command to set is ChangeReplicateCount.
        /// </summary>
        public int Replicates
        {
            get { return _iReplicates; }
        }

        /// <summary>
        /// Gets the number of Rows in the data grid view.
        /// Command to set is ChangeRowCount.
        /// </summary>
        public int Rows
        {
            get { return _lstTswu.Count; }
        }

        /// <summary>
        /// Gets or sets the maximum allowed number of replicates.
        /// </summary>
        public int ReplicatesMax { get; set; }
        /// <summary>
        /// Gets or sets the minimal allowed number of replicates.
        /// </summary>
        public int ReplicatesMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum allowed number of Rows in the data grid view.
        /// </summary>
        public int RowMax { get; set; }
        /// <summary>
        /// Gets or sets the minimal allowed number of Rows in the data grid view.
        /// </summary>
        public int RowMin { get; set; }       

    }
}
