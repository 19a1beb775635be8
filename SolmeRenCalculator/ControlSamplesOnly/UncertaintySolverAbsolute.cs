/*
 * Supplies an uncertainty solver whose components are all in measured units. Reproducibility comes
 * from the control samples' Sd, and the bias terms come from the bias contributor's absolute
 * methods, kept in nullable fields so each is solved only once. IsAbsolute reports true, and
 * DeepClone goes through ObjectCopier.
 */
#region
using System.Runtime.Serialization;



#endregion

namespace SolmeRenCalculator.ControlSamplesOnly
{
	/// <summary>
	/// Absolute solver; all components are in measured units rather than percent.
	/// </summary>
	[DataContract(Namespace = "http://fi-torbenex/uncertaintysolver")]
	public class UncertaintySolverAbsolute : UncertaintySolverBase
	{

		#region Public Methods

		/// <summary>
		/// QC data för ett absoluttfel u_QC+u_cert.
		/// </summary>
	    protected override double SolveStdReproducibility()
		{
            // A missing Sd counts as 0 instead of failing.
            double? sdc = ControlSampleManager.Sd;
			return sdc.HasValue? sdc.Value : 0;
		}

	    public override double StdBias
	    {
	        get
	        {

	            // Once the field holds a value, it is returned without asking BiasContributor
	            // again. With no contributor the result is 0 and nothing is cached.
	            if (!_dblStdBias.HasValue && BiasContributor != null)
	                _dblStdBias = BiasContributor.SolveAbsUBias();
	            if (_dblStdBias.HasValue)
	                return _dblStdBias.Value;
	            return 0;
	        }
	    }

	    public override double StdCref
	    {
            get
            {
                if (!_dblStdCref.HasValue && BiasContributor != null)
                    _dblStdCref = BiasContributor.SolveAbsUCref();
                if (_dblStdCref.HasValue)
                    return _dblStdCref.Value;
                return 0;

            }
	    }

	    public override double RMSBias
	    {
	        get
	        {
	            // Follows the same cache-then-0 rule as StdBias and StdCref.
	            if (!_dblRMSBias.HasValue && BiasContributor!=null)
	                _dblRMSBias = BiasContributor.SolveAbsRMSBias();
	            if (_dblRMSBias.HasValue)
	                return _dblRMSBias.Value;
	            return 0;
	        }
	    }


	    #endregion

		#region Overrides of UncertaintySolverBase

		public override UncertaintySolverBase DeepClone()
		{
			UncertaintySolverAbsolute result = ObjectCopier.Clone(this);
			return result;
		}

		#endregion

		#region Overrides of UncertaintySolverBase

		public override bool IsAbsolute
		{
			get { return true; }
		}

		#endregion
	}
}
