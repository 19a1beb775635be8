using System;
using System.Collections.Generic;
using SolmeRenCalculator;
using Xunit;

namespace Tests.Calculator
{
    public class BiasTests
    {
        [Fact]
        public void InterlaboratoryComparisonsGiveTheBias()
        {
            var level = new UncertaintySolver();
            level.ControlSampleManager.Sd = 12;   // typed on the control-sample page
            var comparisons = new InterlaboratoryComparisonSeries();
            level.BiasContributor = comparisons;
            Assert.Equal(0, level.StdBias);       // a value read before the comparisons is not kept
            // 103 against 100: +3 %, u(Cref) = 20 % / sqrt(25) = 4.
            comparisons.Add(new InterlaboratoryComparison(103, 100, 20, 25));
            // 48.5 against 50: -3 %; a median consensus widens s to 16 × 1.25 = 20, u(Cref) = 4.
            comparisons.Add(new InterlaboratoryComparison(48.5, 50, 16, 25) { IsMedianOrRobustMean = true });
            // RMS bias 3, mean u(Cref) 4: u(bias) = 5; U = 2 sqrt(12² + 5²) = 26.
            Assert.Equal(5, level.StdBias, 9);
            Assert.Equal(26, level.ExpandedUncertainty, 9);
        }

        [Fact]
        public void RecoveryTestsGiveTheBias()
        {
            var level = new UncertaintySolver();
            level.ControlSampleManager.Sd = 6;
            var recoveries = new RecoveryTestSeries();
            level.BiasContributor = recoveries;
            recoveries.UVol = 0.9;    // u(Cref) = sqrt(0.9² + 1.2²) = 1.5
            recoveries.UConc = 1.2;
            // Recoveries 96 102 99 101 99 101 %: biases 4 -2 1 -1 1 -1, mean square 24 / 6, RMS 2.
            foreach (var r in new double[] { 96, 102, 99, 101, 99, 101 })
                recoveries.RecoveryTests.Add(new RecoveryTest(r));
            Assert.Equal(2.5, level.StdBias, 9);              // sqrt(2² + 1.5²)
            Assert.Equal(13, level.ExpandedUncertainty, 9);   // 2 sqrt(6² + 2.5²)
        }

        public static IEnumerable<object[]> SingleEntries()
        {
            yield return new object[] { new InterlaboratoryComparisonSeries { new InterlaboratoryComparison(103, 100, 20, 25) }, 0.0 };
            var recoveries = new RecoveryTestSeries(0.9, 1.2);
            recoveries.RecoveryTests.Add(new RecoveryTest(96));
            yield return new object[] { recoveries, 0.0 };
            // One CRM adds its own s/√n: bias +2 %, s 6 % over 9 results gives 2, u(Cref) 1 %:
            // sqrt(4 + 4 + 1) = 3.
            yield return new object[] { new CrmSeries { new Crm(100, 1, 102, 6, 9, false) }, 3.0 };
        }

        [Theory, MemberData(nameof(SingleEntries))]
        public void OneEntryAloneGivesNoBiasUncertaintyUnlessItIsACrm(IBiasContributor bias, double expected)
        {
            Assert.Equal(expected, bias.SolveUBias(), 9);
        }

        [Fact]
        public void ReportedUncertaintyOfTheAssignedValueReplacesSdOverRootN()
        {
            // s 20 % over 25 labs would give 4; the reported 1.5 % is taken instead.
            var comparison = new InterlaboratoryComparison(103, 100, 20, 25) { AssignedUC = 1.5 };
            Assert.Equal(1.5, comparison.SolveUCref());
        }

        [Fact]
        public void AbsoluteCopyOfAPercentageBiasIsRefused()
        {
            // Bias given as 3 %: there are no concentrations to give an absolute bias from.
            var copy = new InterlaboratoryComparison(4, 3, 25) { ConsensusValue = 50 }.GetAbsoluteCopy();
            Assert.Throws<ApplicationException>(() => copy.SolveAbsBias());
        }

        [Fact]
        public void RecoveryTestsWithoutBothUncertaintiesAreRefused()
        {
            var recoveries = new RecoveryTestSeries { UVol = 0.9 };
            recoveries.RecoveryTests.Add(new RecoveryTest(96));
            recoveries.RecoveryTests.Add(new RecoveryTest(102));
            Assert.Throws<ApplicationException>(() => recoveries.SolveUBias());
        }
    }
}
