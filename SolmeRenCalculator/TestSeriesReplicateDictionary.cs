/*
 * Holds the result table as rows keyed by row number, each row holding replicate cells keyed by
 * column. It can start empty, as a rows-by-replicates grid of blank cells, or from a
 * TestSeriesDictionary with one cell per row. Rows are fetched or created by index, deleted with
 * later rows moving down, and filtered to the valid ones. Calculators read ValidRows for every
 * statistic, and SampleManager falls back to ReplicatesMax for its replicate count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    /// <summary>
    /// Collection of ResultRows
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/testseriesreplicatedictionary")]
    public class TestSeriesReplicateDictionary
    {
        /// <summary>
        /// This dictionary is the only data member; the descriptive properties below are not
        /// serialized with it.
        /// </summary>
        [DataMemberAttribute]
        private IDictionary<int, TestSeriesReplicateDictionaryRow> _testRows;

        public TestSeriesReplicateDictionary()
        {
            _testRows = new Dictionary<int, TestSeriesReplicateDictionaryRow>();
        }

        /// <summary>
        /// Example: (3, 2) gives rows 0 to 2, each with blank cells 0 and 1. Blank cells hold no
        /// number.
        /// </summary>
        public TestSeriesReplicateDictionary(int rows, int replicates)
        {
            _testRows = new Dictionary<int, TestSeriesReplicateDictionaryRow>();
            for (int i = 0; i < rows; i++)
            {
                TestSeriesReplicateDictionaryRow row = new TestSeriesReplicateDictionaryRow();
                for(int j=0; j < replicates; j++)
                {
                    row.Replicates.Add(j, new TestSeriesDictionaryReplicate());
                }
                _testRows.Add(i, row);
            }
        }

        public TestSeriesReplicateDictionary(TestSeriesDictionary dict)
        {
            _testRows = new Dictionary<int, TestSeriesReplicateDictionaryRow>();
            int i = 0;
            // Source rows are renumbered 0, 1, 2 and so on in enumeration order, so gaps in the
            // source keys disappear.
            foreach (KeyValuePair<int, TestSeriesDictionaryRow> kv in dict.Rows)
            {               
                TestSeriesReplicateDictionaryRow row = new TestSeriesReplicateDictionaryRow();
                TestSeriesDictionaryReplicate repl = new TestSeriesDictionaryReplicate();
                // Each source row's average becomes the text of a single replicate, and the Text
                // setter parses it again.
                repl.Text = kv.Value.Avg.ToString();
                row.Replicates.Add(0, repl);
                _testRows.Add(i, row);
                i++;    
            }
        }

        public void Add(int rowNumber, TestSeriesReplicateDictionaryRow newRow)
        {
            _testRows.Add(rowNumber, newRow);
        }

        /// <summary>
        /// Keys must run 0..Count-1, and each later row moves down one key. With keys 0, 1 and 2,
        /// Delete(1) leaves keys 0 and 1, with the old row 2 now at key 1. If a key is missing, the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public void Delete(int i)
        {
            while(i < _testRows.Count)
            {
                _testRows.Remove(i);
                if (i < _testRows.Count)
                {
                    _testRows.Add(i, _testRows[i+1]); 
                }
                i++;
            }
        }

        /// <summary>
        /// Pasting, row colouring and outlier checks go through this method. A missing index gets a
        /// new empty row that stays in the table, so those callers never receive null.
        /// </summary>
        public TestSeriesReplicateDictionaryRow Row(int i)
        {
            TestSeriesReplicateDictionaryRow row;
            if(_testRows.TryGetValue(i, out row))
            {
                return row;                
            }
            row = new TestSeriesReplicateDictionaryRow();
            _testRows.Add(i, row);         
            return row;            
        }

        public IDictionary<int, TestSeriesReplicateDictionaryRow> Rows
        {
            get
            {
                return _testRows;
            }
        }

        public ICollection<TestSeriesReplicateDictionaryRow> ValidRows
        {
            get
            {
                // Builds a new list on each call, so changing the list does not change the table,
                // and each call scans all rows again.
                List<TestSeriesReplicateDictionaryRow> validRows = new List<TestSeriesReplicateDictionaryRow>();
                foreach (TestSeriesReplicateDictionaryRow row in _testRows.Values)
                {
                    if (row.IsValid)
                    {                       
                        validRows.Add(row);
                    }
                }
                return validRows;
            }
        }

        #region ReplicateCountProperties

        public int ReplicatesMax
        {
            get
            {
                int replMax = 0;
                foreach(TestSeriesReplicateDictionaryRow row in ValidRows)
                {
                    // Counts replicate entries, including blank or unparsable cells, not only
                    // those that hold numbers.
                    if (row.Replicates.Count > replMax)
                    {
                        replMax = row.Replicates.Count;
                    }
                }
                return replMax;
            }    
        }

        public int ReplicatesMin
        {
            get
            {
                // 999 means no valid row was seen and is turned into 0, the same value
                // ReplicatesMax gives when there are no valid rows.
                int replMin = 999;
                foreach (TestSeriesReplicateDictionaryRow row in ValidRows)
                {
                    if (row.Replicates.Count < replMin)
                    {
                        replMin = row.Replicates.Count;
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
