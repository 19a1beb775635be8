namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// A source of bias data held by a concentration level.
    /// </summary>
    public interface IBiasContributor
    {
    }
}
