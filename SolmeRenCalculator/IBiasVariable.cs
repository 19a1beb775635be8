/*
 * Contract for one bias input that yields relative and absolute bias and reference uncertainty.
 */
namespace SolmeRenCalculator
{
	public interface IBiasVariable
	{
		double SolveUCref();
		double SolveBias();
		double SolveAbsUCref();
		double SolveAbsBias();
	}
}
