/*
 * Fills a level's sample managers from space-separated text rows, renders the Nordtest report to
 * HTML in the short or the full version, and checks the report's steps, figures, units and header.
 */
using System.Globalization;
using SolmeRenCalculator;
using SolmeRenReports.NordtestReport;
using Xunit;

namespace Tests.Reports
{
    public class NordtestReportTests
    {
        // Each row is one sample; its replicates are separated by spaces.
        static void Fill(SampleManager manager, params string[] rows)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                string[] values = rows[i].Split(' ');
                for (int j = 0; j < values.Length; j++)
                    manager.Calculator.TestSeriesDictionary.Row(i).Replicate(j).Text = values[j];
            }
        }

        static string Render(UncertaintySolverBase us, bool shortVersion)
        {
            var report = new NordtestReport(null, us, CultureInfo.CurrentUICulture, 2, 2, false, 2, "img/", "Test lab");
            report.IsShortVersion = shortVersion;
            // Only the full version gets a signature, and only the full version is expected to
            // show the laboratory name.
            if (!shortVersion)
                report.AddSignature("A. Analyst", "Espoo");
            return report.RenderHtml();
        }

        [Fact]
        public void RelativeLevelWithControlSamplesAndCrmsGivesSixStepsWithItsValues()
        {
            var us = new UncertaintySolver { ReproducibilityType = ReproducibilityTypes.ControlSamples, BiasType = BiasTypes.Crm };
            Fill(us.ControlSampleManager, "9", "10", "11");
            us.BiasContributor = new CrmSeries { new Crm(100, 1.5, 102, 2, 4, false), new Crm(50, 2.5, 49, 1, 4, false) };

            string html = Render(us, true);

            int last = -1;
            // IndexOf returns -1 for a missing heading, and last starts at -1, so the check fails
            // when a step is missing or appears out of order.
            for (int step = 1; step <= 6; step++)
            {
                int at = html.IndexOf("<h2>" + step + "</h2>");
                Assert.True(at > last, "step " + step);
                last = at;
            }
            Assert.Contains("Quantify within-laboratory reproducibility", html);
            // Control samples 9, 10 and 11 have mean 10 and SD 1, a relative 10 %.
            Assert.Contains("eqn28_1.png' alt='' />: 10.00 %", html);
            Assert.Contains("eqn3_1.png' alt='' />: 2.83 %", html);
            // 10.39 is sqrt(10² + 2.83²) = sqrt 108, and 20.78 below is twice that.
            Assert.Contains("eqn33_1.png' alt='' />= 10.39 %", html);
            Assert.Contains("eqn34_1.png' alt='' />= 20.78 %", html);
            Assert.DoesNotContain("Test lab", html);
            // The level's AdditionalInformation is null: its row writes nothing.
            Assert.DoesNotContain("<td>\r\n                \r\n", html);
        }

        [Fact]
        public void AbsoluteLevelWithReplicatesAndNineCrmsShowsUnitsAndPagesTheTable()
        {
            var us = new UncertaintySolverAbsolute { ReproducibilityType = ReproducibilityTypes.ControlSamplesAndReplicateSamples, BiasType = BiasTypes.Crm };
            Fill(us.ControlSampleManager, "7", "10", "13");
            Fill(us.RoutineSampleManager, "6 10 14", "16 20 24");
            var crms = new CrmSeries();
            for (int i = 0; i < 9; i++)
                crms.Add(new Crm(100, 1.5, 102, 2, 4, true));
            us.BiasContributor = crms;
            us.Unit = "mg/l";

            string html = Render(us, false);

            // Control samples 7, 10, 13 have SD 3, and both routine triplets have SD 4; sqrt(9 +
            // 16) = 5 mg/l.
            Assert.Contains("eqn39_1.png' alt='' />: 5.00 mg/l", html);
            Assert.Contains("bias_abs.png", html);
            Assert.Contains("<th>9</th>", html);
            Assert.Contains("eqn3_1.png' alt='' />: 2.50 mg/l", html);
            // Twice sqrt(5² + 2.5²) = 2 × 5.59 = 11.18 mg/l.
            Assert.Contains("eqn34_1.png' alt='' />= 11.18 mg/l", html);
            Assert.Contains("Test lab", html);
            Assert.Contains("A. Analyst", html);
        }
    }
}
