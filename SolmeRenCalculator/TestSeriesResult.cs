/*
 * A plain mutable ITestSeries that holds finished statistics. Count and Avg are required in the
 * serialized form, Min, Max, Name and Date are optional, and Range is derived.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	[DataContract(Namespace = "http://fi-torbenex/testseriesresult")]
	public class TestSeriesResult : ITestSeries
	{
		#region ctor
		/// <summary>
		/// Starts as an empty result: zero count and mean, with no bounds.
		/// </summary>
		public TestSeriesResult()
		{
			Avg = 0;
			Count = 0;
			Min = null;
			Max = null;
		}

		public TestSeriesResult(Double avg, Int32 count) 
		{
			Avg = avg;
			Count = count;
			Min = null;
			Max = null;
		}
		#endregion

		#region properties

		[DataMember(Order = 1, IsRequired = true)]
		public Int32 Count { get; set; }

		[DataMember(Order = 2, IsRequired = false)]
		public String Name { get; set; }

		[DataMember(Order = 3, IsRequired = true)]
		public Double Avg { get; set; }

		[DataMember(Order = 4, IsRequired = false)]
		public Double? Min { get; set; }

		[DataMember(Order = 5, IsRequired = false)]
		public Double? Max { get; set; }

		[DataMember(Order = 6, IsRequired = false)]
		public DateTime? Date { get; set; }

		/// <summary>
		/// Returns 0 when either bound is missing, so 0 also means unknown here. For example, Min
		/// 1.2 and Max 1.8 give 0.6.
		/// </summary>
		public Double Range
		{
			get
			{
				if (!Max.HasValue || !Min.HasValue)
					return 0;

				return (Max.Value - Min.Value);
			}
		}
		#endregion
	}
}
