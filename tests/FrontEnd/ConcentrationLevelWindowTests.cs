/*
 * Drives ConcentrationLevelWindow through its wizard pages as a user would. Helpers find controls
 * by name on the one visible page, type into InputFields, choose combo items by their bound value
 * and click buttons, and Dialogs.Answer handles the worksheet that a button opens. Each test opens
 * the window on a level tied to the shared _method and records what ExitConcentrationWindow hands
 * back in _result and _exited. The tests check computed uncertainties, saving unfinished or
 * cancelled levels, editing on a copy, replaced and deleted worksheets, and a page path that
 * follows the chosen reproducibility and bias types.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarnoRa;
using SolmeRenCalculator;
using Xunit;

namespace Tests.FrontEnd
{
    /// <summary>
    /// A concentration level through ConcentrationLevelWindow, its Wizard and the real pages,
    /// clicked through as a user would.
    /// </summary>
    public class ConcentrationLevelWindowTests
    {
        /// <summary>
        /// Shared by every level opened; saved levels carry its unit, mg/l.
        /// </summary>
        readonly Method _method = new Method { Unit = "mg/l" };
        /// <summary>
        /// The level last handed back on exit; null after a cancel. Open does not reset it.
        /// </summary>
        UncertaintySolverBase _result;
        /// <summary>
        /// Reset by Open and set on every exit, whether saved or cancelled.
        /// </summary>
        bool _exited;

        internal static T Find<T>(Control root, string name) where T : Control
        {
            // Searches nested controls too and takes the first match; First throws when nothing
            // matches.
            return (T)root.Controls.Find(name, true).First();
        }

        internal static WizardPage Shown(Form w)
        {
            // Single throws unless exactly one page is visible, so every helper acts on the page
            // currently shown.
            return w.Controls.OfType<WizardPage>().Single(p => p.Visible);
        }

        internal static void Click(Form w, string button)
        {
            Find<Button>(Shown(w), button).PerformClick();
        }

        internal static void Type(Form w, string field, string text)
        {
            // Sets the field's text as if it had been typed.
            Find<InputField>(Shown(w), field).TextValue = text;
        }

        internal static void Choose<T>(Form w, string comboBox, T value)
        {
            var cb = Find<ComboBox>(Shown(w), comboBox);
            // Combo items are ListItem<T>; this picks the first whose bound object Equals the
            // value, and throws if none does.
            cb.SelectedItem = cb.Items.Cast<ListItem<T>>().First(li => li.BindedObject.Equals(value));
        }

        /// <summary>
        /// Pastes rows into the worksheet that the shown page's button opens, and closes it with OK.
        /// </summary>
        static void Paste(Form w, string button, string rows)
        {
            // Registered before the click, because the worksheet opens during Click(w, button)
            // below.
            Dialogs.Answer(DialogResult.Cancel, sheet =>
            {
                // Tab-separated cells, with CRLF between rows, as a spreadsheet copies them.
                Clipboard.SetText(rows);
                Find<Button>(sheet, "btnPasteFromExcel").PerformClick();
                Find<Button>(sheet, "btnOk").PerformClick();
            });
            Click(w, button);
        }

        ConcentrationLevelWindow Open(UncertaintySolverBase uS)
        {
            _exited = false;
            // The level gets its method before the window is built from the two.
            uS.Method = _method;
            var w = new ConcentrationLevelWindow(_method, uS);
            w.ExitConcentrationWindow += r => { _exited = true; _result = r; };
            w.Show();
            return w;
        }

        /// <summary>
        /// Main parameters, control samples with s = 3 %, and one CRM: certified 10 with
        /// u(Cref) 6 %, measured 10.3 (bias 3 %) with s 4 % from n = 4.
        /// </summary>
        ConcentrationLevelWindow EnterControlSamplesAndCrm(UncertaintySolverBase uS)
        {
            var w = Open(uS);
            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.Crm);
            // With ControlSamples and Crm chosen, Next must lead to the control sample page.
            Click(w, "btnNext");
            Assert.IsType<ControlSamplePage>(Shown(w));
            Type(w, "inpCSSd", "3");
            Click(w, "btnNext");
            Assert.IsType<CrmPage>(Shown(w));
            Type(w, "inpCertConc", "10");
            Type(w, "inpCertConcSd", "6");
            Type(w, "inpMeasuredConc", "10.3");
            Type(w, "inpMeasuredConcSd", "4");
            Type(w, "inpFieldMeasuredConcN", "4");
            // Adds one CRM built from the typed fields.
            Click(w, "btnAdd");
            return w;
        }

        [Fact]
        public void FinishHandsBackTheComputedLevel()
        {
            var uS = new UncertaintySolver();
            var w = EnterControlSamplesAndCrm(uS);
            Click(w, "btnNext");
            Assert.IsType<SummaryPage>(Shown(w));
            // The summary page's HTML shows the control sample s of 3 formatted as 3.00.
            Assert.Contains("3.00", Find<GarnoRa.Components.TorbenexWebBrowser>(Shown(w), "torbenexWebBrowser1").DocumentText);
            Click(w, "btnSaveCL");

            Assert.Same(uS, _result);
            Assert.True(uS.IsReady);
            Assert.Equal("mg/l", uS.Unit);
            // With ControlSamples alone, the reproducibility is just the typed s of 3 %.
            Assert.Equal(3, uS.StdReproducibility, 6);
            // sqrt(bias² + (s/√n)² + u(Cref)²) = sqrt(3² + 2² + 6²) = 7
            Assert.Equal(7, uS.StdBias, 6);
            // 2 sqrt(3² + 7²) = 2 sqrt(58) ≈ 15.2315.
            Assert.Equal(2 * Math.Sqrt(3 * 3 + 7 * 7), uS.ExpandedUncertainty, 6);
            Assert.False(w.Visible);
        }

        [Fact]
        public void SaveUnfinishedHandsBackALevelThatIsNotReady()
        {
            var uS = new UncertaintySolver();
            var w = Open(uS);
            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.Crm);
            Click(w, "btnNext");
            Type(w, "inpCSSd", "3");
            // Saved on the control sample page, before the CRM step has been filled.
            Click(w, "btnSaveCL");

            Assert.Same(uS, _result);
            Assert.False(uS.IsReady);
            // The value typed before saving is kept even though the level is not ready.
            Assert.Equal(3, uS.ControlSampleManager.Sd);
        }

        /// <summary>
        /// Duplicates, then triplicates: 2 % and 3 % at means 10 and 20, pooled
        /// sqrt((2² · 2 + 3² · 2) / (6 - 2)) = sqrt 6.5 %.
        /// </summary>
        [Fact]
        public void ChangedReplicateWorksheetGivesItsFiguresToThePageAndTheLevel()
        {
            var uS = new UncertaintySolver();
            var w = Open(uS);
            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamplesAndReplicateSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.Crm);
            Click(w, "btnNext");
            Type(w, "inpCSSd", "3");
            Click(w, "btnNext");
            Paste(w, "btnBringReplicates", "9.8\t10.2\r\n19.4\t20.6\r\n");
            // After the duplicate worksheet the page reports 2 replicates.
            Assert.Equal(2, Find<InputField>(Shown(w), "inpRReplicateN").IntegerValue);
            // Replacing the worksheet with triplicates must update both the page and the level.
            Paste(w, "btnBringReplicates", "9.8\t10.2\t10\r\n19.4\t20.6\t20\r\n");
            Assert.Equal(3, Find<InputField>(Shown(w), "inpRReplicateN").IntegerValue);
            // sqrt(6.5) = 2.54951.
            Assert.Equal(2.54951, Find<InputField>(Shown(w), "inpRSd").DoubleValue);
            Assert.Equal(3, uS.RoutineSampleManager.ReplicateCount);
            Assert.Equal(2.54951, uS.RoutineSampleManager.SdPooled);
            w.Close();
        }

        /// <summary>
        /// An absolute level whose replicate worksheet of duplicates (pooled sqrt 0.4 mg/l, or
        /// sqrt 13 %) was deleted shows the absolute figure again when edited.
        /// </summary>
        [Fact]
        public void EditedAbsoluteLevelShowsItsAbsolutePooledSd()
        {
            var level = new UncertaintySolverAbsolute();
            var w = Open(level);
            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamplesAndReplicateSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.Crm);
            Click(w, "btnNext");
            Type(w, "inpCSSd", "0.4");
            Click(w, "btnNext");
            Paste(w, "btnBringReplicates", "9.8\t10.2\r\n19.4\t20.6\r\n");
            // Deleting the worksheet must leave its pooled figure on the page as a typed value.
            Click(w, "btnDeleteWorksheet");
            // Duplicate variances of 0.08 and 0.72 pool to 0.4, and sqrt(0.4) = 0.63246 mg/l.
            Assert.Equal(0.63246, Find<InputField>(Shown(w), "inpRSd").DoubleValue);
            Click(w, "btnSaveCL");
            // In the method's list, the reopened level is edited as an existing level.
            _method.ConcentrationLevels.Add(level);

            w = Open(level);
            // Two Next clicks lead past the main parameters and control samples to the replicate
            // page.
            Click(w, "btnNext");
            Click(w, "btnNext");
            Assert.Equal(0.63246, Find<InputField>(Shown(w), "inpRSd").DoubleValue);
            w.Close();
        }

        /// <summary>
        /// A level saved while its CRM step held a worksheet that no CRM was made from: the step
        /// opens for typing, and the CRM takes the typed values (s 4 %, not the worksheet's 2 %).
        /// </summary>
        [Fact]
        public void TypedCrmLeavesAWorksheetNoCrmWasMadeFrom()
        {
            var uS = new UncertaintySolver();
            // Fills the CRM worksheet with 49, 51 and 50: mean 50 and s 1, that is 2 %.
            Calculator.Sheet.Fill(uS.CrmSampleManager.Calculator.TestSeriesDictionary, "49", "51", "50");
            EnterControlSamplesAndCrm(uS).Close();
            // Single throws unless exactly one CRM was made.
            var crm = ((CrmSeries)uS.BiasContributor).Single();
            Assert.Equal(4, crm.ResultSd);
            Assert.Equal(10.3, crm.ResultConc);
        }

        [Fact]
        public void RebuiltPathReleasesItsOldLabels()
        {
            var w = Open(new UncertaintySolver());
            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.Crm);
            Click(w, "btnNext");
            // Snapshot of the path labels before the typing below rebuilds them.
            var oldPath = Find<FlowLayoutPanel>(Shown(w), "flowLayoutPanel6001").Controls.Cast<Control>().ToList();
            Type(w, "inpCSSd", "3");
            // Assert.All passes on an empty list, so the labels must first be shown to exist.
            Assert.NotEmpty(oldPath);
            Assert.All(oldPath, c => Assert.True(c.IsDisposed));
            w.Close();
        }

        [Fact]
        public void CancelHandsBackNull()
        {
            var w = Open(new UncertaintySolver());
            // Cancel still raises the exit, but hands back null.
            Click(w, "btnCancelCL");
            Assert.True(_exited);
            Assert.Null(_result);
            Assert.False(w.Visible);
        }

        [Fact]
        public void EditWorksOnACopyThatReplacesTheLevelOnlyWhenSaved()
        {
            var level = new UncertaintySolver();
            // Builds a ready level whose StdBias is 7, as in FinishHandsBackTheComputedLevel.
            EnterControlSamplesAndCrm(level).Close();
            _method.ConcentrationLevels.Add(level);

            var w = Open(level);
            Type(w, "inpLow", "1");
            Click(w, "btnCancelCL");
            Assert.Null(_result);
            // After a cancel, the level in the method keeps no trace of the edit.
            Assert.Null(level.LimitLow);

            w = Open(level);
            Type(w, "inpLow", "1");
            Click(w, "btnSaveCL");
            // Saving hands back a separate object that holds the edit, and it is ready with the
            // same bias of 7.
            Assert.NotSame(level, _result);
            Assert.Equal(1, _result.LimitLow);
            Assert.True(_result.IsReady);
            Assert.Equal(7, _result.StdBias, 6);
        }

        [Fact]
        public void StepsFollowTheChosenTypes()
        {
            var uS = new UncertaintySolver();
            var w = Open(uS);
            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamplesAndReplicateSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.InterLabComparison);
            // Control and replicate samples with an interlaboratory comparison give five pages in
            // this order.
            Assert.Equal(new[] { typeof(MainParametersPage), typeof(ControlSamplePage), typeof(RoutineSamplePage), typeof(InterlabCompPage), typeof(SummaryPage) },
                Shown(w).Wizard.Pages.Select(p => p.GetType()));

            Choose(w, "drpReprod", ReproducibilityTypes.ControlSamples);
            Choose(w, "drpMethodAndLab", BiasTypes.RecoveryTest);
            // Changing both choices rebuilds the pages and replaces the bias contributor with the
            // matching series type.
            Assert.Equal(new[] { typeof(MainParametersPage), typeof(ControlSamplePage), typeof(RecoveryPage), typeof(SummaryPage) },
                Shown(w).Wizard.Pages.Select(p => p.GetType()));
            Assert.IsType<RecoveryTestSeries>(uS.BiasContributor);
            w.Close();
        }
    }
}
