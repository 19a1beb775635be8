using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarnoRa;
using GarnoRa.Resources;
using SolmeRenCalculator;
using Xunit;

namespace Tests.FrontEnd
{
    /// <summary>
    /// File > Import version-1 / version-2 file, behind the file dialog, with the fixtures of
    /// tests/Imports (written by DataContractSerializer from Version1 and Version2 objects; both
    /// method files hold the same three relative levels, the version-2 one also an absolute level with replicate summary results).
    /// </summary>
    public class ImportTests
    {
        static string Fixture(string name, [CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "Imports", name);
        }

        static Method Import(MainWindow window, string name)
        {
            if (name.EndsWith("1")) window.ImportMUkit1File(Fixture(name));
            else window.ImportMUkit2File(Fixture(name));
            return window.Controls.OfType<MethodPage>().Single().Method;
        }

        [Theory]
        [InlineData("method.unc1")]
        [InlineData("method.unc2")]
        public void FileOpensAsUnsavedCalculationWithEveryLevel(string file)
        {
            using (var window = new MainWindow())
            {
                window.Show();
                var method = Import(window, file);
                var page = window.Controls.OfType<MethodPage>().Single();

                Assert.Equal("", typeof(MainWindow).GetField("_strCurrentlyOpenedFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window));
                Assert.Equal(new[] { "Lead", "Pb", "water", "ICP-MS", "ug/l" }, new[] { method.Name, method.Analyte, method.Matrix, method.AnalysisMethod, method.Unit });
                var levels = method.ConcentrationLevels;
                Assert.Equal(file.EndsWith("1") ? 3 : 4, levels.Count);
                Assert.Equal(levels.Count, ((DataGridView)page.Controls.Find("dataGridView1", true).Single()).Rows.Count);

                // test-series lists: controls, replicates, a CRM's series
                Assert.Equal(new double?[] { 1, 10 }, new[] { levels[0].LimitLow, levels[0].LimitHigh });
                Assert.Equal(BiasTypes.Crm, levels[0].BiasType);
                Assert.Equal(ReproducibilityTypes.ControlSamplesAndReplicateSamples, levels[0].ReproducibilityType);
                Assert.Equal(3, levels[0].ControlSampleManager.Calculator.ValidRows().Count);
                Assert.Equal(2, levels[0].RoutineSampleManager.Calculator.ValidRows().Count);
                var crm = Assert.Single((CrmSeries)levels[0].BiasContributor);
                Assert.Equal(10, crm.CertifiedConc);
                Assert.Equal(2, crm.TestSeriesDictionary.ValidRows.Count);
                Assert.Equal(10.3, crm.ResultConc, 10);

                // summary results of control samples, interlaboratory comparisons (types inferred in the version-1 file)
                Assert.Equal(new double?[] { 10, 100 }, new[] { levels[1].LimitLow, levels[1].LimitHigh });
                Assert.Equal(BiasTypes.InterLabComparison, levels[1].BiasType);
                Assert.Equal(ReproducibilityTypes.ControlSamples, levels[1].ReproducibilityType);
                Assert.Equal(new double?[] { 3, 55 }, new[] { levels[1].ControlSampleManager.Sd, levels[1].ControlSampleManager.AvgMax });
                var comparisons = (InterlaboratoryComparisonSeries)levels[1].BiasContributor;
                Assert.Equal(new[] { 52.0, 47.0 }, comparisons.Select(c => c.MeasuredConc));
                Assert.True(comparisons[1].IsMedianOrRobustMean);

                // series results of control samples, summary results of replicates, recovery tests
                Assert.Equal(BiasTypes.RecoveryTest, levels[2].BiasType);
                Assert.Equal(3, levels[2].ControlSampleManager.Calculator.ValidRows().Count);
                Assert.Equal(new int?[] { 2, 10 }, new[] { levels[2].RoutineSampleManager.ReplicateCount, levels[2].RoutineSampleManager.RowCount });
                var recovery = (RecoveryTestSeries)levels[2].BiasContributor;
                Assert.Equal(new[] { 98.0, 103, 101 }, recovery.RecoveryTests.Select(t => t.Recovery));
                Assert.Equal(new double?[] { 0.5, 1 }, new[] { recovery.UVol, recovery.UConc });

                if (levels.Count == 4)
                {
                    Assert.IsType<UncertaintySolverAbsolute>(levels[3]);
                    Assert.Equal(0.02, levels[3].ControlSampleManager.AbsSd);
                    // absolute replicate summary results: u(Rw) = sqrt(0.02² + 0.015²) = 0.025
                    Assert.Equal(0.025, levels[3].StdReproducibility, 10);
                    Assert.True(Assert.Single((CrmSeries)levels[3].BiasContributor).IsAbsolute);
                }
            }
        }

        [Theory]
        [InlineData("method.unc1")]
        [InlineData("method.unc2")]
        public void ImportedLevelsGiveTheOldModelsUncertainty(string file)
        {
            SolmeRenCalculatorVersion1.Method old;
            using (var stream = File.OpenRead(Fixture("method.unc1")))
                old = (SolmeRenCalculatorVersion1.Method)new DataContractSerializer(typeof(SolmeRenCalculatorVersion1.Method)).ReadObject(stream);

            using (var window = new MainWindow())
            {
                var levels = Import(window, file).ConcentrationLevels;
                for (int i = 0; i < 3; i++)
                {
                    var was = old.ConcentrationLevels[i];
                    Assert.Equal(was.StdBias, levels[i].StdBias, 4);
                    // Level 0's replicates are a test-series list: the current model pools their
                    // SD where the old one took it from the average range, so only the control
                    // samples' part of the reproducibility is the same there.
                    if (i == 0)
                    {
                        Assert.Equal(was.ControlSamples.Sd.Value, levels[i].ControlSampleManager.Sd.Value, 4);
                        continue;
                    }
                    Assert.Equal(was.StdReproducibility, levels[i].StdReproducibility, 4);
                    Assert.Equal(was.ExpandedUncertainty, levels[i].ExpandedUncertainty, 4);
                }
            }
        }

        [Theory]
        [InlineData("rejected.unc1")] // a level with no bias type and no bias data
        [InlineData("rejected.unc2")] // a CRM with an empty test-series list
        public void RejectedFileShowsTheErrorAndKeepsTheOpenCalculation(string file)
        {
            using (var window = new MainWindow())
            {
                window.Show();
                var method = Import(window, "method.unc1");
                var page = window.Controls.OfType<MethodPage>().Single();
                string caption = null;

                Dialogs.Answer(DialogResult.OK, box => caption = box.Text);
                Import(window, file);

                Assert.Equal(MessageResource.HeadingError, caption);
                Assert.Same(page, window.Controls.OfType<MethodPage>().Single());
                Assert.Same(method, page.Method);
                Assert.Equal(3, method.ConcentrationLevels.Count);
            }
        }
    }
}
