/*
 * Three shared ReproducibilityType instances with Values 0, 1 and 2: nothing selected, control
 * samples, and control plus replicate samples.
 */
namespace SolmeRenCalculator
{
	public static class ReproducibilityTypes
	{
		public static ReproducibilityType NotSelected = new ReproducibilityType() { Value = 0 };
		public static ReproducibilityType ControlSamples = new ReproducibilityType() { Value = 1 };
		public static ReproducibilityType ControlSamplesAndReplicateSamples = new ReproducibilityType() { Value = 2 };
	}
}
