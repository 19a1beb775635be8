/*
 * Defines BiasType as an integer-valued uncertainty component type. BiasTypes exposes four shared
 * instances, with NotSelected holding 0.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://torbenex")]
    public class BiasType : UncertaintyComponentType
    {
        public BiasType(int value) :
            base(value)
        {
        }
    }

    public static class BiasTypes
    {
        public static BiasType NotSelected = new BiasType(0);
        public static BiasType Crm = new BiasType(1);
        public static BiasType InterLabComparison = new BiasType(2);
        public static BiasType RecoveryTest = new BiasType(3);
    }
}
