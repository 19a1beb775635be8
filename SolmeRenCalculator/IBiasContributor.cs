/*
 * Contract for bias sources that give relative and absolute uncertainty figures, with an event
 * announcing that the bias changed.
 */
#region
using System;
#endregion

namespace SolmeRenCalculator
{
	public interface IBiasContributor
	{

		event EventHandler BiasHasChanged;

		double SolveUBias();
		double SolveUCref();
		double SolveRMSBias();

		double SolveAbsUBias();
		double SolveAbsUCref();
		double SolveAbsRMSBias();
	}
}
