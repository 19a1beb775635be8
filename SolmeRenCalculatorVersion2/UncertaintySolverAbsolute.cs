using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Concentration level whose values are in measured units. It derives from the base, not from
    /// UncertaintySolver, so a type test for UncertaintySolver does not match it.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/uncertaintysolverabsolute")]
    [KnownType(typeof(UncertaintySolverBase))]
    [KnownType(typeof(CrmSeries))]
    [KnownType(typeof(InterlaboratoryComparisonSeries))]
    [KnownType(typeof(RecoveryTestSeries))]
    [KnownType(typeof(TestSeriesListResults))]
    [KnownType(typeof(TestSeriesList))]
    public class UncertaintySolverAbsolute : UncertaintySolverBase
    {
        public override bool IsAbsolute
        {
            get { return true; }
        }
    }
}
