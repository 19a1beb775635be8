/*
 * Tests ProfManager, which keeps a library of interlaboratory comparisons on disk, and the window
 * that brings comparisons from that library into a concentration level, using the sample .prof
 * file from the program's examples. The constructor deletes the library file, so every test starts
 * from an empty library; Dispose writes back the bytes that were there before, or deletes the file
 * if none were. Persistence is checked by opening a second ProfManager, which reads the library
 * back from disk. Dispose also disposes every form still open, so a window left open by one test
 * does not affect the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using GarnoRa;
using GarnoRa.Resources;
using SolmeRenCalculator;
using Xunit;

namespace Tests.FrontEnd
{
    /// <summary>
    /// The comparison library (File > Import comparisons) and "bring from PROF" of the
    /// interlaboratory-comparison page, with the README's sample file. The library file is put
    /// back as it was after each test.
    /// </summary>
    public class ProfTests : IDisposable
    {
        /// <summary>
        /// ProfManager reads and writes its comparisons at this path: the tests below read the file
        /// after importing.
        /// </summary>
        static readonly string Library = Path.Combine(Application.UserAppDataPath, "proftests.xml");
        /// <summary>
        /// Field initialisers run before the constructor body, so the existing library is captured
        /// before the constructor deletes it; null means there was no file.
        /// </summary>
        readonly byte[] _saved = File.Exists(Library) ? File.ReadAllBytes(Library) : null;

        public ProfTests()
        {
            File.Delete(Library);
        }

        public void Dispose()
        {
            // The list is copied first, because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            if (_saved != null) File.WriteAllBytes(Library, _saved);
            else File.Delete(Library);
        }

        /// <summary>
        /// CallerFilePath gives this source file's path at compile time, so the sample is found
        /// relative to the source tree, two folders up.
        /// </summary>
        static string Sample([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "..", "GarnoRa", "Examples", "comparisons.prof");
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Single requires exactly one control with the name, which is stricter than First in
            // MainWindowTests.Find.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Sample names in grid order, read from the ObjectView that each row is bound to.
        /// </summary>
        static string[] Rows(Control form)
        {
            return Find<DataGridView>(form, "dgTests").Rows.Cast<DataGridViewRow>()
                .Select(r => ((ObjectView<InterlaboratoryComparison>)r.DataBoundItem).Object.SampleName).ToArray();
        }

        static ProfManager OpenManager()
        {
            var pm = new ProfManager();
            pm.Show();
            return pm;
        }

        [Fact]
        public void AddImportsTheFileAndTheLibraryKeepsIt()
        {
            using (var pm = OpenManager())
            {
                pm.AddFromFile(Sample());
                Assert.Equal(5, Rows(pm).Length);
            }
            using (var pm = OpenManager())
                Assert.Equal(new[] { "PT 1/2019 A", "PT 4/2020 S2", "PT 7/2021 W1", "PT 2/2022 N", "PT 9/2018 Z" }, Rows(pm));
        }

        [Theory]
        [InlineData("inpResultMin", "5", 3)]     // assigned 10, 50, 20
        [InlineData("inpResultMax", "1", 2)]     // assigned 0.5, 1
        [InlineData("inpAnalyte", "lead", 2)]
        [InlineData("inpMatrix", "WATER", 4)]
        [InlineData("inpUnit", "kg", 1)]
        [InlineData("inpParticipantCount", "20", 2)]
        [InlineData("dates", "", 3)]             // 2019-01-01 to 2021-12-31
        public void FiltersNarrowTheRows(string field, string value, int rows)
        {
            using (var pm = OpenManager())
            {
                pm.AddFromFile(Sample());
                if (field == "dates")
                {
                    // The date range applies only while the check box is ticked.
                    Find<CheckBox>(pm, "cbFilterByDate").Checked = true;
                    Find<DateTimePicker>(pm, "dtpFrom").Value = new DateTime(2019, 1, 1);
                    Find<DateTimePicker>(pm, "dtpTo").Value = new DateTime(2021, 12, 31);
                }
                else
                    Find<InputField>(pm, field).TextValue = value;
                Assert.Equal(rows, Rows(pm).Length);
            }
        }

        [Fact]
        public void RemoveAsksThenRemovesTheSelectedComparisonAndSaves()
        {
            using (var pm = OpenManager())
            {
                pm.AddFromFile(Sample());
                var grid = Find<DataGridView>(pm, "dgTests");
                grid.ClearSelection();
                // Row 1 is the second comparison, "PT 4/2020 S2", in the order shown above.
                grid.Rows[1].Selected = true;
                Dialogs.Answer(DialogResult.No);
                Find<Button>(pm, "btnRemove").PerformClick();
                Assert.Equal(5, Rows(pm).Length);
                Dialogs.Answer(DialogResult.Yes);
                Find<Button>(pm, "btnRemove").PerformClick();
                Assert.DoesNotContain("PT 4/2020 S2", Rows(pm));
            }
            using (var pm = OpenManager())
                Assert.Equal(4, Rows(pm).Length);
        }

        [Fact]
        public void AFileThatIsNotAProfFileShowsTheErrorAndChangesNothing()
        {
            string bad = Path.GetTempFileName();
            try
            {
                File.WriteAllText(bad, "Lead;10.5;10;8;25");
                using (var pm = OpenManager())
                {
                    pm.AddFromFile(Sample());
                    // The library bytes are kept, to show that a failed import does not rewrite
                    // the file.
                    byte[] before = File.ReadAllBytes(Library);
                    string caption = null;
                    Dialogs.Answer(DialogResult.OK, f => caption = f.Text);
                    pm.AddFromFile(bad);
                    Assert.Equal(MessageResource.HeadingError, caption);
                    Assert.Equal(5, Rows(pm).Length);
                    Assert.Equal(before, File.ReadAllBytes(Library));
                }
            }
            finally
            {
                File.Delete(bad);
            }
        }

        [Fact]
        public void AnUnreadableLibraryShowsTheErrorAndTheWindowClosesWhenShown()
        {
            File.WriteAllText(Library, "not a library");
            string caption = null;
            Dialogs.Answer(DialogResult.OK, f => caption = f.Text);
            using (var window = new ProfWindow2(false, null))
            {
                // The window closes itself once it is shown, so ShowDialog returns after the error
                // box is answered.
                window.ShowDialog();
                Assert.False(window.Visible);
            }
            Assert.Equal(MessageResource.HeadingError, caption);
        }

        /// <summary>
        /// A relative level lists every comparison but the absolute one without a consensus value;
        /// an absolute level in mg/l lists those in mg/l but the relative one without a consensus
        /// value. Each is in the level's form, and the chosen ones join the level.
        /// </summary>
        [Theory]
        [InlineData(false, new[] { "PT 1/2019 A", "PT 4/2020 S2", "PT 7/2021 W1", "PT 2/2022 N" }, "PT 7/2021 W1", 10.0)]
        [InlineData(true, new[] { "PT 1/2019 A", "PT 7/2021 W1", "PT 9/2018 Z" }, "PT 1/2019 A", 0.8)]
        public void BringFromProfAddsTheChosenComparisonsToTheLevel(bool absolute, string[] listed, string converted, double sd)
        {
            using (var pm = OpenManager())
                pm.AddFromFile(Sample());

            var method = new Method { Unit = "mg/l" };
            // The level's kind decides both which comparisons are listed and the form their
            // figures take.
            UncertaintySolverBase level = absolute ? (UncertaintySolverBase)new UncertaintySolverAbsolute() : new UncertaintySolver();
            level.ReproducibilityType = ReproducibilityTypes.ControlSamples;
            level.BiasType = BiasTypes.InterLabComparison;
            using (var window = new ConcentrationLevelWindow(method, level))
            {
                window.Show();
                // The wizard is reached through the first wizard page, and ChangePage goes
                // straight to the comparisons step without filling in the steps before it.
                var wizard = window.Controls.OfType<WizardPage>().First().Wizard;
                var page = wizard.Pages.OfType<InterlabCompPage>().Single();
                wizard.ChangePage(page);

                string[] shown = null;
                double shownSd = 0;
                // Runs in the bring window: it reads the rows and one comparison's SD, selects the
                // first and third rows, and brings them.
                Dialogs.Answer(DialogResult.OK, f =>
                {
                    shown = Rows(f);
                    var grid = Find<DataGridView>(f, "dgTests");
                    shownSd = grid.Rows.Cast<DataGridViewRow>().Select(r => ((ObjectView<InterlaboratoryComparison>)r.DataBoundItem).Object)
                        .Single(c => c.SampleName == converted).Sd;
                    grid.ClearSelection();
                    grid.Rows[0].Selected = grid.Rows[2].Selected = true;
                    Find<Button>(f, "btnBring").PerformClick();
                });
                Find<Button>(page, "btnBringFromPROF").PerformClick();

                Assert.Equal(listed, shown);
                Assert.Equal(sd, shownSd, 9);
                var added = (InterlaboratoryComparisonSeries)level.BiasContributor;
                // The added comparisons may come in any order, so they are sorted by their place
                // in the listed names before they are compared.
                Assert.Equal(new[] { listed[0], listed[2] }, added.Select(c => c.SampleName).OrderBy(n => Array.IndexOf(listed, n)));
                // Every added comparison takes the form of the level it joined.
                Assert.All(added, c => Assert.Equal(absolute, c.IsAbsolute));
            }
        }
    }
}
