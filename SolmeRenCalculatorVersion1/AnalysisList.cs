/*
 * List of Analysis items serialized as a collection data contract; one constructor copies the
 * items of an existing list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [CollectionDataContract(
         Namespace = "http://fi-torbenex/analysislist"
     )]
    public class AnalysisList : List<Analysis>
    {
        public AnalysisList(IList<Analysis> lst)
            : base(lst)
        { }
        public AnalysisList()
        { }
    }
}
