using System.ComponentModel;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Base for bias sources.
    /// </summary>
    public class BiasContributor<T> :
       BindingList<T>, IBiasContributor
    {
    }
}
