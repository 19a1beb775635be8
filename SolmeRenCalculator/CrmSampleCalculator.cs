/*
 * Calculator for CRM samples with one replicate per row. A row is an outlier when its range
 * exceeds 2.8 times SdFromAvgRange percent of Avg. With SdFromAvgRange at 5 and Avg at 20, the
 * limit is 2.8.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/crmsamplecalculator")]
    public class CrmSampleCalculator : SampleCalculator     
    {        
        public CrmSampleCalculator(TestSeriesReplicateDictionary testRows) :
            base(testRows)
        {}

        protected override bool IsRowOutlierCore(TestSeriesReplicateDictionaryRow row)
        {
            if(row.Range > 2.8*SdFromAvgRange/100*Avg)
                return true;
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
