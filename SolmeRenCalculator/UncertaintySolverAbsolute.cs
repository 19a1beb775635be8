using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	/// <summary>
	/// This class calculates absolute a testseries by methods defined in UncertaintySolverBase.
	/// Note that for this method to properly be called, the testseries and sample managers given
	/// must be NOT relative.
	/// </summary>
	[KnownType(typeof(UncertaintySolverBase))]
	[KnownType(typeof(CrmSeries))]
	[KnownType(typeof(InterlaboratoryComparisonSeries))]
	[KnownType(typeof(RecoveryTestSeries))]
	[KnownType(typeof(TestSeriesListResults))]
	[KnownType(typeof(TestSeriesList))]
	[DataContract(Namespace="http://fi-torbenex/uncertaintysolverabsolute")]
	public class UncertaintySolverAbsolute : UncertaintySolverBase
	{
		#region methods
		///<summary>
		/// This method calculates the u(A1) + u(A2) for the ABSOLUTE BIAS case.
		/// u_A1 is the Sd of ControlSampleManager, u_A2 the SD of repedability, only absolute.
		///</summary>
		protected override Double SolveStdReproducibility()
		{
			// Either source may be null, and a null source adds no term to the sum of squares.
			Double? dblSd = ControlSampleManager.AbsSd;
			Double? dblRSd = RoutineSampleManager.AbsSdPooled;
			Double pow = 0;
			
			if (dblSd != null)
				pow = dblSd.Value * dblSd.Value;

			if (dblRSd != null)
				pow = pow + (dblRSd.Value * dblRSd.Value);

			// Combines the two parts in quadrature. For example, sd 3 and pooled sd 4 give 5.
			return Math.Sqrt(pow);
		}
		#endregion

		#region properties
		public override Double StdBias
		{
			get
			{
                // The result is computed once and cached in the field. With no BiasContributor the
                // property returns 0, and that 0 is not cached.
                if (_dblStdBias == null && BiasContributor != null)
					_dblStdBias = BiasContributor.SolveAbsUBias();

				return _dblStdBias.HasValue ? _dblStdBias.Value : 0;
			}
		}
		public override Double StdCref 
		{ 
			get 
			{
				if (_dblStdCref == null && BiasContributor != null)
					_dblStdCref = BiasContributor.SolveAbsUCref();

				return _dblStdCref.HasValue ? _dblStdCref.Value : 0;
			} 
		}
		public override Double RMSBias
		{
			get
			{
				if (_dblRMSBias == null && BiasContributor != null)
					_dblRMSBias = BiasContributor.SolveAbsRMSBias();

				return _dblRMSBias.HasValue ? _dblRMSBias.Value : 0;
			}
		}

		/// <summary>
		/// Makes a copy by a DataContract round trip, so only data members survive the copy.
		/// </summary>
		public override UncertaintySolverBase DeepClone()
		{
			return ObjectCopier.Clone(this);
		}

		public override Boolean IsAbsolute
		{
			get
			{
				return true;
			}
		}
		#endregion
	}
}
