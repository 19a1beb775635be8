/*
 * Bias type that carries an integer through its base class and is published under its own
 * data-contract namespace.
 */
using System.Runtime.Serialization;


namespace SolmeRenCalculatorVersion2
{
    [DataContract(
        Namespace = "http://torbenex"
    )]
    public class BiasType : UncertaintyComponentType
    {
        public BiasType(int value) : base(value)
        {
        }
    }
}
