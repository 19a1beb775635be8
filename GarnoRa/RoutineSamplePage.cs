/*
 * Wizard page that collects routine sample statistics for the uncertainty solver: a pooled
 * standard deviation, row and replicate counts, a concentration range, an optional date range and
 * free text. The constructor and any worksheet result flow from the routine sample manager into
 * the fields through BindReplicateDictionary. Each edit flows back through BindToReplicateSamples,
 * which copies every field into the manager at once. The _blnSetUp flag must be raised around any
 * bulk fill so those writes wait. The absolute or relative mode is fixed at construction and
 * decides which of the manager's two deviations the single SD field reads and writes.
 */
#region Usings

using System;
using System.Windows.Forms;
using SolmeRenCalculator;
using GarnoRa.Resources;

#endregion

namespace GarnoRa
{
    public class RoutineSamplePage : WizardPage
    {
        /// <summary>
        /// Guard for BindToReplicateSamples. While it is true, the change events raised by filling
        /// fields in code do not write back to the manager.
        /// </summary>
        private bool _blnSetUp;
        /// <summary>
        /// Fixed for the page's lifetime. True routes the SD field to AbsSdPooled and gives it the
        /// solver's unit. False routes it to SdPooled and keeps the "%" unit.
        /// </summary>
        private bool _useAbsoluteValues;
        private delegate void PassingValueBackOnCancel();

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel6;
        private Label lblRTo;
        private DateTimePicker dtRTo;
        private InputField inpRReplicateN;
        private InputField inpRMaxConc;
        private InputField inpRConcMin;
        private FlowLayoutPanel flowLayoutPanel1;
        private LabelSubSubtitle label2;
        private GarnoRa.Components.TooltipImage ttiRoutineSamples;
        private InputField inpRSd;
        private ButtonStyled btnBringReplicates;
        private InputField inpRN;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label lblRFrom;
        private DateTimePicker dtRFrom;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label lblROther;
        private TextBox txtROther;
        private ButtonStyled btnDeleteWorksheet;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel7;
        private GarnoRa.Components.CompulsoryStar compulsoryStar1;
        private GarnoRa.Components.CompulsoryStar compulsoryStar2;
        private FlowLayoutPanel flowLayoutPanel8;

        /// <summary>
        /// Builds no controls: InitializeComponent is not called on this path, so every control
        /// field stays null.
        /// </summary>
        public RoutineSamplePage()
        {
            
        }

        /// <summary>
        /// _blnSetUp stays true until the end of construction, so field changes made while binding
        /// do not write back into the sample manager.
        /// </summary>
        public RoutineSamplePage(UncertaintySolverBase uS, Wizard wizard, bool useAbsoluteValues)
            : base(uS, wizard)
        {
            _blnSetUp = true;
            _useAbsoluteValues = useAbsoluteValues;
            
            // Must run before any binding, since every later step reads or writes the control
            // fields it creates.
            InitializeComponent();

            // Starts unlocked, then BindReplicateDictionary locks the fields again if a worksheet
            // with valid rows already exists.
            UnSetBindedMode();
            BindReplicateDictionary();
                
            inpRConcMin.Unit = UncertaintySolver.Unit;
            inpRMaxConc.Unit = UncertaintySolver.Unit;

            // Only absolute standard deviations carry the concentration unit; otherwise the
            // designer's "%" stays.
            if (useAbsoluteValues)
            {
                inpRSd.Unit = UncertaintySolver.Unit;
            }

            BindAllCompulsoryInputFields(this);
            
            // Validity is set once all fields are bound, so a deviation loaded from the manager
            // can make the page valid straight away.
            Valid = ValidateControl();
            
            _blnSetUp = false;
        }

        /// <summary>
        /// Runs only at run time. It moves the caret to the compulsory SD field and validates again
        /// once the page is actually shown.
        /// </summary>
        private void RoutineSamplePage_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                inpRSd.Focus();
                Valid = ValidateControl();
            }
        }

        protected override void OnNextClick(object sender, EventArgs e)
        {
            base.OnNextClick(sender, e);
        }

        /// <summary>
        /// A null result, such as a cancelled window, leaves the current worksheet and fields
        /// unchanged.
        /// </summary>
        protected void routineSamplesWindow_SampleSeriesCreated(TestSeriesReplicateDictionary testSeriesDictionary)
        {
            if (testSeriesDictionary != null)
            {
                UncertaintySolver.RoutineSampleManager.Calculator.TestSeriesDictionary = testSeriesDictionary;
                // As in the constructor, the change handlers wait until every field is filled; the
                // filled fields are then written back once.
                _blnSetUp = true;
                BindReplicateDictionary();
                _blnSetUp = false;
                BindToReplicateSamples(false);
            }            
        }

        /// <summary>
        /// Opens the LIMS window modally with the current solver and disposes it on close. No
        /// result of the dialog is read here.
        /// </summary>
        private void btnbringFromLims_Click(object sender, EventArgs e)
        {
            using (var lW = new LimsWindow(false, UncertaintySolver))
            {
                lW.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the stored sample manager values into the fields. Each stored double is rounded to
        /// five places and written back before display, so the manager and the field hold the same
        /// value. NaN or missing values leave the field untouched.
        /// </summary>
        private void BindReplicateDictionary()
        {
            // rS is the shared manager that BindToReplicateSamples later writes to, so rounding
            // here changes the stored values, not only what is displayed.
            var rS = UncertaintySolver.RoutineSampleManager;
            SampleCalculator wC;
            
            if (_useAbsoluteValues && rS.AbsSdPooled.HasValue && !double.IsNaN(rS.AbsSdPooled.Value))
            {
                rS.AbsSdPooled = Math.Round(rS.AbsSdPooled.Value, 5);
                inpRSd.DoubleValue = rS.AbsSdPooled;
            }

            // Only the deviation of the page's mode is shown, so when both SdPooled and AbsSdPooled
            // are set, the other one does not take the field.
            if (!_useAbsoluteValues && rS.SdPooled.HasValue && !double.IsNaN(rS.SdPooled.Value))
            {
                rS.SdPooled = Math.Round(rS.SdPooled.Value, 5);
                inpRSd.DoubleValue = rS.SdPooled;
            }

            if (rS.AvgMin.HasValue && !double.IsNaN(rS.AvgMin.Value))
            {
                rS.AvgMin = Math.Round(rS.AvgMin.Value, 5);
                inpRConcMin.DoubleValue = rS.AvgMin;
            }

            if (rS.AvgMax.HasValue && !double.IsNaN(rS.AvgMax.Value))
            {
                rS.AvgMax = Math.Round(rS.AvgMax.Value, 5);
                inpRMaxConc.DoubleValue = rS.AvgMax;
            }

            // A zero or negative stored count leaves the field as it was rather than showing 0.
            if (rS.RowCount > 0)
            {
                inpRN.IntegerValue = rS.RowCount;
            }

            if (rS.ReplicateCount > 0)
            {
                inpRReplicateN.IntegerValue = rS.ReplicateCount;
            }

            // Both pickers start unchecked and are checked only for dates the manager holds, so a
            // missing date shows as no date instead of a leftover one.
            dtRTo.Checked = false;
            dtRFrom.Checked = false;
            
            if (rS.DateTimeTo.HasValue)
            {
                dtRTo.Checked = true;
                dtRTo.Value = rS.DateTimeTo.Value;
            }

            if (rS.DateTimeFrom.HasValue)
            {
                dtRFrom.Checked = true;
                dtRFrom.Value = rS.DateTimeFrom.Value;
            }

            // Notes are copied unconditionally, so a null or empty AddInfo clears whatever the
            // text box held.
            txtROther.Text = rS.AddInfo;

            // When the worksheet calculator has valid rows, its computed figures replace the
            // stored ones. For example, an SdPooled of 2.3456789 shows as 2.34568, and the row
            // count comes from the calculator's valid rows.
            wC = rS.Calculator;
            if (wC.TestSeriesDictionary.ValidRows.Count > 0)
            {
                if ((wC != null) && (wC.TestSeriesDictionary.ValidRows.Count > 0))
                {
                    if (_useAbsoluteValues)
                    {
                        // The calculator's figures are rounded for display only. Unlike the stored
                        // values above, they are not written back to the manager here.
                        inpRSd.DoubleValue = Math.Round(wC.AbsSdPooled, 5);
                    }
                    else
                    {
                        inpRSd.DoubleValue = Math.Round(wC.SdPooled, 5);        
                    }
                    
                    // The row count is the number of valid rows, while the replicate count is the
                    // dictionary's largest replicate count. A worksheet with 3 valid rows of up to
                    // 4 replicates each shows N = 3 and replicates = 4.
                    inpRN.IntegerValue = wC.ValidRows().Count;
                    inpRConcMin.DoubleValue = Math.Round(wC.AvgMin, 5);
                    inpRMaxConc.DoubleValue = Math.Round(wC.AvgMax, 5);
                    inpRReplicateN.IntegerValue = wC.TestSeriesDictionary.ReplicatesMax;
                }
                
                // Valid worksheet rows lock the numeric fields and any stored dates. Without them,
                // every field is unlocked for manual entry.
                SetBindedMode(rS.DateTimeFrom, rS.DateTimeTo);
            }
            else
            {
                UnSetBindedMode();            
            }
        }

        /// <summary>
        /// Copies the field values back into the routine sample manager. It is skipped while
        /// _blnSetUp is true, so the ValueChanged events fired during construction cannot overwrite
        /// stored data with half-filled fields. Any exception during the copy is swallowed.
        /// </summary>
        private void BindToReplicateSamples(bool overrideTestSeriesDictionary)
        {
            if (!_blnSetUp)
            {
                try
                {
                    SampleManager rS = UncertaintySolver.RoutineSampleManager;

                    // Passing true drops the worksheet link (an empty dictionary, as the calculator
                    // takes no null), so the numbers that stay are treated as typed-in values.
                    if (overrideTestSeriesDictionary)
                    {
                        rS.Calculator.TestSeriesDictionary = new TestSeriesReplicateDictionary();
                    }

                    // The standard deviation field feeds only one of AbsSdPooled or SdPooled,
                    // depending on the mode chosen when the page was built.
                    if (_useAbsoluteValues)
                    {
                        rS.AbsSdPooled = inpRSd.DoubleValue;
                    }
                    else
                    {
                        rS.SdPooled = inpRSd.DoubleValue;
                    }
                    
                    rS.RowCount = inpRN.IntegerValue;
                    rS.AvgMin = inpRConcMin.DoubleValue;
                    rS.AvgMax = inpRMaxConc.DoubleValue;
                    rS.ReplicateCount = inpRReplicateN.IntegerValue;
                    // The unit always comes from the solver, not from any field on this page.
                    rS.Unit = UncertaintySolver.Unit;
                    // An unchecked picker stores null. Unticking "from" therefore clears
                    // DateTimeFrom, even though the picker still holds a date.
                    rS.DateTimeFrom = (dtRFrom.Checked)?dtRFrom.Value:(DateTime?) null;
                    rS.DateTimeTo = (dtRTo.Checked) ? dtRTo.Value : (DateTime?)null;
                    rS.AddInfo = txtROther.Text;
                }
                catch
                {
                    
                }
            }
        }

        
        /// <summary>
        /// Locks the fields that are derived from the worksheet. A date picker is locked only when
        /// the worksheet supplied that date, so a missing date can still be entered by hand.
        /// </summary>
        private void SetBindedMode(DateTime? dtMin, DateTime? dtMax)
        {
            // Only the five numeric fields and, conditionally, the two dates are locked. The notes
            // box stays editable in both modes.
            inpRSd.Enabled = false;
            inpRConcMin.Enabled = false;
            inpRMaxConc.Enabled = false;
            inpRReplicateN.Enabled = false;
            inpRN.Enabled = false;
            
            if (dtMin.HasValue)
            {
                dtRFrom.Enabled = false;
                dtRFrom.Checked = true;
                dtRFrom.Value = dtMin.Value;
            }

            if (dtMax.HasValue)
            {
                dtRTo.Enabled = false;
                dtRTo.Checked = true;
                dtRTo.Value = dtMax.Value;
            }
            // The same button opens the worksheet window in both modes. Only its label changes,
            // and the delete button is shown only while a worksheet is linked.
            btnBringReplicates.Text = Resource.ChangeWorksheet;
            btnDeleteWorksheet.Visible = true;
        }

        /// <summary>
        /// Unlocks every numeric and date field and hides the delete button. It changes no values,
        /// so whatever was on screen stays editable.
        /// </summary>
        private void UnSetBindedMode()
        {
            inpRSd.Enabled = true;
            inpRConcMin.Enabled = true;
            inpRMaxConc.Enabled = true;
            inpRReplicateN.Enabled = true;
            inpRN.Enabled = true;
            dtRFrom.Enabled = true;
            dtRTo.Enabled = true;
            btnBringReplicates.Text = Resource.BringFromWorksheet;
            btnDeleteWorksheet.Visible = false;
        }


        /// <summary>
        /// Only the standard deviation field revalidates the page, since it is the one field marked
        /// compulsory.
        /// </summary>
        private void inpRSd_ValueChanged(object sender, EventArgs e)
        {
            // Writes back first, then validates, so validation sees the manager already updated
            // with the new deviation.
            BindToReplicateSamples(false);
            Valid = ValidateControl();
        }

        private void inpRAvgConc_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void inpRConcMin_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void inpRMaxConc_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void inpRN_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void inpRReplicateN_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void dtRFrom_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void dtRTo_ValueChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void txtROther_TextChanged(object sender, EventArgs e)
        {
            BindToReplicateSamples(false);
        }

        private void btnBringReplicates_Click(object sender, EventArgs e)
        {
            CreateAndOpenWorkSheetWindow();
        }

        /// <summary>
        /// Passes the current calculator and the page's mode to the worksheet window. The window is
        /// disposed as soon as its modal dialog closes.
        /// </summary>
        protected virtual void CreateAndOpenWorkSheetWindow()
        {
            var sampleCalculator = UncertaintySolver.RoutineSampleManager.Calculator;
            
            using (var replicateSamplesWindow = new RoutineSamplesWindow(UncertaintySolver, sampleCalculator, _useAbsoluteValues))
            {
                // The handler is attached before ShowDialog, so a series created while the dialog
                // is open reaches routineSamplesWindow_SampleSeriesCreated before the window is
                // disposed.
                replicateSamplesWindow.SampleSeriesCreated += routineSamplesWindow_SampleSeriesCreated;
                replicateSamplesWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the worksheet link first while keeping the shown values, then unlocks the fields
        /// for editing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Must come before UnSetBindedMode. The true argument replaces the calculator's
            // dictionary with an empty one while the current field values are saved as manual
            // entries.
            BindToReplicateSamples(true);
            UnSetBindedMode();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base class
        /// releases the page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each field's change event to a handler that writes back to
        /// the manager. The SD field is the only compulsory input, with a minimum of 0. The row and
        /// replicate fields take no decimals. Both pickers show a check box and start unchecked, so
        /// a date can be absent.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutineSamplePage));
            flowLayoutPanel2 = new FlowLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            label2 = new LabelSubSubtitle();
            ttiRoutineSamples = new GarnoRa.Components.TooltipImage();
            btnBringReplicates = new ButtonStyled();
            btnDeleteWorksheet = new ButtonStyled();
            flowLayoutPanel3 = new FlowLayoutPanel();
            flowLayoutPanel7 = new FlowLayoutPanel();
            inpRSd = new InputField();
            inpRN = new InputField();
            inpRConcMin = new InputField();
            inpRMaxConc = new InputField();
            inpRReplicateN = new InputField();
            flowLayoutPanel8 = new FlowLayoutPanel();
            flowLayoutPanel5 = new FlowLayoutPanel();
            lblRFrom = new Label();
            compulsoryStar2 = new GarnoRa.Components.CompulsoryStar();
            dtRFrom = new DateTimePicker();
            flowLayoutPanel6 = new FlowLayoutPanel();
            lblRTo = new Label();
            compulsoryStar1 = new GarnoRa.Components.CompulsoryStar();
            dtRTo = new DateTimePicker();
            flowLayoutPanel4 = new FlowLayoutPanel();
            lblROther = new Label();
            txtROther = new TextBox();
            flowLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel7.SuspendLayout();
            flowLayoutPanel8.SuspendLayout();
            flowLayoutPanel5.SuspendLayout();
            flowLayoutPanel6.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 1, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel3, 1, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel8, 2, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            tableLayoutPanel1.SetColumnSpan(flowLayoutPanel1, 2);
            flowLayoutPanel1.Controls.Add(label2);
            flowLayoutPanel1.Controls.Add(ttiRoutineSamples);
            flowLayoutPanel1.Controls.Add(btnBringReplicates);
            flowLayoutPanel1.Controls.Add(btnDeleteWorksheet);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            label2.Name = "label2";
            // 
            // ttiRoutineSamples
            // 
            resources.ApplyResources(ttiRoutineSamples, "ttiRoutineSamples");
            ttiRoutineSamples.BackColor = System.Drawing.Color.Transparent;
            ttiRoutineSamples.Image = null;
            ttiRoutineSamples.Name = "ttiRoutineSamples";
            ttiRoutineSamples.TabStop = false;
            // 
            // btnBringReplicates
            // 
            resources.ApplyResources(btnBringReplicates, "btnBringReplicates");
            btnBringReplicates.Name = "btnBringReplicates";
            btnBringReplicates.UseVisualStyleBackColor = true;
            btnBringReplicates.Click += btnBringReplicates_Click;
            // 
            // btnDeleteWorksheet
            // 
            resources.ApplyResources(btnDeleteWorksheet, "btnDeleteWorksheet");
            btnDeleteWorksheet.Name = "btnDeleteWorksheet";
            btnDeleteWorksheet.UseVisualStyleBackColor = true;
            btnDeleteWorksheet.Click += btnDelete_Click;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(flowLayoutPanel3, "flowLayoutPanel3");
            flowLayoutPanel3.Controls.Add(flowLayoutPanel7);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // flowLayoutPanel7
            // 
            resources.ApplyResources(flowLayoutPanel7, "flowLayoutPanel7");
            flowLayoutPanel7.Controls.Add(inpRSd);
            flowLayoutPanel7.Controls.Add(inpRN);
            flowLayoutPanel7.Controls.Add(inpRConcMin);
            flowLayoutPanel7.Controls.Add(inpRMaxConc);
            flowLayoutPanel7.Controls.Add(inpRReplicateN);
            flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // inpRSd
            // 
            resources.ApplyResources(inpRSd, "inpRSd");
            inpRSd.BackColor = System.Drawing.Color.Transparent;
            inpRSd.Compulsory = true;
            inpRSd.DecimalPlaces = null;
            inpRSd.DoubleValue = null;
            inpRSd.FieldType = InputFieldType.Float;
            inpRSd.IntegerValue = null;
            inpRSd.Max = null;
            inpRSd.Min = 0d;
            inpRSd.Name = "inpRSd";
            inpRSd.NeededForNordtestReport = false;
            inpRSd.TextValue = "";
            inpRSd.Unit = "%";
            inpRSd.Valid = false;
            inpRSd.ValueChangeable = true;
            inpRSd.ValueChanged += inpRSd_ValueChanged;
            // 
            // inpRN
            // 
            resources.ApplyResources(inpRN, "inpRN");
            inpRN.BackColor = System.Drawing.Color.Transparent;
            inpRN.Compulsory = false;
            inpRN.DecimalPlaces = 0;
            inpRN.DoubleValue = null;
            inpRN.FieldType = InputFieldType.Float;
            inpRN.IntegerValue = null;
            inpRN.Max = null;
            inpRN.Min = null;
            inpRN.Name = "inpRN";
            inpRN.NeededForNordtestReport = true;
            inpRN.TextValue = "";
            inpRN.Unit = "";
            inpRN.Valid = false;
            inpRN.ValueChangeable = true;
            inpRN.ValueChanged += inpRN_ValueChanged;
            // 
            // inpRConcMin
            // 
            resources.ApplyResources(inpRConcMin, "inpRConcMin");
            inpRConcMin.BackColor = System.Drawing.Color.Transparent;
            inpRConcMin.Compulsory = false;
            inpRConcMin.DecimalPlaces = null;
            inpRConcMin.DoubleValue = null;
            inpRConcMin.FieldType = InputFieldType.Float;
            inpRConcMin.IntegerValue = null;
            inpRConcMin.Max = null;
            inpRConcMin.Min = null;
            inpRConcMin.Name = "inpRConcMin";
            inpRConcMin.NeededForNordtestReport = true;
            inpRConcMin.TextValue = "";
            inpRConcMin.Unit = "";
            inpRConcMin.Valid = false;
            inpRConcMin.ValueChangeable = true;
            inpRConcMin.ValueChanged += inpRConcMin_ValueChanged;
            // 
            // inpRMaxConc
            // 
            resources.ApplyResources(inpRMaxConc, "inpRMaxConc");
            inpRMaxConc.BackColor = System.Drawing.Color.Transparent;
            inpRMaxConc.Compulsory = false;
            inpRMaxConc.DecimalPlaces = null;
            inpRMaxConc.DoubleValue = null;
            inpRMaxConc.FieldType = InputFieldType.Float;
            inpRMaxConc.IntegerValue = null;
            inpRMaxConc.Max = null;
            inpRMaxConc.Min = null;
            inpRMaxConc.Name = "inpRMaxConc";
            inpRMaxConc.NeededForNordtestReport = true;
            inpRMaxConc.TextValue = "";
            inpRMaxConc.Unit = "";
            inpRMaxConc.Valid = false;
            inpRMaxConc.ValueChangeable = true;
            inpRMaxConc.ValueChanged += inpRMaxConc_ValueChanged;
            // 
            // inpRReplicateN
            // 
            resources.ApplyResources(inpRReplicateN, "inpRReplicateN");
            inpRReplicateN.BackColor = System.Drawing.Color.Transparent;
            inpRReplicateN.Compulsory = false;
            inpRReplicateN.DecimalPlaces = 0;
            inpRReplicateN.DoubleValue = null;
            inpRReplicateN.FieldType = InputFieldType.Float;
            inpRReplicateN.IntegerValue = null;
            inpRReplicateN.Max = null;
            inpRReplicateN.Min = null;
            inpRReplicateN.Name = "inpRReplicateN";
            inpRReplicateN.NeededForNordtestReport = true;
            inpRReplicateN.TextValue = "";
            inpRReplicateN.Unit = "";
            inpRReplicateN.Valid = false;
            inpRReplicateN.ValueChangeable = true;
            inpRReplicateN.ValueChanged += inpRReplicateN_ValueChanged;
            // 
            // flowLayoutPanel8
            // 
            flowLayoutPanel8.Controls.Add(flowLayoutPanel5);
            flowLayoutPanel8.Controls.Add(flowLayoutPanel6);
            flowLayoutPanel8.Controls.Add(flowLayoutPanel4);
            resources.ApplyResources(flowLayoutPanel8, "flowLayoutPanel8");
            flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(flowLayoutPanel5, "flowLayoutPanel5");
            flowLayoutPanel5.Controls.Add(lblRFrom);
            flowLayoutPanel5.Controls.Add(compulsoryStar2);
            flowLayoutPanel5.Controls.Add(dtRFrom);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // lblRFrom
            // 
            resources.ApplyResources(lblRFrom, "lblRFrom");
            lblRFrom.Name = "lblRFrom";
            // 
            // compulsoryStar2
            // 
            resources.ApplyResources(compulsoryStar2, "compulsoryStar2");
            compulsoryStar2.Compulsory = true;
            compulsoryStar2.ForeColor = System.Drawing.Color.Green;
            compulsoryStar2.Name = "compulsoryStar2";
            compulsoryStar2.StarCount = 2;
            // 
            // dtRFrom
            // 
            dtRFrom.Checked = false;
            resources.ApplyResources(dtRFrom, "dtRFrom");
            dtRFrom.Name = "dtRFrom";
            dtRFrom.ShowCheckBox = true;
            dtRFrom.ValueChanged += dtRFrom_ValueChanged;
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(flowLayoutPanel6, "flowLayoutPanel6");
            flowLayoutPanel6.Controls.Add(lblRTo);
            flowLayoutPanel6.Controls.Add(compulsoryStar1);
            flowLayoutPanel6.Controls.Add(dtRTo);
            flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // lblRTo
            // 
            resources.ApplyResources(lblRTo, "lblRTo");
            lblRTo.Name = "lblRTo";
            // 
            // compulsoryStar1
            // 
            resources.ApplyResources(compulsoryStar1, "compulsoryStar1");
            compulsoryStar1.Compulsory = true;
            compulsoryStar1.ForeColor = System.Drawing.Color.Green;
            compulsoryStar1.Name = "compulsoryStar1";
            compulsoryStar1.StarCount = 2;
            // 
            // dtRTo
            // 
            dtRTo.Checked = false;
            resources.ApplyResources(dtRTo, "dtRTo");
            dtRTo.Name = "dtRTo";
            dtRTo.ShowCheckBox = true;
            dtRTo.ValueChanged += dtRTo_ValueChanged;
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(flowLayoutPanel4, "flowLayoutPanel4");
            flowLayoutPanel4.Controls.Add(lblROther);
            flowLayoutPanel4.Controls.Add(txtROther);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // lblROther
            // 
            resources.ApplyResources(lblROther, "lblROther");
            lblROther.Name = "lblROther";
            // 
            // txtROther
            // 
            resources.ApplyResources(txtROther, "txtROther");
            txtROther.Name = "txtROther";
            txtROther.TextChanged += txtROther_TextChanged;
            // 
            // RoutineSamplePage
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(flowLayoutPanel2);
            Name = "RoutineSamplePage";
            resources.ApplyResources(this, "$this");
            Load += RoutineSamplePage_Load;
            Controls.SetChildIndex(flowLayoutPanel2, 0);
            flowLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutPanel7.ResumeLayout(false);
            flowLayoutPanel7.PerformLayout();
            flowLayoutPanel8.ResumeLayout(false);
            flowLayoutPanel8.PerformLayout();
            flowLayoutPanel5.ResumeLayout(false);
            flowLayoutPanel5.PerformLayout();
            flowLayoutPanel6.ResumeLayout(false);
            flowLayoutPanel6.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            flowLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }
    }
}
