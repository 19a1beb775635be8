/*
 * Named analysis with a description, serialized as a data contract with Name before Description;
 * the parameterless constructor starts both as empty strings rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(
         Namespace = "http://fi-torbenex/analysis"
     )]
    public class Analysis
    {
        public Analysis()
            : this("", "")
        { }

        public Analysis(String name, String description)
        {
            this.Name = name;
            this.Description = description;
        }
        [DataMember(Order = 1)]
        public String Name { get; set; }
        [DataMember(Order = 2)]
        public String Description { get; set; }
    }
}
