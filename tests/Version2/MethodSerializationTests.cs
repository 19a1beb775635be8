/*
 * Builds a method with a relative CRM level and an absolute level biased by interlaboratory
 * comparisons, writes it with DataContractSerializer to a memory stream and reads it back. It then
 * checks that each level keeps its concrete type, kind, limits, bias data and control-sample data.
 */
using System.IO;
using System.Runtime.Serialization;
using SolmeRenCalculatorVersion2;
using Xunit;

namespace Tests.Version2
{
    public class MethodSerializationTests
    {
        [Fact]
        public void MethodReadBackKeepsLevelKindsSamplesAndBiasData()
        {
            var method = new Method { Name = "Pb" };

            var relative = new UncertaintySolver { BiasType = BiasTypes.Crm, LimitLow = 1, LimitHigh = 10 };
            var crm = new Crm(10, 0.2, 0, 0, 0, false);
            var series = new TestSeries("a", null);
            series.Add(new Test(1, 10.1));
            series.Add(new Test(2, 10.3));
            crm.TestSeriesList = new TestSeriesList();
            crm.TestSeriesList.Add(series);
            var crms = new CrmSeries();
            crms.Add(crm);
            relative.BiasContributor = crms;
            var controls = new TestSeriesList();
            // A control sample stored as summary figures only, with no individual tests.
            controls.Add(new TestSeriesResult { Avg = 5, Count = 2, Min = 4.9, Max = 5.1 });
            relative.ControlSamples = controls;
            method.ConcentrationLevels.Add(relative);

            var absolute = new UncertaintySolverAbsolute { ReproducibilityType = ReproducibilityTypes.ControlSamples };
            var comparisons = new InterlaboratoryComparisonSeries();
            comparisons.Add(new InterlaboratoryComparison(0.52, 0.5, 0.03, 20, true) { AssignedUC = 0.01 });
            absolute.BiasContributor = comparisons;
            absolute.ControlSamples = new TestSeriesListResults { AbsSd = 0.02 };
            method.ConcentrationLevels.Add(absolute);

            var serializer = new DataContractSerializer(typeof(Method));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, method);
            // Writing leaves the stream at its end, so it is rewound before reading.
            stream.Position = 0;
            var read = (Method)serializer.ReadObject(stream);

            // IsType requires the exact type, so an absolute level read back as a relative one, or
            // the other way round, fails here.
            var level = Assert.IsType<UncertaintySolver>(read.ConcentrationLevels[0]);
            Assert.Equal(BiasTypes.Crm, level.BiasType);
            Assert.Equal(10, level.LimitHigh);
            var readCrm = Assert.Single((CrmSeries)level.BiasContributor);
            Assert.False(readCrm.IsAbsolute);
            // 10.2 is the mean of the CRM's stored tests 10.1 and 10.3, which the CRM still gives
            // after it is read back.
            Assert.Equal(10.2, readCrm.ResultConc, 10);
            Assert.Equal(5.1, Assert.Single(((TestSeriesList)level.ControlSamples).TestSeriesArray).Max);

            var absLevel = Assert.IsType<UncertaintySolverAbsolute>(read.ConcentrationLevels[1]);
            // The level was not marked absolute explicitly; the flag comes from its type after
            // reading.
            Assert.True(absLevel.IsAbsolute);
            Assert.Equal(ReproducibilityTypes.ControlSamples, absLevel.ReproducibilityType);
            var comparison = Assert.Single((InterlaboratoryComparisonSeries)absLevel.BiasContributor);
            Assert.True(comparison.IsAbsolute);
            Assert.Equal(0.01, comparison.AssignedUC);
            Assert.Equal(0.02, ((TestSeriesListResults)absLevel.ControlSamples).AbsSd);
        }
    }
}
