using System;
using System.Collections.Generic;
using SolmeRenCalculator;
using Xunit;

namespace Tests.Calculator
{
    public class LevelTests
    {
        /// <summary>
        /// A relative level as the wizard builds it: control and replicate worksheets, two CRMs typed
        /// in. Control rows 97, 100, 103: mean 100, s = 3, i.e. 3 %. Replicate rows 48 50 52 and
        /// 96 100 104: s = 2 and 4, both 4 %, pooled sqrt((2*16 + 2*16) / (6 - 2)) = 4 %.
        /// CRMs: 102 against 100 (bias +2 %, u(Cref) 1 %), 49 against 50 (-2 %, u(Cref) 2 %).
        /// </summary>
        internal static UncertaintySolver CrmLevel()
        {
            var level = new UncertaintySolver { Unit = "mg/l" };
            level.ControlSampleManager.Calculator.TestSeriesDictionary = Sheet.Rows("97", "100", "103");
            level.RoutineSampleManager.Calculator.TestSeriesDictionary = Sheet.Rows("48 50 52", "96 100 104");
            var crms = new CrmSeries();
            level.BiasContributor = crms;
            crms.Add(new Crm(100, 1, 102, 1.5, 5, false));
            crms.Add(new Crm(50, 2, 49, 1.0, 5, false));
            return level;
        }

        [Fact]
        public void RelativeLevelFromControlAndReplicateSamplesWithCrms()
        {
            var level = CrmLevel();
            // u(Rw) = sqrt(3² + 4²) = 5 %
            Assert.Equal(5, level.StdReproducibility, 9);
            // RMS bias sqrt((2² + 2²) / 2) = 2, mean u(Cref) 1.5: u(bias) = sqrt(4 + 2.25) = 2.5
            Assert.Equal(2.5, level.StdBias, 9);
            // U = 2 sqrt(25 + 6.25) = sqrt(125)
            Assert.Equal(11.18034, level.ExpandedUncertainty, 5);
        }

        [Fact]
        public void AbsoluteLevelFromWorksheetsWithACrmWorksheet()
        {
            var level = new UncertaintySolverAbsolute { Unit = "mg/l" };
            // Control rows 96, 100, 104: s = sqrt(32 / 2) = 4 mg/l.
            level.ControlSampleManager.Calculator.TestSeriesDictionary = Sheet.Rows("96", "100", "104");
            // Replicates 47 50 53 and 97 100 103: s = 3 in both, pooled 3 mg/l.
            level.RoutineSampleManager.Calculator.TestSeriesDictionary = Sheet.Rows("47 50 53", "97 100 103");
            // One CRM, certified 100 with u(Cref) 2 mg/l, from its worksheet 99, 103, 103, 103:
            // mean 102 (bias 2), s = sqrt(12 / 3) = 2 over n = 4, so s/√n = 1.
            var crms = new CrmSeries();
            level.BiasContributor = crms;
            crms.Add(new Crm(100, 2, Sheet.Rows("99", "103", "103", "103"), true));

            Assert.Equal(5, level.StdReproducibility, 9);          // sqrt(4² + 3²)
            Assert.Equal(3, level.StdBias, 9);                     // sqrt(2² + 1² + 2²)
            Assert.Equal(11.66190, level.ExpandedUncertainty, 5);  // 2 sqrt(25 + 9)
        }

        [Fact]
        public void CrmWorksheetReplacedGivesTheNewResults()
        {
            var crm = new Crm(100, 2, Sheet.Rows("99", "103"), true);
            Assert.Equal(101, crm.ResultConc, 9);
            crm.TestSeriesDictionary = Sheet.Rows("104", "106", "108");
            Assert.Equal(new double[] { 106, 2, 3 }, new[] { crm.ResultConc, crm.ResultAbsSd, crm.ResultN });
        }

        public static IEnumerable<object[]> BiasOfTheOtherKind()
        {
            var recoveries = new RecoveryTestSeries(1, 1);
            recoveries.RecoveryTests.Add(new RecoveryTest(98));
            recoveries.RecoveryTests.Add(new RecoveryTest(102));
            yield return new object[] { new UncertaintySolverAbsolute { BiasContributor = recoveries }, typeof(NotImplementedException) };
            var absoluteComparisons = new InterlaboratoryComparisonSeries
            {
                new InterlaboratoryComparison(103, 100, 5, 25, true), new InterlaboratoryComparison(97, 100, 5, 25, true)
            };
            yield return new object[] { new UncertaintySolver { BiasContributor = absoluteComparisons }, typeof(ApplicationException) };
            var relativeCrm = new CrmSeries { new Crm(100, 1, 102, 1.5, 5, false) };
            yield return new object[] { new UncertaintySolverAbsolute { BiasContributor = relativeCrm }, typeof(ApplicationException) };
        }

        [Theory, MemberData(nameof(BiasOfTheOtherKind))]
        public void BiasDataOfTheOtherKindIsRefused(UncertaintySolverBase level, Type error)
        {
            Assert.Throws(error, () => level.StdBias);
        }
    }
}
