/*
 * Shared ReproducibilityType instances numbered 0 to 2, each created with the parameterless
 * constructor and given its number through the settable Value in an object initializer.
 */
namespace SolmeRenCalculatorVersion1
{
    public static class ReproducibilityTypes
    {

        public static ReproducibilityType NotSelected = new ReproducibilityType()
        {
            Value = 0
        };

        public static ReproducibilityType ControlSamples = new ReproducibilityType()
        {
            Value = 1
        };

        public static ReproducibilityType ControlSamplesAndReplicateSamples = new ReproducibilityType()
        {
            Value = 2
        };
    }
}
