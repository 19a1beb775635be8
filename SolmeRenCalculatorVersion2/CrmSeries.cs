/*
 * Bindable, serializable list of Crm results used as a bias contributor, with Crm registered as a
 * known type.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    [CollectionDataContract(
         Namespace = "http://fi-torbenex/crmseries"
     )]
    [KnownType(typeof(Crm))]
    public class CrmSeries : BiasContributor<Crm>
    {
    }
}
