/*
 * Concrete level that reports IsAbsolute as false. Its known types name the series and sample
 * classes that the base's interface-typed members may hold, so the serializer can resolve them.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Relative concentration level.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/uncertaintysolver")]
    [KnownType(typeof(UncertaintySolverBase))]
    [KnownType(typeof(CrmSeries))]
    [KnownType(typeof(InterlaboratoryComparisonSeries))]
    [KnownType(typeof(RecoveryTestSeries))]
    [KnownType(typeof(TestSeriesListResults))]
    [KnownType(typeof(TestSeriesList))]
    public class UncertaintySolver : UncertaintySolverBase
    {
        public override bool IsAbsolute
        {
            get { return false; }
        }
    }
}
