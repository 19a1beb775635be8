/*
 * Holds a named analysis and its description as a data contract. Name is serialized before
 * Description, and the parameterless constructor sets both to empty strings.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/analysis")]
    public class Analysis
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public string Description { get; set; }        

        public Analysis() :
            this("","")
        {
        }

        public Analysis(string name, string description)
        {
            Name = name;
            Description = description;
        }
    }
}
