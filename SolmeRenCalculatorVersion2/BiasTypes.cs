/*
 * Shared BiasType instances, one per bias choice, with integer values 0 through 3; NotSelected
 * holds 0.
 */
namespace SolmeRenCalculatorVersion2
{
    public static class BiasTypes
    {
        
        public static BiasType NotSelected = new BiasType(0);
        public static BiasType Crm = new BiasType(1);
        public static BiasType InterLabComparison = new BiasType(2);
        public static BiasType RecoveryTest = new BiasType(3);
    }
}
