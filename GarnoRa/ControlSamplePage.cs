/*
 * Edits one control sample's summary values on a wizard page: SD, mean concentration, row count,
 * date range, matrix and extra info, all held by the solver's control sample manager. The
 * constructor and BindControlDictionary fill the controls from the manager while _blnSetUp holds
 * back write-back; after that, each change handler calls BindToControlSamples, which copies every
 * field back. When the manager's calculator has valid worksheet rows, the page switches to a bound
 * mode that shows the calculator's results and locks those fields. Importing through the worksheet
 * dialog enters that mode, and deleting the worksheet keeps the shown numbers as manual values and
 * unlocks the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolmeRenCalculator;
using GarnoRa.Resources;

namespace GarnoRa
{
	public class ControlSamplePage : WizardPage
	{
		/// <summary>
		/// While true, the change handlers skip writing back to the sample manager. Setting control
		/// values in InitializeComponent and BindControlDictionary raises ValueChanged, and a
		/// half-filled page would otherwise overwrite the stored values.
		/// </summary>
		private bool _blnSetUp = false;
		/// <summary>
		/// Fixed at construction. It selects whether the SD field reads and writes AbsSd or Sd on
		/// the sample manager.
		/// </summary>
		private bool _useAbsoluteValues;
		
		private System.ComponentModel.IContainer components;
		private ButtonStyled btnOpenWorkSheet;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private LabelSubSubtitle lblCS;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private GarnoRa.Components.TooltipImage tooltipImage1;
		private InputField inpCSConc;
		private InputField inpCSN;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtCSFrom;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dtCSTo;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtCSMatrix;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtCSOther;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private GarnoRa.Components.CompulsoryStar compulsoryStar3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private GarnoRa.Components.CompulsoryStar compulsoryStar4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private GarnoRa.Components.CompulsoryStar compulsoryStar5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private InputField inpCSSd;
        private ButtonStyled btnDeleteWorksheet;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private GarnoRa.LabelSubSubtitle labelSubSubtitle1;
		
		//
		// Constructor
		//
		public ControlSamplePage(UncertaintySolverBase uS, Wizard wizard, bool useAbsoluteValues) : base(uS, wizard)
		{
			// Common page settings
			_blnSetUp = true;

			// Must be set before BindControlDictionary, which uses it to pick the SD source.
			_useAbsoluteValues = useAbsoluteValues;
			
			// Controls initialization
			InitializeComponent();
			
			// Bind dictionary to interface controls
			BindControlDictionary();
			
			// The mean concentration uses the solver's unit in both modes.
			inpCSConc.Unit = this.UncertaintySolver.Unit;

			if (useAbsoluteValues)
			{
				// Relative mode keeps the designer unit "%". Only an absolute SD shares the
				// solver's concentration unit.
				inpCSSd.Unit = this.UncertaintySolver.Unit;
			}
			
			// Deferred validation
			BindAllCompulsoryInputFields(this);
			// Validation runs after binding, so stored values count toward the page's initial
			// validity.
			Valid = ValidateControl();
				
			// From here on, every control change is written back to the sample manager.
			_blnSetUp = false;
		}

		/// <summary>
		/// Fills the controls from the sample manager. When the worksheet calculator has valid
		/// rows, its values replace the stored ones and the fields are locked.
		/// </summary>
		private void BindControlDictionary()
		{
			// The manager is written here as well as read, because rounded values are stored back
			// into it.
			SampleManager cSampleMan = UncertaintySolver.ControlSampleManager;

			txtCSMatrix.Text = cSampleMan.Matrix; 
			txtCSOther.Text = cSampleMan.AddInfo;
			
			if (_useAbsoluteValues)
			{
				if (cSampleMan.AbsSd.HasValue)
				{
					// A null or NaN SD is neither rounded nor shown, so the field keeps its
					// current value, which is empty at construction.
					if (double.IsNaN(cSampleMan.AbsSd.Value) == false)
					{
						// The rounded value is stored back as well as shown, so the manager
						// matches the field. For example, 1.234567891 becomes 1.23457.
						cSampleMan.AbsSd = Math.Round(cSampleMan.AbsSd.Value,5);
						inpCSSd.DoubleValue = cSampleMan.AbsSd; 
					}
				}
			}
			else
			{
				if(cSampleMan.Sd.HasValue)
				{
					if (double.IsNaN(cSampleMan.Sd.Value)==false)
					{
						cSampleMan.Sd = Math.Round(cSampleMan.Sd.Value,5);
						inpCSSd.DoubleValue = cSampleMan.Sd; 
					}
				}
			}

			// Same rule as the SD: a null or NaN mean leaves inpCSConc unchanged.
			if (cSampleMan.Avg.HasValue)
			{
				if (double.IsNaN(cSampleMan.Avg.Value)==false)
				{
					cSampleMan.Avg = Math.Round(cSampleMan.Avg.Value, 5);
					inpCSConc.DoubleValue = cSampleMan.Avg; 
				}
			}

			// A row count of zero or less leaves the field empty rather than showing 0.
			if (cSampleMan.RowCount > 0) 
			{
				inpCSN.IntegerValue = cSampleMan.RowCount;
			}
			
			// Both pickers start unchecked, so a missing date shows as unset instead of keeping a
			// previous value.
			dtCSFrom.Checked = false;
			dtCSTo.Checked = false;

			// Checked is set before Value, so a stored date is shown as set.
			if (cSampleMan.DateTimeFrom.HasValue)
			{
				dtCSFrom.Checked = true;
				dtCSFrom.Value = cSampleMan.DateTimeFrom.Value;
			}

			if (cSampleMan.DateTimeTo.HasValue)
			{
				dtCSTo.Checked = true;
				dtCSTo.Value = cSampleMan.DateTimeTo.Value;
			}

			// Test series related inicialization 
			SampleCalculator sampleCalc = cSampleMan.Calculator;
			// Valid worksheet rows mean binding mode: SD, count and mean come from the calculator,
			// not from the persisted fields.
			if (sampleCalc.TestSeriesDictionary.ValidRows.Count > 0)
			{
				// Change to binding mode
				if (sampleCalc != null && sampleCalc.TestSeriesDictionary.ValidRows.Count > 0)
				{
					// The mode picks which calculator result fills the SD field, matching the
					// manager property that BindToControlSamples writes.
					if (_useAbsoluteValues)
					{
						// These calculator values are only shown here, because _blnSetUp is true
						// in both callers. The import handler writes them right after through
						// BindToControlSamples. On the constructor path they reach the manager
						// only on a later edit or delete.
						inpCSSd.DoubleValue = Math.Round(sampleCalc.AbsSd,5);
					}
					else
					{
						inpCSSd.DoubleValue = Math.Round(sampleCalc.Sd,5);
					}
					// The count comes from the calculator's valid rows, so it can differ from the
					// persisted RowCount.
					inpCSN.IntegerValue = sampleCalc.ValidRows().Count;
					inpCSConc.DoubleValue = Math.Round(sampleCalc.Avg,5);
				}
				
				// Only dates that have a value are locked. A missing date stays editable.
				SetBindedMode(cSampleMan.DateTimeFrom, cSampleMan.DateTimeTo);
			}
			else
			{
				// Change to Persited mode
				UnSetBindedMode();
			}
		}
		
		/// <summary>
		/// Locks the fields that the worksheet supplies and offers change and delete instead of
		/// import.
		/// </summary>
		private void SetBindedMode(DateTime? dtMin, DateTime? dtMax)
		{
			// Deactivate controls
			inpCSSd.Enabled = false;
			// Locking changes only editability. The values already bound stay in the controls and
			// the manager.
			inpCSN.Enabled = false;
			inpCSConc.Enabled = false;

			if (dtMin.HasValue)
			{
				dtCSFrom.Enabled = false;
				dtCSFrom.Checked = true;
				dtCSFrom.Value = dtMin.Value;
			}
			if (dtMax.HasValue)
			{
				dtCSTo.Enabled = false;
				dtCSTo.Checked = true;
				dtCSTo.Value = dtMax.Value;
			}

            // The same button and click handler serve both import and change. Only this label,
            // reset in UnSetBindedMode, tells the two apart.
            btnOpenWorkSheet.Text = Resource.ChangeWorksheet;
            btnDeleteWorksheet.Visible = true;
		}
		
		private void UnSetBindedMode()
		{
			// The worksheet link is dropped by giving the calculator a new dictionary. This also
			// runs on the constructor path whenever there are no valid rows.
			SampleCalculator sampleCalc = UncertaintySolver.ControlSampleManager.Calculator;

			// reset listTestSeriesResults  
			sampleCalc.TestSeriesDictionary = new TestSeriesReplicateDictionary();
			// reactivate controls
			inpCSSd.Enabled = true;
			inpCSN.Enabled = true;
			inpCSConc.Enabled = true;
			// Both pickers are unlocked unconditionally, including one that SetBindedMode left
			// enabled because it had no date.
			dtCSFrom.Enabled = true;
			dtCSTo.Enabled = true;

            btnOpenWorkSheet.Text = Resource.BringFromWorksheet;
			btnDeleteWorksheet.Visible = false;
		}

		/// <summary>
		/// Writes to AbsSd or Sd depending on the page mode. The other property is left untouched.
		/// </summary>
		protected virtual void BindSdToTestSeriesListResults(TestSeriesListResults testSeriesListResults, double? val)
		{
			if (_useAbsoluteValues)
			{
				testSeriesListResults.AbsSd = val;
			}
			else
			{
				testSeriesListResults.Sd = val;
			}
		}

		protected override void OnNextClick(object sender, EventArgs e)
		{
			base.OnNextClick (sender, e);
		}

		private void ControlSamplePage_Load(object sender, EventArgs e)
		{
			// Skipped in the designer, where focusing a child control is not wanted.
			if (!this.DesignMode)
			{
				// Validity is recomputed on Load as well as in the constructor, so it reflects the
				// controls once the page is shown.
				inpCSSd.Focus();
				Valid = ValidateControl();
			}
		}

		//
		// Open worksheet
		//
		private void btnOpenWorkSheet_Click(object sender, EventArgs e)
		{
            // Both first import and later worksheet changes come through here.
            OpenWorksheet();
		}

        protected virtual void OpenWorksheet()
        {
            // The dialog gets the same calculator instance the page reads from, plus the absolute
            // mode, so it works in the same SD kind.
            SampleCalculator cSampleCalc = UncertaintySolver.ControlSampleManager.Calculator;
            // The using block disposes the dialog once it closes, and the event subscription goes
            // with it.
            using (ControlSamplesWindow controlSamplesWindow = new ControlSamplesWindow(UncertaintySolver, cSampleCalc, _useAbsoluteValues))
            {
                controlSamplesWindow.SampleSeriesCreated += new ControlSamplesWindow.CreatedControlSampleSeries(controlSampleWindow_SampleSeriesCreated);
                // Modal. The SampleSeriesCreated handler runs before this call returns.
                controlSamplesWindow.ShowDialog();
            }
        }
		
		/// <summary>
		/// Runs while the modal dialog is still open. The order matters: store the dictionary,
		/// rebind with write-back held back, then write all fields once.
		/// </summary>
		protected void controlSampleWindow_SampleSeriesCreated(TestSeriesReplicateDictionary testSeriesDictionary)
		{
			// A null dictionary leaves the page and the calculator unchanged.
			if (testSeriesDictionary != null)
			{	
				UncertaintySolver.ControlSampleManager.Calculator.TestSeriesDictionary = testSeriesDictionary;
				
				// Bind values to interface. As in the constructor, the change handlers wait until
				// every field is filled; the filled fields are then written back once.
				_blnSetUp = true;
				BindControlDictionary();
				_blnSetUp = false;
				// False keeps the new dictionary linked. True would replace it with a new one and
				// drop the import just made.
				BindToControlSamples(false);
			}
		}

		//
		// Bind inputFields to UncertaintySolver control sample
		//
		private void BindToControlSamples(bool overrideTestSeriesDictionary)
		{
			// If controls were completed, binding if done
			if (!_blnSetUp)
			{
				// Any exception is caught and ignored. Fields assigned before it keep their new
				// values, and later ones keep their old values.
				try
				{
					SampleManager cSampleMan = UncertaintySolver.ControlSampleManager;
					
					// Only the delete-worksheet handler passes true; every change handler passes
					// false.
					if (overrideTestSeriesDictionary)
					{
						// Dropping the worksheet link before copying the fields keeps the imported
						// numbers as manually entered values. The calculator takes no null, so the
						// link is dropped with an empty dictionary.
						cSampleMan.Calculator.TestSeriesDictionary = new TestSeriesReplicateDictionary();
					}

					// Bind controls value to ControlSamples listTestSeriesResult
					if (_useAbsoluteValues)
					{
						// Only the property for the page's mode is written. The other SD property
						// keeps whatever it held.
						cSampleMan.AbsSd = inpCSSd.DoubleValue;
					}
					else
					{
						cSampleMan.Sd = inpCSSd.DoubleValue;
					}

					// The count field's value is stored in both modes. In bound mode it holds the
					// calculator's valid row count, so that number is persisted.
					cSampleMan.RowCount = inpCSN.IntegerValue;
					cSampleMan.Avg = inpCSConc.DoubleValue;

					// The unit is copied from the solver on every write, so the manager picks up a
					// changed solver unit on the next edit.
					cSampleMan.Unit = UncertaintySolver.Unit;

					// An unchecked picker is stored as no date, whatever its displayed value.
					cSampleMan.DateTimeFrom = !dtCSFrom.Checked ? null : (DateTime?)dtCSFrom.Value;
					cSampleMan.DateTimeTo = !dtCSTo.Checked ? null : (DateTime?)dtCSTo.Value;
					cSampleMan.AddInfo = txtCSOther.Text;
					cSampleMan.Matrix = txtCSMatrix.Text;

				}
				catch
				{
				}
			}
		}
	
		/// <summary>
		/// Every handler below runs the same full copy, so one edit stores all fields, not just the
		/// one that changed.
		/// </summary>
		private void inpCSN_ValueChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void dtCSFrom_ValueChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void dtCSTo_ValueChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void txtCSMatrix_TextChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void txtCSOther_TextChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void inpCSSd_ValueChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void inpCSConc_ValueChanged(object sender, EventArgs e)
		{
			BindToControlSamples(false);
		}

		private void btnDeleteWorksheet_Click(object sender, EventArgs e)
		{
			// Must run before UnSetBindedMode, so the values still shown are saved before the
			// fields unlock.
			BindToControlSamples(true);
			
			// This replaces the calculator's dictionary once more, after the write above has
			// already replaced it, then unlocks the fields and restores the import label.
			UnSetBindedMode();
		
		}

		//
		// For testing Cancel result
		//
		delegate void PassingValueBackOnCancel();


		//
		// Clean up resources
		//
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing explicitly. base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		//
		//  Initialize components
		//
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlSamplePage));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSubSubtitle1 = new GarnoRa.LabelSubSubtitle();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.btnOpenWorkSheet = new ButtonStyled();
            this.btnDeleteWorksheet = new ButtonStyled();
            this.lblCS = new GarnoRa.LabelSubSubtitle();
            this.inpCSConc = new GarnoRa.InputField();
            this.inpCSSd = new GarnoRa.InputField();
            this.inpCSN = new GarnoRa.InputField();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.compulsoryStar3 = new GarnoRa.Components.CompulsoryStar();
            this.dtCSFrom = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.compulsoryStar4 = new GarnoRa.Components.CompulsoryStar();
            this.dtCSTo = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.compulsoryStar5 = new GarnoRa.Components.CompulsoryStar();
            this.txtCSMatrix = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCSOther = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.labelSubSubtitle1);
            this.flowLayoutPanel1.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenWorkSheet);
            this.flowLayoutPanel1.Controls.Add(this.btnDeleteWorksheet);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelSubSubtitle1
            // 
            resources.ApplyResources(this.labelSubSubtitle1, "labelSubSubtitle1");
            this.labelSubSubtitle1.Name = "labelSubSubtitle1";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = null;
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // btnOpenWorkSheet
            // 
            resources.ApplyResources(this.btnOpenWorkSheet, "btnOpenWorkSheet");
            this.btnOpenWorkSheet.Name = "btnOpenWorkSheet";
            this.btnOpenWorkSheet.UseVisualStyleBackColor = true;
            this.btnOpenWorkSheet.Click += new System.EventHandler(this.btnOpenWorkSheet_Click);
            // 
            // btnDeleteWorksheet
            // 
            resources.ApplyResources(this.btnDeleteWorksheet, "btnDeleteWorksheet");
            this.btnDeleteWorksheet.Name = "btnDeleteWorksheet";
            this.btnDeleteWorksheet.UseVisualStyleBackColor = true;
            this.btnDeleteWorksheet.Click += new System.EventHandler(this.btnDeleteWorksheet_Click);
            // 
            // lblCS
            // 
            resources.ApplyResources(this.lblCS, "lblCS");
            this.lblCS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCS.Name = "lblCS";
            // 
            // inpCSConc
            // 
            resources.ApplyResources(this.inpCSConc, "inpCSConc");
            this.inpCSConc.BackColor = System.Drawing.Color.Transparent;
            this.inpCSConc.Compulsory = false;
            this.inpCSConc.DecimalPlaces = null;
            this.inpCSConc.DoubleValue = null;
            this.inpCSConc.FieldType = GarnoRa.InputFieldType.Float;
            this.inpCSConc.IntegerValue = null;
            this.inpCSConc.Max = null;
            this.inpCSConc.Min = ((double?)(0D));
            this.inpCSConc.Name = "inpCSConc";
            this.inpCSConc.NeededForNordtestReport = true;
            this.inpCSConc.TextValue = "";
            this.inpCSConc.Unit = "";
            this.inpCSConc.Valid = false;
            this.inpCSConc.ValueChangeable = true;
            this.inpCSConc.ValueChanged += new System.EventHandler(this.inpCSConc_ValueChanged);
            // 
            // inpCSSd
            // 
            resources.ApplyResources(this.inpCSSd, "inpCSSd");
            this.inpCSSd.BackColor = System.Drawing.Color.Transparent;
            this.inpCSSd.Compulsory = true;
            this.inpCSSd.DecimalPlaces = null;
            this.inpCSSd.DoubleValue = null;
            this.inpCSSd.FieldType = GarnoRa.InputFieldType.Float;
            this.inpCSSd.IntegerValue = null;
            this.inpCSSd.Max = null;
            this.inpCSSd.Min = ((double?)(0D));
            this.inpCSSd.Name = "inpCSSd";
            this.inpCSSd.NeededForNordtestReport = false;
            this.inpCSSd.TextValue = "";
            this.inpCSSd.Unit = "%";
            this.inpCSSd.Valid = false;
            this.inpCSSd.ValueChangeable = true;
            this.inpCSSd.ValueChanged += new System.EventHandler(this.inpCSSd_ValueChanged);
            // 
            // inpCSN
            // 
            resources.ApplyResources(this.inpCSN, "inpCSN");
            this.inpCSN.BackColor = System.Drawing.Color.Transparent;
            this.inpCSN.Compulsory = false;
            this.inpCSN.DecimalPlaces = ((int?)(0));
            this.inpCSN.DoubleValue = null;
            this.inpCSN.FieldType = GarnoRa.InputFieldType.Integer;
            this.inpCSN.IntegerValue = null;
            this.inpCSN.Max = null;
            this.inpCSN.Min = ((double?)(0D));
            this.inpCSN.Name = "inpCSN";
            this.inpCSN.NeededForNordtestReport = true;
            this.inpCSN.TextValue = "";
            this.inpCSN.Unit = "";
            this.inpCSN.Valid = false;
            this.inpCSN.ValueChangeable = true;
            this.inpCSN.ValueChanged += new System.EventHandler(this.inpCSN_ValueChanged);
            // 
            // flowLayoutPanel8
            // 
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel8.Controls.Add(this.dtCSFrom);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.label3);
            this.flowLayoutPanel5.Controls.Add(this.compulsoryStar3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // compulsoryStar3
            // 
            resources.ApplyResources(this.compulsoryStar3, "compulsoryStar3");
            this.compulsoryStar3.Compulsory = true;
            this.compulsoryStar3.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar3.Name = "compulsoryStar3";
            this.compulsoryStar3.StarCount = 2;
            // 
            // dtCSFrom
            // 
            this.dtCSFrom.Checked = false;
            resources.ApplyResources(this.dtCSFrom, "dtCSFrom");
            this.dtCSFrom.Name = "dtCSFrom";
            this.dtCSFrom.ShowCheckBox = true;
            this.dtCSFrom.ValueChanged += new System.EventHandler(this.dtCSFrom_ValueChanged);
            // 
            // flowLayoutPanel9
            // 
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel9.Controls.Add(this.dtCSTo);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.label4);
            this.flowLayoutPanel4.Controls.Add(this.compulsoryStar4);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // compulsoryStar4
            // 
            resources.ApplyResources(this.compulsoryStar4, "compulsoryStar4");
            this.compulsoryStar4.Compulsory = true;
            this.compulsoryStar4.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar4.Name = "compulsoryStar4";
            this.compulsoryStar4.StarCount = 2;
            // 
            // dtCSTo
            // 
            this.dtCSTo.Checked = false;
            resources.ApplyResources(this.dtCSTo, "dtCSTo");
            this.dtCSTo.Name = "dtCSTo";
            this.dtCSTo.ShowCheckBox = true;
            this.dtCSTo.ValueChanged += new System.EventHandler(this.dtCSTo_ValueChanged);
            // 
            // flowLayoutPanel10
            // 
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel10.Controls.Add(this.txtCSMatrix);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.label5);
            this.flowLayoutPanel3.Controls.Add(this.compulsoryStar5);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // compulsoryStar5
            // 
            resources.ApplyResources(this.compulsoryStar5, "compulsoryStar5");
            this.compulsoryStar5.Compulsory = true;
            this.compulsoryStar5.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar5.Name = "compulsoryStar5";
            this.compulsoryStar5.StarCount = 2;
            // 
            // txtCSMatrix
            // 
            resources.ApplyResources(this.txtCSMatrix, "txtCSMatrix");
            this.txtCSMatrix.Name = "txtCSMatrix";
            this.txtCSMatrix.TextChanged += new System.EventHandler(this.txtCSMatrix_TextChanged);
            // 
            // flowLayoutPanel11
            // 
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel11.Controls.Add(this.txtCSOther);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.label6);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtCSOther
            // 
            resources.ApplyResources(this.txtCSOther, "txtCSOther");
            this.txtCSOther.Name = "txtCSOther";
            this.txtCSOther.TextChanged += new System.EventHandler(this.txtCSOther_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel12, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel7, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel12
            // 
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.inpCSSd);
            this.flowLayoutPanel6.Controls.Add(this.inpCSConc);
            this.flowLayoutPanel6.Controls.Add(this.inpCSN);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel11);
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // ControlSamplePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlSamplePage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ControlSamplePage_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
