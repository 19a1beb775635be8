/*
 * Plain serializable summary of a test series, an average over Count values with optional Min,
 * Max, Name and Date, exposed through ITestSeries.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(
        Namespace = "http://fi-torbenex/testseriesresult"
    )]
    public class TestSeriesResult : ITestSeries
    {
        public TestSeriesResult()
        {
            this.Avg = 0;
            this.Count = 0;
            this.Min = null;
            this.Max = null;
        }

        public TestSeriesResult(double avg, int count)
        {
            this.Avg = avg;
            this.Count = count;
            this.Min = null;
            this.Max = null;
        }

        /// <summary>
        /// Count and Avg are IsRequired, so reading data without them fails; the other members may
        /// be missing.
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public int Count { get; set; }

        [DataMember(Order = 2, IsRequired = false)]
        public string Name { get; set; }

        [DataMember(Order = 3, IsRequired = true)]
        public double Avg { get; set; }

        [DataMember(Order = 4, IsRequired = false)]
        public double? Min { get; set; }

        [DataMember(Order = 5, IsRequired = false)]
        public double? Max { get; set; }

        [DataMember(Order = 6, IsRequired = false)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Difference between Max and Min, 0 if one of them is not set
        /// </summary>
        public double Range
        {
            // Range has no DataMember and is recomputed on each read, e.g. Max 12.5 and Min 10
            // give 2.5; either bound missing gives 0.
            get
            {
                if (!this.Max.HasValue || !this.Min.HasValue)
                    return 0;
                return this.Max.Value - this.Min.Value;
            }
        }
    }
}
