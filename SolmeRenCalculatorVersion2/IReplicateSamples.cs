namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Replicate sample data of a level: a TestSeriesList or TestSeriesListResults.
    /// </summary>
    public interface IReplicateSamples
    {
    }
}
