/*
 * A list of Analysis items with its own collection contract, either started empty or copied from
 * an existing list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{    
    [CollectionDataContract(Namespace = "http://fi-torbenex/analysislist")]
    public class AnalysisList : List<Analysis>
    {
        public AnalysisList(IList<Analysis> lst)
            : base(lst)
        { }

        public AnalysisList()
            : base()
        { }
    }
}
