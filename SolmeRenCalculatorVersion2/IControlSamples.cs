namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Control sample data of a level: a TestSeriesList or TestSeriesListResults.
    /// </summary>
    public interface IControlSamples
    {
    }
}
