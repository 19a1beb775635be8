/*
 * Calculator for routine samples that takes two to ten replicates per row. A row is an outlier
 * when its range exceeds 2.8 times SdFromAvgRange, read as a percent of the overall average.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/routinesamplecalculator")]
    public class RoutineSampleCalculator : SampleCalculator
    {
        public RoutineSampleCalculator(TestSeriesReplicateDictionary testRows) :
            base(testRows)
        {}

        #region BaseImplementation
        protected override bool IsRowOutlierCore(TestSeriesReplicateDictionaryRow row)
        {
            // Example: SdFromAvgRange 5 and Avg 20 give a limit of 2.8*5/100*20 = 2.8, so a range
            // of 3 is flagged.
            if (row.Range > 2.8 * SdFromAvgRange/100 * Avg)
            {
                return true;
            }
            return false;
        }

        public override int MinReplicateCount()
        {
            return 2;
        }

        protected override int MaxReplicateCount()
        {
            return 10;
        }
        #endregion
    }
}
