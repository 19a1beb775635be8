/*
 * Implements the uncertainty of bias for a list of Crm entries. With exactly one CRM, it builds
 * the result itself; for any other count it uses the BiasContributor base. There is a relative
 * form and an absolute form, and each reads the matching SD property of the Crm.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	[CollectionDataContract(Namespace="http://fi-torbenex/crmseries"), KnownType(typeof(Crm))]
	public class CrmSeries: BiasContributor<Crm>
	{
		/// <summary>
		/// The RMS bias, u(Cref) and the standard error of the mean are added in quadrature. For
		/// example, ResultSd 2 with ResultN 4 gives a uResult of 1. Crm.ResultSd throws for an
		/// absolute Crm, so this relative path needs a Crm that is not absolute.
		/// </summary>
		public override Double SolveUBias()
		{
			if (Count == 1)
			{
				Crm crm = this[0];
				double rmsBias = SolveRMSBias();
				double ucref = SolveUCref();
				double uResult = crm.ResultSd / Math.Sqrt(crm.ResultN);
				return Math.Sqrt((rmsBias * rmsBias) + uResult * uResult + ucref * ucref);
			}
			else
			{
				return base.SolveUBias();
			}
		}

		/// <summary>
		/// This mirrors SolveUBias, but uses ResultAbsSd, which throws unless the Crm is absolute.
		/// </summary>
		public override Double SolveAbsUBias()
		{
			if (Count == 1)
			{
				Crm crm = this[0];
				Double rmsBias = SolveAbsRMSBias();
				Double ucref = SolveAbsUCref();
				Double uResult = crm.ResultAbsSd / Math.Sqrt(crm.ResultN);
				return Math.Sqrt((rmsBias * rmsBias) + uResult * uResult + ucref * ucref);
			}
			else
				return base.SolveAbsUBias();
		}
	}
}
