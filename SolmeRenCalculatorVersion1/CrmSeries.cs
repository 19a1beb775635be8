/*
 * Crm collection whose SolveUBias, for exactly one Crm, also adds ResultSd / sqrt(ResultN), e.g.
 * RMS bias 2, ResultSd 1.2, ResultN 4 and UCref 0.5 give sqrt(4 + 0.36 + 0.25) ≈ 2.15; other
 * counts use the base rule.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [CollectionDataContract(
         Namespace = "http://fi-torbenex/crmseries"
     )]
    [KnownType(typeof(Crm))]
    public class CrmSeries : BiasContributor<Crm>
    {
        public override double SolveUBias()
        {
            if (this.Count == 1)
            {
                Crm crm = this[0];
                double RMSBias = this.SolveRMSBias();
                double UCref = SolveUCref();
                double UResult = crm.ResultSd / Math.Sqrt(crm.ResultN);
                return Math.Sqrt(RMSBias * RMSBias + UResult * UResult + UCref * UCref);
            }
            return base.SolveUBias();
        }
    }
}
