/*
 * Tests the worksheet windows as a user meets them: a wizard page is hosted in a shown form, a
 * button opens its worksheet, rows are typed cell by cell or pasted from the clipboard, and OK or
 * Cancel decides what goes back to the page and the level. The helpers reach the windows' private
 * controls by field name through reflection. OnWorksheet hands its assertions to Dialogs.Answer
 * before the click, because the worksheet is opened as a dialog and the code inside the handler
 * runs before the click returns. Some tests preload a level's rows with Calculator.Sheet.Fill
 * instead of using a worksheet. One test drives TestSeriesArray directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarnoRa;
using SolmeRenCalculator;
using Xunit;

namespace Tests.FrontEnd
{
    /// <summary>
    /// The worksheets opened from their wizard pages, typed into or pasted into as a user does,
    /// and closed with OK or Cancel. Expected figures are worked out by hand in the comments.
    /// </summary>
    public class WorksheetTests
    {
        /// <summary>
        /// Looks up a private instance field by name and casts it to T; throws
        /// MissingFieldException when no class in the hierarchy declares it.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            // Walks up through the base types because GetField with these flags finds only fields
            // that the given type itself declares, not private fields of its base classes.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static void Click(object o, string button)
        {
            Get<Button>(o, button).PerformClick();
        }

        /// <summary>The page in a shown window, so that its buttons can be clicked.</summary>
        static T Show<T>(T page) where T : Control
        {
            var host = new Form { Width = 1000, Height = 700 };
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            host.Show();
            return page;
        }

        /// <summary>
        /// Clicks <paramref name="button"/> on the page and runs <paramref name="act"/> on the
        /// worksheet it opens; the worksheet is cancelled unless act closed it.
        /// </summary>
        static void OnWorksheet(Control page, string button, Action<WorksheetForm> act)
        {
            Exception error = null;
            // The handler must be registered before the click, since the click opens the worksheet
            // and blocks until it closes.
            Dialogs.Answer(DialogResult.Cancel, f =>
            {
                // An assertion failing inside the dialog is caught here and stored, so that the
                // dialog can still close with Cancel and the failure is reported once the click
                // has returned.
                try { act((WorksheetForm)f); }
                catch (Exception e) { error = e; }
            });
            Click(page, button);
            if (error != null) throw error;
        }

        /// <summary>Types the rows into the grid cell by cell, as from the keyboard.</summary>
        static DataGridView Type(WorksheetForm sheet, params string[] rows)
        {
            var grid = Get<DataGridView>(sheet, "dataGridView2");
            for (int r = 0; r < rows.Length; r++)
            {
                // Cells within a row are separated by single spaces, so "9.8 10.2" fills columns 0
                // and 1 of that row.
                string[] cells = rows[r].Split(' ');
                for (int c = 0; c < cells.Length; c++)
                {
                    grid.CurrentCell = grid[c, r];
                    // Each cell goes through a real edit, BeginEdit, setting the editing control's
                    // text and EndEdit, so the grid's own edit handling runs as it would for the
                    // keyboard.
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = cells[c];
                    grid.EndEdit();
                }
            }
            return grid;
        }

        /// <summary>
        /// Throws when the field holds no value, because callers read .Value from the result.
        /// </summary>
        static double? Out(WorksheetForm sheet, string field)
        {
            return Get<OutputField>(sheet, field).DoubleValue;
        }

        static UncertaintySolverBase Level(bool absolute)
        {
            // The absolute or relative kind of level decides whether the worksheets report SDs in
            // the unit or in percent.
            UncertaintySolverBase uS = absolute ? (UncertaintySolverBase)new UncertaintySolverAbsolute() : new UncertaintySolver();
            uS.Unit = "mg/l";
            return uS;
        }

        [Fact]
        public void ControlWorksheetTypedRowsFillAndLockTheControlSamplePage()
        {
            var uS = Level(false);
            // The last argument matches the level's kind: false with this relative level, true
            // with the absolute one in the next test.
            var page = Show(new ControlSamplePage(uS, new Wizard(uS), false));
            OnWorksheet(page, "btnOpenWorkSheet", sheet =>
            {
                Type(sheet, "10", "12", "14");
                // Mean 12, SD sqrt((4 + 0 + 4) / 2) = 2, relative 2 / 12 = 16.667 %.
                Assert.Equal(16.66667, Out(sheet, "outSd").Value, 5);
                Assert.Equal(12, Out(sheet, "outConc").Value, 9);
                Assert.Equal(3, Get<OutputField>(sheet, "outN").IntegerValue);
                Click(sheet, "btnOk");
            });
            // After OK, the worksheet's SD, mean and count are copied into the page's fields, and
            // the SD field is locked while the worksheet holds rows.
            var sd = Get<InputField>(page, "inpCSSd");
            Assert.Equal(16.66667, sd.DoubleValue.Value, 5);
            Assert.Equal(12, Get<InputField>(page, "inpCSConc").DoubleValue);
            Assert.Equal(3, Get<InputField>(page, "inpCSN").IntegerValue);
            Assert.False(sd.Enabled);
            // The level's own control-sample SD takes the relative figure too, not only the page
            // field.
            Assert.Equal(16.66667, uS.ControlSampleManager.Sd.Value, 5);
            // Reopened, the worksheet shows every stored row above the empty new-entry row.
            OnWorksheet(page, "btnOpenWorkSheet", sheet =>
            {
                var grid = Get<DataGridView>(sheet, "dataGridView2");
                Assert.Equal(new[] { "10", "12", "14" }, Enumerable.Range(0, 3).Select(r => grid[0, r].Value));
                // Three stored rows occupy indexes 0 to 2, so the new-entry row sits at index 3.
                Assert.True(grid.Rows[3].IsNewRow);
            });
        }

        [Fact]
        public void ControlWorksheetPastedRowsGiveAbsoluteSdAndCancelLeavesThePage()
        {
            var uS = Level(true);
            var page = Show(new ControlSamplePage(uS, new Wizard(uS), true));
            // Preset so that the Cancel below can be shown to leave this value untouched.
            Get<InputField>(page, "inpCSSd").DoubleValue = 0.5;
            OnWorksheet(page, "btnOpenWorkSheet", sheet =>
            {
                // A column copied from a spreadsheet; the second column is more than a control
                // row takes and is dropped.
                Clipboard.SetText("48\t1\r\n50\t2\r\n52\t3\r\n");
                Click(sheet, "btnPasteFromExcel");
                // Mean 50, SD sqrt((4 + 0 + 4) / 2) = 2 in the level's unit.
                Assert.Equal(2, Out(sheet, "outSd").Value, 9);
                Assert.Equal(50, Out(sheet, "outConc").Value, 9);
                Assert.Equal(3, Get<OutputField>(sheet, "outN").IntegerValue);
                // OK is enabled, so Cancel is a choice here and the page keeps 0.5 because of it.
                Assert.True(Get<Button>(sheet, "btnOk").Enabled);
                Click(sheet, "btnCancel");
            });
            Assert.Equal(0.5, Get<InputField>(page, "inpCSSd").DoubleValue);
            Assert.True(Get<InputField>(page, "inpCSSd").Enabled);
            Assert.Equal(0.5, uS.ControlSampleManager.AbsSd);
            // The mean was left empty, so the level would take it from the worksheet's rows.
            Assert.Null(uS.ControlSampleManager.Avg);
        }

        [Theory]
        // Duplicates (9.8, 10.2) and (19.4, 20.6): means 10 and 20, ranges 0.4 and 1.2; d2 = 1.128.
        // Relative: ranges 4 % and 6 %, mean 5 %; sr 5 / 1.128; s = range / sqrt 2 gives 2.828 %
        // and 4.243 %, pooled sqrt((8 + 18) / (4 - 2)) = sqrt 13.
        [InlineData(false, 5.0, 4.43262, 3.60555)]
        // Absolute: mean range 0.8; sr 0.8 / 1.128; pooled sqrt((0.08 + 0.72) / 2) = sqrt 0.4.
        [InlineData(true, 0.8, 0.70922, 0.63246)]
        public void RoutineWorksheetGivesRangesAndPooledSrAndFillsThePage(bool absolute, double range, double sr, double pooled)
        {
            var uS = Level(absolute);
            var page = Show(new RoutineSamplePage(uS, new Wizard(uS), absolute));
            OnWorksheet(page, "btnBringReplicates", sheet =>
            {
                Type(sheet, "9.8 10.2", "19.4 20.6");
                // The mean range is the mean of the per-row ranges: relative (4 + 6) / 2 = 5 %,
                // absolute (0.4 + 1.2) / 2 = 0.8.
                Assert.Equal(range, Out(sheet, "outMeanRange").Value, 5);
                Assert.Equal(sr, Out(sheet, "outSd").Value, 5);
                Assert.Equal(2, Get<OutputField>(sheet, "outReplicateSeries").IntegerValue);
                Assert.Equal(pooled, Out(sheet, "outSpooled").Value, 5);
                // Absolute mode shows the formula image read from StaticResources beside the exe.
                if (absolute)
                    Assert.Equal(GarnoRa.Resources.Resource.AvgRangeToolTip, Get<GarnoRa.Components.TooltipImage>(sheet, "tooltipImage1").Message);
                Click(sheet, "btnOk");
            });
            // The page takes the pooled SD, not sr; n is the number of duplicate series.
            Assert.Equal(pooled, Get<InputField>(page, "inpRSd").DoubleValue.Value, 5);
            Assert.Equal(2, Get<InputField>(page, "inpRN").IntegerValue);
            // The minimum and maximum concentrations are the smallest and largest row means, 10
            // and 20.
            Assert.Equal(10, Get<InputField>(page, "inpRConcMin").DoubleValue);
            Assert.Equal(20, Get<InputField>(page, "inpRMaxConc").DoubleValue);
            Assert.False(Get<InputField>(page, "inpRSd").Enabled);
        }

        [Fact]
        public void CrmWorksheetGivesMeasuredValuesAndCopiesControlSamples()
        {
            var uS = Level(false);
            // Control-sample rows 49, 51 and 50 are preloaded on the level, so that the copy
            // button has something to bring into the CRM worksheet.
            Calculator.Sheet.Fill(uS.ControlSampleManager.Calculator.TestSeriesDictionary, "49", "51", "50");
            var page = Show(new CrmPage(uS, new Wizard(uS)));
            OnWorksheet(page, "btnBring", sheet =>
            {
                Click(sheet, "btnCopyFromControl");
                var grid = Get<DataGridView>(sheet, "dataGridView2");
                Assert.Equal(new[] { "49", "51", "50" }, Enumerable.Range(0, 3).Select(r => grid[0, r].Value));
                // Mean 50, SD sqrt((1 + 1 + 0) / 2) = 1, relative 2 %.
                Assert.Equal(2, Out(sheet, "outSd").Value, 9);
                Click(sheet, "btnOk");
            });
            // The page takes the relative SD 2, the mean 50 and the count 3, and locks the
            // measured value.
            Assert.Equal(2, Get<InputField>(page, "inpMeasuredConcSd").DoubleValue.Value, 9);
            Assert.Equal(50, Get<InputField>(page, "inpMeasuredConc").DoubleValue);
            Assert.Equal(3, Get<InputField>(page, "inpFieldMeasuredConcN").IntegerValue);
            Assert.False(Get<InputField>(page, "inpMeasuredConc").Enabled);
        }

        [Fact]
        public void DeletedRowsLeaveTheStatistics()
        {
            var uS = Level(false);
            var page = Show(new ControlSamplePage(uS, new Wizard(uS), false));
            OnWorksheet(page, "btnOpenWorkSheet", sheet =>
            {
                // The outlier 30 goes into row 1, which is then deleted; with it the SD would be
                // far larger than 16.667 %.
                var grid = Type(sheet, "10", "30", "12", "14");
                // After typing, the current cell's row is selected; clearing first leaves row 1 as
                // the only row that Delete removes.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Click(sheet, "btnDelete");
                Assert.Equal(16.66667, Out(sheet, "outSd").Value, 5);   // 10, 12, 14 as above
                Assert.Equal(3, Get<OutputField>(sheet, "outN").IntegerValue);
            });
        }

        [Theory]
        // A level whose worksheet holds rows (10, 12, 14 and the duplicates above) opens its
        // page with the worksheet's figures, locked.
        [InlineData(false, 16.66667)]
        [InlineData(true, 3.60555)]
        public void DeletedWorksheetKeepsTheValuesAndUnlocksThem(bool routine, double sd)
        {
            // Both cases use a relative level; the routine case's expected 3.60555 is the relative
            // pooled SD sqrt 13 from the theory above.
            var uS = Level(false);
            WizardPage page;
            if (routine)
            {
                Calculator.Sheet.Fill(uS.RoutineSampleManager.Calculator.TestSeriesDictionary, "9.8 10.2", "19.4 20.6");
                page = Show(new RoutineSamplePage(uS, new Wizard(uS), false));
            }
            else
            {
                Calculator.Sheet.Fill(uS.ControlSampleManager.Calculator.TestSeriesDictionary, "10", "12", "14");
                page = Show(new ControlSamplePage(uS, new Wizard(uS), false));
            }
            var field = Get<InputField>(page, routine ? "inpRSd" : "inpCSSd");
            // Locked on opening because the level's worksheet already holds rows.
            Assert.False(field.Enabled);
            Click(page, "btnDeleteWorksheet");
            Assert.True(field.Enabled);
            Assert.Equal(sd, field.DoubleValue.Value, 5);
            SampleManager manager = routine ? uS.RoutineSampleManager : uS.ControlSampleManager;
            // A routine page keeps its figure in SdPooled and a control page keeps it in Sd;
            // either way the value survives the deleted rows.
            Assert.Equal(sd, (routine ? manager.SdPooled : manager.Sd).Value, 5);
            Assert.Empty(manager.Calculator.ValidRows());
            // Reopening the worksheet shows no valid rows, so the deletion reached the worksheet's
            // own data and not only the page.
            OnWorksheet(page, routine ? "btnBringReplicates" : "btnOpenWorkSheet", sheet =>
                Assert.Empty(Get<TestSeriesReplicateDictionary>(sheet, "_tsd").ValidRows));
        }

        [Fact]
        public void CrmPageDeletedWorksheetLeavesTheTypedValuesToTheCrm()
        {
            var uS = Level(false);
            var page = Show(new CrmPage(uS, new Wizard(uS)));
            OnWorksheet(page, "btnBring", sheet =>
            {
                Type(sheet, "49", "51", "50");
                Click(sheet, "btnOk");
            });
            // Deleting after OK unlocks the measured SD and keeps the worksheet's 2, so a user can
            // edit it.
            Click(page, "btnDeleteWorksheet");
            var sd = Get<InputField>(page, "inpMeasuredConcSd");
            Assert.True(sd.Enabled);
            Assert.Equal(2, sd.DoubleValue.Value, 9);
            // The typed 3 replaces the worksheet's 2; the added CRM below must carry this 3.
            sd.DoubleValue = 3;
            Get<InputField>(page, "inpCertConc").DoubleValue = 51;
            Get<InputField>(page, "inpCertConcSd").DoubleValue = 1;
            Click(page, "btnAdd");
            Assert.Equal(3, ((CrmSeries)uS.BiasContributor)[0].ResultSd);
            OnWorksheet(page, "btnBring", sheet =>
                Assert.Empty(Get<TestSeriesReplicateDictionary>(sheet, "_tsd").ValidRows));
        }

        /// <summary>
        /// A row replaced in a TestSeriesArray, or set again, and then filled: only the row in the
        /// array turns finished, once.
        /// </summary>
        [Fact]
        public void ReplacedRowsOfATestSeriesArrayNoLongerMoveRows()
        {
            // A fresh array starts with an unfinished row at index 0, which the next line relies
            // on through its cast.
            var array = new GarnoRa.WorksheetWindows.TestSeriesArray(2, 1);
            var replaced = (GarnoRa.WorksheetWindows.UnfinishedTestSeries)array[0];
            var row = new GarnoRa.WorksheetWindows.UnfinishedTestSeries(2);
            array[0] = row;
            // Setting the same row twice must not attach it twice.
            array[0] = row;
            // Filling the replaced row must no longer move a row into the array, so Rows stays 1.
            replaced[0] = "1";
            replaced[1] = "2";
            // Filling the row that now sits in the array turns that slot into a finished
            // TestSeriesOrResult holding the typed values.
            row[0] = "3";
            row[1] = "4";
            Assert.Equal(1, array.Rows);
            Assert.IsType<GarnoRa.WorksheetWindows.TestSeriesOrResult>(array[0]);
            Assert.Equal("4", array[0][1]);
        }

        [Fact]
        public void NonNumericCellIsMarkedAndKeepsOkDisabled()
        {
            var uS = Level(false);
            var page = Show(new ControlSamplePage(uS, new Wizard(uS), false));
            OnWorksheet(page, "btnOpenWorkSheet", sheet =>
            {
                // "x1" cannot be read as a number, so the row's header turns red and OK stays
                // disabled; OnWorksheet then cancels the sheet.
                var grid = Type(sheet, "x1");
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].HeaderCell.Style.BackColor);
                Assert.False(Get<Button>(sheet, "btnOk").Enabled);
            });
        }
    }
}
