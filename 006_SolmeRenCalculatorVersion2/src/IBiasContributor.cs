using System;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// A source of bias data held by a concentration level; raises BiasHasChanged when its data
    /// changes.
    /// </summary>
    public interface IBiasContributor
    {
        event EventHandler BiasHasChanged;
    }
}
