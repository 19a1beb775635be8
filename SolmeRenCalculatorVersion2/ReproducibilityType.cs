/*
 * Integer-valued reproducibility choice that shares BiasType's data-contract namespace and offers
 * parameterless and integer constructors.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    [DataContract(
       Namespace = "http://torbenex"
   )]
    public class ReproducibilityType : UncertaintyComponentType
    {
        public ReproducibilityType()
        {
        }

        public ReproducibilityType(int value) : base(value)
        {
        }
    }
}
