/*
 * Calculator for control samples that allows exactly one replicate per row. It marks a row as an
 * outlier by how far its average lies from the overall average.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/controlsamplecalculator")]
    public class ControlSampleCalculator : SampleCalculator
    {
        public ControlSampleCalculator(TestSeriesReplicateDictionary testRows) :
            base(testRows)
        {}

        protected override bool IsRowOutlierCore(TestSeriesReplicateDictionaryRow row)
        {
            // Invalid rows are never reported as outliers here, and GetRowColor already colours
            // them as invalid.
            if (row != null && !row.IsValid)
            {
                return false;
            }

            // Flags a row whose average differs from the overall average by more than half of it.
            if ((Math.Abs(Avg - row.Avg) / Avg) > 0.5)
            {
                // Example: an overall Avg of 10 and a row Avg of 16 give 6/10 = 0.6, so the row is
                // flagged.
                return true;
            }
            return false;
        }

        public override int MinReplicateCount()
        {
            return 1;
        }

        protected override int MaxReplicateCount()
        {
            return 1;
        }
    }
}
