/*
 * Holds rows of test series statistics. TestSeriesDictionaryRow stores finished figures that
 * SetValues writes all at once through private setters. TestSeriesReplicateDictionaryRow instead
 * keeps keyed replicates and computes Count, Avg, Min, Max, Range and the standard deviations from
 * the valid ones on every read. These members hide the base ones with new rather than overriding
 * them. Through a base-typed reference or the ITestSeries interface, callers therefore get the
 * stored base values, not the computed ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	/// <summary>
	/// Haluan tässä dictionarysta täysin immutable muodon, muissa kokeiltavaksi on.
	/// </summary>
	[DataContract(Namespace="http://fi-torbenex/testseriesdictionaryrow")]
	public class TestSeriesDictionaryRow : ITestSeries
	{
		public TestSeriesDictionaryRow (){}

		#region Properties
		[DataMember]
		public DateTime? Date {get;set;}
		[DataMember]
		public string Name {get;set;}
		[DataMember]
		public int Count {get; private set;}
		[DataMember]
		public double Avg {get; private set;}
		[DataMember]
		public double? Min {get; private set;}
		[DataMember]
		public double? Max {get; private set;}
		[DataMember]
		public double Range {get; private set;}
		#endregion

		#region methods
		/// <summary>
		/// Copies every statistic from another ITestSeries, so the row becomes a snapshot of that
		/// source.
		/// </summary>
		public void SetValues (ITestSeries values)
		{
			Avg = values.Avg;
			Count = values.Count;
			Date = values.Date;
			Min = values.Min;
			Max = values.Max;
			Name = values.Name;
			Range = values.Range;
		}

		public void SetValues(string name, int count, double avg, double? min, double? max, double range, DateTime? date)
		{
			Avg = avg;
			Count = count;
			Date = date;
			Min = min;
			Max = max;
			Name = name;
			Range = range;
		}
		#endregion
	}

	/// <summary>
	/// Haluan tässä dictionarysta täysin immutable muodon, muissa kokeiltavaksi on.
	/// </summary>
	[DataContract(Namespace="http://fi-torbenex/testseriesreplicatedictionaryrow")]
	public class TestSeriesReplicateDictionaryRow : TestSeriesDictionaryRow
	{
		/// <summary>
		/// Replicates keyed by index. New entries come in through Replicate(i), which creates them
		/// on demand.
		/// </summary>
		[DataMember]
		IDictionary<int,TestSeriesDictionaryReplicate> _replicates;

		#region ctor
		public TestSeriesReplicateDictionaryRow () :base()
		{
			_replicates = new Dictionary<int,TestSeriesDictionaryReplicate>();
		}
		#endregion

		#region properties
		/// <summary>
		/// This counts only valid replicates, not every entry in the dictionary.
		/// </summary>
		public new Int32 Count 
		{
			get
			{
				return ValidReplicates.Count();
			}
		}

		/// <summary>
		/// Lisätyt replikaatit. (TestSeriesDictionaryReplicate)
		/// </summary>
		public IDictionary<int,TestSeriesDictionaryReplicate> Replicates
		{
			get
			{
				return _replicates;
			}
		}

		/// <summary>
		/// This collection contains all those TestSeriesDictionaryReplicates, whos Numeric property value has been set.
		/// </summary>
		public ICollection<TestSeriesDictionaryReplicate> ValidReplicates
		{
			get
			{
				// A new list is built on each read, so every statistic below scans all the
				// replicates again.
				List<TestSeriesDictionaryReplicate> li = new List<TestSeriesDictionaryReplicate>();

				foreach (TestSeriesDictionaryReplicate r in _replicates.Values)
				{
					if (r.IsValid)
						li.Add(r);
				}

				return li;
			}
		}
		/// <summary>
		/// tarkistaa, että kunkin replikaatin tila on valid, tyhjää ei huomioda.
		/// Tyhjä lista on false.
		/// </summary>
		public Boolean IsValid
		{
			// Empty replicates are ignored. Any non-empty replicate that is invalid makes the row
			// invalid, and at least one non-empty replicate is needed. So {empty, valid} is true,
			// {empty, empty} is false, and {valid, invalid} is false.
			get
			{
				if (_replicates.Count == 0)
					return false;

				Boolean blnHasValidReplicate = false;

				foreach (TestSeriesDictionaryReplicate r in _replicates.Values)
				{
					if (!r.IsEmpty)
					{
						if (!r.IsValid)
							return false;

						blnHasValidReplicate = true;
						}
					}

				return blnHasValidReplicate ? true : false;
			}
		}

		#endregion

		#region methods
		/// <summary>
		/// Get-or-create: reading an index that does not exist adds a new replicate under it, which
		/// grows Replicates.
		/// </summary>
		public TestSeriesDictionaryReplicate Replicate (int i)
		{
			TestSeriesDictionaryReplicate r; 

			if (_replicates.TryGetValue(i,out r))
				return r;
			else
			{
				r = new TestSeriesDictionaryReplicate ();

				_replicates.Add(i,r);
			}
			return r;
		}
		#endregion

		#region overrides
		public new double Avg
		{
			get
			{
				// With no valid replicates this returns 0, which looks the same as a real mean of
				// zero. Numeric.Value is read on the assumption that every valid replicate has it
				// set.
				var vr = ValidReplicates;

				if (vr.Count == 0)
					return 0;

				return TorbenexMath.Avg(vr.Select(r => r.Numeric.Value).ToArray());
			}
		}

		public new double? Min
		{
			get
			{
				var vr = ValidReplicates;

				if (vr.Count == 0)
					return null;

				return TorbenexMath.Min(vr.Select(r => r.Numeric.Value).ToArray());
			}
		}

		public new double? Max
		{
			get
			{
				var vr = ValidReplicates;

				if (vr.Count == 0)
					return null;

				return TorbenexMath.Max(vr.Select(r => r.Numeric.Value).ToArray());
			}
		}

		public new double Range
		{
			get
			{
				// Max and Min are non-null here because the count check passed. For example, 3.1
				// and 2.9 give about 0.2.
				if (ValidReplicates.Count == 0)
					return 0;

				return (Max.Value - Min.Value);
			}
		}
		#endregion

		#region interface implementation
		/// <summary>
		/// Replicates standard deviation
		/// </summary>
		public Double? Sd
		{
			get
			{
				var vr = ValidReplicates;

				if (vr.Count == 0)
					return null;

				// Null, not 0, signals that no valid replicate exists.
				return TorbenexMath.StandardDeviation(vr.Select(r => r.Numeric.Value).ToArray());
			}
		}
		/// <summary>
		/// Replicates standard deviation % i.e. relative standard deviation times 100 % -> value in percents
		/// For given concentration values, please use the relative standar deviation
		/// </summary>
		public Double? SdPros
		{
			get
			{
				// This is 100·Sd/Avg. For example, Sd 0.5 and Avg 10 give 5. An Avg of 0 gives an
				// infinite or NaN double rather than null.
				if (ValidReplicates.Count == 0)
					return null;

				Double vali;
				Double? tulos = 100 * Sd;

				vali = Avg;
				if (tulos == null)
					return null;

				return (tulos / vali);
			}
		}

		/// <summary>
		/// Returns (n−1)·RSD%², the term this row adds to a pooled variance. For example, n=3 and
		/// RSD 5 give 2·25=50. SdPros.Value is non-null here because the count check already
		/// excluded the only null case.
		/// </summary>
		public Double? SdForPooled
		{
			get
			{
				Int32 partialSampleSize = ValidReplicates.Count;

				if (partialSampleSize == 0)
					return null;

				Double sd = SdPros.Value;

				return ((partialSampleSize-1) * sd * sd);
			}
		}

		/// <summary>
		/// The same term from the absolute Sd. A single valid replicate gives 0.
		/// </summary>
		public Double? AbsSdForPooled
		{
			get
			{
				Int32 partialSampleSize = ValidReplicates.Count;

				if (partialSampleSize == 0)
					return null;

				Double sd = Sd.Value;

				return ((partialSampleSize-1) * sd * sd);
			}
		}

		/// <summary>
		/// The statistics of this row come from its replicates, so both setters throw. Because they
		/// only hide the base methods, a call through the base type still reaches the base
		/// SetValues.
		/// </summary>
		public new void SetValues (ITestSeries values)
		{
			throw new InvalidOperationException();
		}

		public new void SetValues (String name, Int32 count, Double avg, Double? min, Double? max, Double range, DateTime? date)
		{
			throw new InvalidOperationException();
		}
		#endregion
	}
}
