/*
 * Bindable list of interlaboratory comparison results used as a bias source, serialized as a
 * data-contract collection.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    [CollectionDataContractAttribute(
         Namespace = "http://fi-torbenex/interlaboratorycomparisonseries"
     )]
    public class InterlaboratoryComparisonSeries : BiasContributor<InterlaboratoryComparison>
    { }
}
