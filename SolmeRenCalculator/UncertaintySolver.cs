/*
 * Relative solver (IsAbsolute is false). It combines the control-sample SD and the pooled
 * routine-sample SD into reproducibility, and reads bias, reference and RMS bias figures lazily
 * from the attached bias contributor. Each bias figure stays cached in a base-class field until
 * BiasChanged clears it, and reads as zero when no contributor is set.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/uncertaintysolver")]
    [KnownType(typeof (UncertaintySolverBase))]
    [KnownType(typeof (CrmSeries))]
    [KnownType(typeof (InterlaboratoryComparisonSeries))]
    [KnownType(typeof (RecoveryTestSeries))]
    [KnownType(typeof (TestSeriesListResults))]
    [KnownType(typeof (TestSeriesList))]
    public class UncertaintySolver : UncertaintySolverBase
    {
        /// <summary>
        /// Root-sum-of-squares of the two SDs, with a null SD counted as zero. For example, 3 and 4
        /// give 5, and two nulls give 0.
        /// </summary>
        protected override double SolveStdReproducibility()
        {
            double? sdc = ControlSampleManager.Sd;
            double? sdp = RoutineSampleManager.SdPooled;

            double result = 0;
            if (sdc.HasValue)
            {
                result = sdc.Value * sdc.Value;
            }
            if (sdp.HasValue)
            {
                result += sdp.Value * sdp.Value;
            }
            return Math.Sqrt(result);
        }

        public override double StdBias
        {
            get
            {

                // Asks the contributor only while uncached. With no contributor, 0 is returned and
                // nothing is cached.
                if (!_dblStdBias.HasValue && BiasContributor!=null)
                    _dblStdBias = BiasContributor.SolveUBias();
                if (_dblStdBias.HasValue)
                    return _dblStdBias.Value;
                return 0;
            }
        }

        public override double StdCref
        {
            get
            {
                // Same pattern as StdBias, using the contributor's relative reference uncertainty.
                if (!_dblStdCref.HasValue && BiasContributor!=null)
                    _dblStdCref = BiasContributor.SolveUCref();
                if (_dblStdCref.HasValue)
                    return _dblStdCref.Value;
                return 0;

            }
        }

        public override double RMSBias
        {
            get
            {
                // Same pattern, using the contributor's relative RMS bias.
                if (!_dblRMSBias.HasValue && BiasContributor!=null)
                    _dblRMSBias = BiasContributor.SolveRMSBias();
                if (_dblRMSBias.HasValue)
                    return _dblRMSBias.Value;
                return 0;
            }
        }

        #region Overrides of UncertaintySolverBase

        public override UncertaintySolverBase DeepClone()
        {
            return ObjectCopier.Clone(this);
        }

        #endregion

        #region Overrides of UncertaintySolverBase

        public override bool IsAbsolute
        {
            get { return false; }
        }

        #endregion
    }
}
