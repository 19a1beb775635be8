/*
 * Tests the report window and the settings window by driving their controls by name and reading
 * back the shown HTML, the stored settings and the thread's UI culture. The settings tests run
 * through WithSettingsWindow, which snapshots every stored setting and the UI culture before the
 * window opens and writes them back and saves afterwards, so a test's changes do not outlive it.
 */
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarnoRa;
using GarnoRa.Components;
using GarnoRa.Properties;
using GarnoRa.ReportHtml;
using SolmeRenCalculator;
using Xunit;
using static Tests.FrontEnd.ConcentrationLevelWindowTests;

namespace Tests.FrontEnd
{
    public class SettingsAndReportWindowTests
    {
        [Fact]
        public void ReportWindowShowsTheReportOfEveryLevel()
        {
            var method = new Method { Unit = "mg/l" };
            // u(Rw) 3 and u(bias) 4 give U = 10; u(Rw) 5 and u(bias) 12 give U = 26.
            foreach (var u in new[] { new[] { 3.0, 4.0 }, new[] { 5.0, 12.0 } })
            {
                var level = new UncertaintySolver { ReproducibilityType = ReproducibilityTypes.ControlSamples, BiasType = BiasTypes.Crm };
                level.ControlSampleManager.Sd = u[0];
                level.BiasContributor = new CrmSeries { new Crm(50, u[1], 50, 0, 1, false) };
                method.ConcentrationLevels.Add(level);
            }

            // The report is checked through the HTML text its browser control holds, so both
            // levels' expanded uncertainties must appear in one document.
            var html = Find<TorbenexWebBrowser>(new ReportWindow(method), "torbenexWebBrowser1").DocumentText;

            Assert.Contains("10.00", html);
            Assert.Contains("26.00", html);
        }

        /// <summary>
        /// Runs the settings window and restores the stored settings afterwards, every one of them
        /// read first so that the last save writes them all back.
        /// </summary>
        static void WithSettingsWindow(System.Action<SettingsWindow> act)
        {
            var s = Settings.Default;
            // Each value is read through the indexer here, so every setting is loaded now and the
            // final Save has a value to write back for each of them.
            var old = new SettingsPropertyValueCollection();
            foreach (SettingsProperty p in s.Properties)
                old.Add(new SettingsPropertyValue(p) { PropertyValue = s[p.Name] });
            // Kept because the language test changes the thread's UI culture, which the settings
            // restore alone would not undo.
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var sw = new SettingsWindow())
                {
                    sw.Show();
                    act(sw);
                }
            }
            finally
            {
                // Restored in finally so that a failed assertion inside act still leaves the
                // culture and the saved settings as they were.
                Thread.CurrentThread.CurrentUICulture = culture;
                foreach (SettingsPropertyValue v in old)
                    s[v.Name] = v.PropertyValue;
                s.Save();
            }
        }

        [Fact]
        public void OkSavesTheChangedSettings()
        {
            WithSettingsWindow(sw =>
            {
                Find<TextBox>(sw, "txtCompanyName").Text = "Test laboratory";
                // The blank line and the spaces around the second unit test that the list is split
                // by line, trimmed and stripped of empty entries.
                Find<TextBox>(sw, "txtUnits").Text = "mg/l\r\n\r\n µg/kg ";
                Find<Button>(sw, "btnOk").PerformClick();

                // Reload drops the in-memory values and reads the stored ones back, so the
                // assertions check what OK actually saved.
                Settings.Default.Reload();
                Assert.Equal("Test laboratory", Settings.Default.CompanyName);
                Assert.Equal(new[] { "mg/l", "µg/kg" }, Settings.Default.Units.Cast<string>());
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LanguageChangeSetsTheCultureSavesItAndTells(bool allowed)
        {
            WithSettingsWindow(sw =>
            {
                bool raised = false;
                // Both are captured before the change so the disallowed case can prove they stayed
                // the same.
                string language = Settings.Default.Language, culture = Thread.CurrentThread.CurrentUICulture.Name;
                sw.LanguageChanged += (o, e) => raised = true;
                sw.AllowLanguageChange = allowed;
                // Index 1 is the entry that the assertions expect to become "fi".
                Find<ComboBox>(sw, "drpLanguage").SelectedIndex = 1;
                Find<Button>(sw, "btnOk").PerformClick();

                Assert.Equal(allowed, raised);
                Assert.Equal(allowed ? "fi" : language, Settings.Default.Language);
                Assert.Equal(allowed ? "fi" : culture, Thread.CurrentThread.CurrentUICulture.Name);
            });
        }
    }
}
