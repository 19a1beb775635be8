/*
 * Tests that a Method survives a DataContractSerializer round trip. The Method holds one relative
 * and one absolute concentration level, and the read copy must keep each level's type, limits,
 * bias and reproducibility choices and worksheet rows. Results recomputed from the read copy must
 * match the figures worked out by hand. Further tests check that a series and summary rows cloned
 * with ObjectCopier stay usable.
 */
using System.IO;
using System.Runtime.Serialization;
using SolmeRenCalculator;
using Xunit;

namespace Tests.Calculator
{
    public class MethodFileTests
    {
        [Fact]
        public void MethodWrittenAndReadBackKeepsLevelsAndResults()
        {
            var relative = LevelTests.CrmLevel();   // U = sqrt(125), see LevelTests
            relative.LimitLow = 1;
            relative.LimitHigh = 10;
            relative.IsReady = true;
            relative.BiasType = BiasTypes.Crm;
            relative.ReproducibilityType = ReproducibilityTypes.ControlSamplesAndReplicateSamples;
            // Absolute level: typed control s 4 mg/l; comparisons 103 and 97 against 100 (RMS bias
            // 3), s 20 mg/l over 25 labs (u(Cref) 4): u(bias) 5, U = 2 sqrt(16 + 25) = 2 sqrt(41).
            var absolute = new UncertaintySolverAbsolute { BiasType = BiasTypes.InterLabComparison };
            // The control sample standard deviation, typed in absolute units rather than as a
            // percentage.
            absolute.ControlSampleManager.AbsSd = 4;
            absolute.BiasContributor = new InterlaboratoryComparisonSeries
            {
                new InterlaboratoryComparison(103, 100, 20, 25, true), new InterlaboratoryComparison(97, 100, 20, 25, true)
            };
            var method = new Method { Name = "Pb in water" };
            method.ConcentrationLevels.Add(relative);
            method.ConcentrationLevels.Add(absolute);
            method.Unit = "µg/l";

            var serializer = new DataContractSerializer(typeof(Method));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, method);
            // Rewinds the stream, so that ReadObject starts at the written data and not at its
            // end.
            stream.Position = 0;
            var read = (Method)serializer.ReadObject(stream);

            Assert.Equal("Pb in water", read.Name);
            Assert.Equal(2, read.ConcentrationLevels.Count);
            var rel = Assert.IsType<UncertaintySolver>(read.ConcentrationLevels[0]);
            var abs = Assert.IsType<UncertaintySolverAbsolute>(read.ConcentrationLevels[1]);
            // Only the relative level was marked ready, so the absolute level must read back as
            // not ready.
            Assert.Equal(new[] { true, false }, new[] { rel.IsReady, abs.IsReady });
            Assert.Equal(new double?[] { 1, 10 }, new[] { rel.LimitLow, rel.LimitHigh });
            Assert.Equal(BiasTypes.Crm, rel.BiasType);
            Assert.Equal(ReproducibilityTypes.ControlSamplesAndReplicateSamples, rel.ReproducibilityType);
            Assert.Equal(BiasTypes.InterLabComparison, abs.BiasType);
            Assert.Equal("µg/l", abs.Unit);
            Assert.Equal(2, rel.RoutineSampleManager.Calculator.TestSeriesDictionary.ValidRows.Count);
            // Recomputed from what was read, as the report does.
            rel.ReproducibilityChanged();
            abs.ReproducibilityChanged();
            // sqrt(125) = 11.18034, checked to five decimals.
            Assert.Equal(11.18034, rel.ExpandedUncertainty, 5);
            // 2 sqrt(41) = 2 × 6.403124 = 12.80625.
            Assert.Equal(12.80625, abs.ExpandedUncertainty, 5);
        }

        [Fact]
        public void SeriesReadBackTakesMoreTests()
        {
            // The series is built with no tests and then cloned; the read copy must still accept a
            // new test, giving a count of 1.
            var series = ObjectCopier.Clone(new TestSeries("a", null));
            series.Add(new Test(10));
            Assert.Equal(1, series.Count);
        }

        [Fact]
        public void SummaryRowsAreWrittenAndReadBack()
        {
            var row = new TestSeriesDictionaryRow();
            // Of the values set, only 50 is checked after cloning, as the row's Avg.
            row.SetValues("a", 3, 50, 48, 52, 4, null);
            var tsd = new TestSeriesDictionary();
            tsd.Add(0, row);
            var read = ObjectCopier.Clone(tsd);
            // Assert.Single also requires that exactly one row came back.
            Assert.Equal(50, Assert.Single(read.Rows).Value.Avg);
        }
    }
}
