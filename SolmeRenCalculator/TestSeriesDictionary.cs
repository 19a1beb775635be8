/*
 * Stores test rows keyed by row number. A lookup creates any missing row, and deleting a row moves
 * the later rows down by one key. It also reports the minimum and maximum replicate counts over
 * its rows. Only the row dictionary is serialized; the descriptive properties are not data
 * members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    /// <summary>
    /// Collection of TestRows
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/testseriesdictionary")]
    public class TestSeriesDictionary
    {
        /// <summary>
        /// A private field marked as a data member, so the serializer restores the rows without a
        /// public setter.
        /// </summary>
        [DataMemberAttribute]
        private IDictionary<int, TestSeriesDictionaryRow> _testRows;

        public TestSeriesDictionary()
        {
            _testRows = new Dictionary<int, TestSeriesDictionaryRow>();
        }

        public void Add(int rowNumber, TestSeriesDictionaryRow newRow)
        {
            _testRows.Add(rowNumber, newRow);
        }

        /// <summary>
        /// This requires keys that run 0..Count-1, and each later row moves down one key. With keys
        /// 0, 1 and 2, Delete(0) leaves keys 0 and 1 holding the old rows 1 and 2. If a key is
        /// missing, the indexer throws KeyNotFoundException.
        /// </summary>
        public void Delete(int i)
        {
            while (i < _testRows.Count)
            {
                _testRows.Remove(i);
                if (i < _testRows.Count)
                {
                    _testRows.Add(i, _testRows[i + 1]);
                }
                i++;
            }
        }

        /// <summary>
        /// Never returns null: a missing index gets a new empty row, which then stays in the table.
        /// </summary>
        public TestSeriesDictionaryRow Row(int i)
        {
            TestSeriesDictionaryRow row;
            if (_testRows.TryGetValue(i, out row))
            {
                return row;
            }
            row = new TestSeriesDictionaryRow();
            _testRows.Add(i, row);
            return row;
        }

        public IDictionary<int, TestSeriesDictionaryRow> Rows
        {
            get
            {
                return _testRows;
            }
        }

        /// <summary>
        /// Returns every row without filtering, as the dictionary's live Values view.
        /// </summary>
        public ICollection<TestSeriesDictionaryRow> ValidRows
        {
            get
            {
                return _testRows.Values;
            }
        }

        #region ReplicateCountProperties

        public int ReplicatesMax
        {
            get
            {
                int replMax = 0;
                // Each row is read as ITestSeries for its replicate count; an empty table gives 0.
                foreach(ITestSeries row in ValidRows)
                {
                    if (row.Count > replMax)
                    {
                        replMax = row.Count;
                    }
                }
                return replMax;
            }    
        }

        public int ReplicatesMin
        {
            get
            {
                // 999 marks that no row was seen and is turned into 0, so an empty table reports 0
                // for both minimum and maximum.
                int replMin = 999;
                foreach (ITestSeries row in ValidRows)
                {
                    if (row.Count < replMin)
                    {
                        replMin = row.Count;
                    }
                }
                if (replMin == 999)
                {
                    replMin = 0; // instead of 999
                }
                return replMin;
            }
        }
        #endregion

        #region AdditionalProperties
        public string AddInfo { get; set; }

        public DateTime? DateTimeFrom { get; set; }

        public DateTime? DateTimeTo { get; set; }

        public string Matrix { get; set; }

        public string Unit { get; set; }
        #endregion
    }
}
