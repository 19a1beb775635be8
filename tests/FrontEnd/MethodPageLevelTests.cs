/*
 * Checks the method page's list of concentration levels from end to end: each button opens the
 * ConcentrationLevelWindow modally, a callback fills in the wizard steps and saves or cancels, and
 * then the test reads the Method's level list, the bound grid row, the row colour and the
 * uncertainty figures, which were worked out by hand. The page sits in a form that is shown in the
 * constructor, so its controls exist before any click. AssertRow is the shared check for a
 * finished level: the standard uncertainties, the expanded uncertainty as 2·√(u(Rw)² + u(bias)²),
 * the formatted cells and the colour. Error reads a wizard page's private ErrorProvider to get the
 * message that a step shows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using GarnoRa;
using GarnoRa.Resources;
using GarnoRa.RootApplication;
using SolmeRenCalculator;
using Xunit;
using static Tests.FrontEnd.ConcentrationLevelWindowTests;

namespace Tests.FrontEnd
{
    /// <summary>
    /// Concentration levels from the method page's buttons: each opens the real
    /// ConcentrationLevelWindow modally, which is clicked through from a timer as a user would.
    /// </summary>
    public class MethodPageLevelTests : IDisposable
    {
        /// <summary>
        /// The method's unit is the one that absolute levels take over, as
        /// AnAbsoluteLevelWithCrmsWorksInTheMethodsUnit asserts.
        /// </summary>
        readonly Method _method = new Method { Unit = "mg/l" };
        readonly Form _form = new Form { ClientSize = new Size(1000, 700) };
        readonly MethodPage _page;

        public MethodPageLevelTests()
        {
            // The page is built over the test's own Method, so levels added through its buttons
            // can be read directly from _method.
            _page = new MethodPage(_method) { Dock = DockStyle.Fill };
            _form.Controls.Add(_page);
            // The form is shown so the page and its grid exist before the tests click buttons or
            // read rows.
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        DataGridView Grid
        {
            get { return Find<DataGridView>(_page, "dataGridView1"); }
        }

        /// <summary>
        /// Clicks a method-page button; the window it opens gets <paramref name="inWindow"/>.
        /// </summary>
        void Press(string button, Action<Form> inWindow)
        {
            // The answer is set up before the click, because the window opens modally and the
            // click returns only after the callback has closed it.
            Dialogs.Answer(DialogResult.Cancel, inWindow);
            Find<Button>(_page, button).PerformClick();
        }

        DataGridViewRow RowOf(UncertaintySolverBase level)
        {
            // Each grid row is bound to an ObjectView of a formatter that wraps a level, and rows
            // are matched by reference; Single also fails when the level has no row or more than
            // one.
            return Grid.Rows.Cast<DataGridViewRow>().Single(r =>
                ((ObjectView<UncertaintySolverFormatter>)r.DataBoundItem).Object.UncertaintySolver == level);
        }

        Color Painted(UncertaintySolverBase level)
        {
            // The grid is refreshed before the colour is read, so the colour matches the level's
            // current state.
            Grid.Refresh();
            return RowOf(level).DefaultCellStyle.BackColor;
        }

        /// <summary>
        /// The grid shows the formatter's texts, and the level holds the values worked out by hand.
        /// </summary>
        void AssertRow(UncertaintySolverBase level, double uRw, double uBias, string unit)
        {
            Assert.True(level.IsReady);
            Assert.Equal(uRw, level.StdReproducibility, 6);
            Assert.Equal(uBias, level.StdBias, 6);
            // For example, u(Rw) = 5 and u(bias) = √34 give 2·√59 ≈ 15.36.
            Assert.Equal(2 * Math.Sqrt(uRw * uRw + uBias * uBias), level.ExpandedUncertainty, 6);
            var f = new UncertaintySolverFormatter(level);
            var cells = RowOf(level).Cells;
            // The cells must show exactly the formatter's strings, so formatting in the grid and
            // in the formatter cannot differ.
            Assert.Equal(f.StdReproducibility, cells["dataGridViewTextBoxColumn1"].FormattedValue);
            Assert.Equal(f.StdBias, cells["dataGridViewTextBoxColumn2"].FormattedValue);
            Assert.Equal(f.ExpandedUncertainty, cells["dataGridViewTextBoxColumn3"].FormattedValue);
            // A relative level's figures end in " %", and an absolute level's figures end in the
            // method's unit.
            Assert.EndsWith(" " + unit, f.StdBias);
            // A ready level is painted green.
            Assert.Equal(Color.Green, Painted(level));
        }

        /// <summary>
        /// Reads the message that the currently shown wizard page's errorProvider1 holds for the
        /// named control; ErrorProvider returns an empty string when no error is set.
        /// </summary>
        static string Error(Form w, string control)
        {
            var page = Shown(w);
            var errors = (ErrorProvider)page.GetType().GetField("errorProvider1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            return errors.GetError(Find<Control>(page, control));
        }

        /// <summary>
        /// An empty uAssigned leaves u(Cref) to come from the labs' SD and count (SD 8 with 16 labs
        /// gives 2), while a value gives u(Cref) directly.
        /// </summary>
        static void AddComparison(Form w, string own, string assigned, string sd, string labs, string uAssigned = "")
        {
            Type(w, "inpLabResult", own);
            Type(w, "inpAssigned", assigned);
            Type(w, "inpSd", sd);
            Type(w, "inpN", labs);
            Type(w, "inpAssignedUC", uAssigned);
            Click(w, "btnAdd");
        }

        /// <summary>
        /// Each recovery is typed and added on its own, so n values give n entries.
        /// </summary>
        static void AddRecoveries(Form w, params string[] recoveries)
        {
            foreach (var r in recoveries)
            {
                Type(w, "inpRecovery", r);
                Click(w, "btnAdd");
            }
        }

        [Fact]
        public void ControlAndReplicateSamplesWithInterlabComparisonsReachTheGridGreen()
        {
            string html = null;
            // The steps go in order: main parameters, control samples, replicate samples,
            // comparisons, then the summary.
            Press("btnAdd", w =>
            {
                Choose(w, "drpReprod", ReproducibilityTypes.ControlSamplesAndReplicateSamples);
                Choose(w, "drpMethodAndLab", BiasTypes.InterLabComparison);
                Type(w, "inpLow", "10");
                Type(w, "inpUpper", "50");
                Click(w, "btnNext");
                Type(w, "inpCSSd", "4");
                Click(w, "btnNext");
                Type(w, "inpRSd", "3");
                Click(w, "btnNext");
                // Biases +5 % and -5 %; u(Cref) 8/√16 = 2 from the labs' SD, and 4 as given.
                AddComparison(w, "10.5", "10", "8", "16");
                AddComparison(w, "19", "20", "6", "10", "4");
                Click(w, "btnNext");
                Assert.IsType<SummaryPage>(Shown(w));
                // The report is read before btnSaveCL, because saving closes the window and its
                // browser.
                html = Find<GarnoRa.Components.TorbenexWebBrowser>(Shown(w), "torbenexWebBrowser1").DocumentText;
                Click(w, "btnSaveCL");
            });

            // Single also checks that exactly one level was added.
            var level = _method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single();
            // u(Rw) = √(4² + 3²) = 5; u(bias) = √(RMS² + mean u(Cref)²) = √(5² + 3²) = √34
            AssertRow(level, 5, Math.Sqrt(34), "%");
            // This column shows the lower limit as it was typed, 10.
            Assert.Equal("10", RowOf(level).Cells["dataGridViewTextBoxColumn4"].FormattedValue);
            Assert.Contains("Concentration range: 10 - 50 mg/l", html);
            Assert.Contains("<td>10.5 mg/l</td><td>19 mg/l</td>", html);
            // 5.00 % is u(Rw), and 5.83 % is u(bias) = √34 ≈ 5.831.
            Assert.Contains(": 5.00 %", html);
            Assert.Contains(": 5.83 %", html);

            // Edited and stepped through to the end, the finished level stays ready with the
            // same figures.
            RowOf(level).Selected = true;
            Press("btnEdit", w =>
            {
                // Four Next clicks pass the main parameters, control samples, replicate samples
                // and comparisons steps and reach the summary.
                for (int i = 0; i < 4; i++) Click(w, "btnNext");
                Assert.IsType<SummaryPage>(Shown(w));
                Click(w, "btnSaveCL");
            });
            AssertRow(_method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single(), 5, Math.Sqrt(34), "%");
        }

        [Fact]
        public void ControlSamplesWithRecoveryTestsReachTheGridGreen()
        {
            Press("btnAdd", w =>
            {
                Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
                Choose(w, "drpMethodAndLab", BiasTypes.RecoveryTest);
                Click(w, "btnNext");
                Type(w, "inpCSSd", "3");
                Click(w, "btnNext");
                Type(w, "inpStandardSd", "1");
                Type(w, "inpVolumeSd", "2");
                AddRecoveries(w, "96", "98", "100", "102", "104", "106");
                Click(w, "btnNext");
                Click(w, "btnSaveCL");
            });

            var level = _method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single();
            // Biases 4, 2, 0, -2, -4, -6: RMS² = 76/6; u(Cref)² = 1² + 2²
            AssertRow(level, 3, Math.Sqrt(76.0 / 6 + 5), "%");
        }

        [Fact]
        public void AnAbsoluteLevelWithCrmsWorksInTheMethodsUnit()
        {
            // btnAddAbsolute makes an UncertaintySolverAbsolute, and its input fields show the
            // method's unit in place of a percentage.
            Press("btnAddAbsolute", w =>
            {
                Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
                Choose(w, "drpMethodAndLab", BiasTypes.Crm);
                Click(w, "btnNext");
                Assert.Equal("mg/l", Find<InputField>(Shown(w), "inpCSSd").Unit);
                Type(w, "inpCSSd", "0.4");
                Click(w, "btnNext");
                Assert.Equal("mg/l", Find<InputField>(Shown(w), "inpMeasuredConcSd").Unit);
                Assert.Equal("mg/l", Find<InputField>(Shown(w), "inpCertConcSd").Unit);
                Type(w, "inpCertConc", "10");
                Type(w, "inpCertConcSd", "0.6");
                Type(w, "inpMeasuredConc", "10.3");
                Type(w, "inpMeasuredConcSd", "0.4");
                Type(w, "inpFieldMeasuredConcN", "4");
                // One CRM entry made of certified value, its SD, measured mean, its SD and
                // measurement count.
                Click(w, "btnAdd");
                Click(w, "btnNext");
                Click(w, "btnSaveCL");
            });

            var level = _method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single();
            Assert.IsType<UncertaintySolverAbsolute>(level);
            Assert.Equal("mg/l", level.Unit);
            // u(bias) = √(0.3² + (0.4/√4)² + 0.6²) = 0.7
            AssertRow(level, 0.4, 0.7, "mg/l");
        }

        [Fact]
        public void SaveUnfinishedEditCancelAndRemoveKeepTheListInStep()
        {
            Press("btnAdd", w =>
            {
                Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
                Choose(w, "drpMethodAndLab", BiasTypes.Crm);
                Type(w, "inpLow", "1");
                Click(w, "btnNext");
                Type(w, "inpCSSd", "3");
                // Saving after only two steps stores a level that is not ready.
                Click(w, "btnSaveCL");
            });
            var level = _method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single();
            Assert.False(level.IsReady);
            // An unfinished level gets this colour in place of green.
            Assert.Equal(Color.FromArgb(231, 36, 41), Painted(level));

            string shownLow = null, shownSd = null;
            RowOf(level).Selected = true;
            Press("btnEdit", w =>
            {
                // The edit window starts with the saved values, which are read here before they
                // are changed.
                shownLow = Find<InputField>(Shown(w), "inpLow").TextValue;
                Type(w, "inpLow", "2");
                Click(w, "btnNext");
                shownSd = Find<InputField>(Shown(w), "inpCSSd").TextValue;
                Click(w, "btnSaveCL");
            });
            Assert.Equal("1", shownLow);
            Assert.Equal("3", shownSd);
            var edited = _method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single();
            // Editing replaces the level with a new object instead of changing it in place, and
            // the grid still has one row.
            Assert.NotSame(level, edited);
            Assert.Equal(2, edited.LimitLow);
            Assert.Equal("2", RowOf(edited).Cells["dataGridViewTextBoxColumn4"].FormattedValue);
            Assert.Single(Grid.Rows.Cast<DataGridViewRow>());

            // Cancelling a new level adds nothing to the list or the grid.
            Press("btnAdd", w => Click(w, "btnCancelCL"));
            Assert.Same(edited, _method.ConcentrationLevels.Cast<UncertaintySolverBase>().Single());
            Assert.Single(Grid.Rows.Cast<DataGridViewRow>());

            RowOf(edited).Selected = true;
            // Remove asks for confirmation: No keeps the level, and Yes removes it from both the
            // Method and the grid.
            Dialogs.Answer(DialogResult.No);
            Find<Button>(_page, "btnRemove").PerformClick();
            Assert.Single(_method.ConcentrationLevels);
            Dialogs.Answer(DialogResult.Yes);
            Find<Button>(_page, "btnRemove").PerformClick();
            Assert.Empty(_method.ConcentrationLevels);
            Assert.Empty(Grid.Rows.Cast<DataGridViewRow>());
        }

        /// <summary>
        /// A mistake made on the named step; the message, if the page shows one, is the
        /// MessageResource text set on the given control.
        /// </summary>
        [Theory]
        [InlineData("10", "5", null, 0, "inpUpper", "ErrorHighLimitMustBeHigherThanLow")]
        [InlineData("", "", "", 0, null, null)]
        [InlineData("", "", "3", 1, "btnAdd", "AtLeastTwoInterLabCompHasToBeGiven")]
        [InlineData("", "", "3", 5, "btnAdd", "AtLeastSixRecoveries")]
        public void CheckedMistakesKeepNextDisabled(string low, string high, string sd, int entries, string messageOn, string message)
        {
            // Comparisons are used only for the comparisons message; every other case uses
            // recovery tests, which need six entries.
            bool comparisons = message == "AtLeastTwoInterLabCompHasToBeGiven";
            bool nextEnabled = true;
            string shown = null;
            Press("btnAdd", w =>
            {
                Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
                Choose(w, "drpMethodAndLab", comparisons ? BiasTypes.InterLabComparison : BiasTypes.RecoveryTest);
                Type(w, "inpLow", low);
                Type(w, "inpUpper", high);
                // A null SD stops on the first step, where only the limits are checked (low 10
                // above high 5 sets the error on inpUpper).
                if (sd != null)
                {
                    Click(w, "btnNext");
                    // The compulsory SD is typed, then cleared again.
                    Type(w, "inpCSSd", "3");
                    Type(w, "inpCSSd", sd);
                    // Entries are added one short of the minimum: one comparison where two are
                    // needed, five recoveries where six are needed.
                    if (entries > 0)
                    {
                        Click(w, "btnNext");
                        if (!comparisons)
                        {
                            Type(w, "inpStandardSd", "1");
                            Type(w, "inpVolumeSd", "2");
                        }
                        for (int i = 0; i < entries; i++)
                        {
                            if (comparisons) AddComparison(w, "10.5", "10", "8", "16");
                            else AddRecoveries(w, "100");
                        }
                    }
                }
                // The Next state and the message are read on the page that is shown when the
                // entries end.
                nextEnabled = Find<Button>(Shown(w), "btnNext").Enabled;
                if (messageOn != null) shown = Error(w, messageOn);
                // Cancelling closes the window without saving, and the list stays empty.
                Click(w, "btnCancelCL");
            });
            Assert.False(nextEnabled);
            if (message != null)
                Assert.Equal(MessageResource.ResourceManager.GetString(message), shown);
            Assert.Empty(_method.ConcentrationLevels);
        }
    }
}
