/*
 * Collects interlaboratory comparison results for the uncertainty solver and stores them as its
 * bias contributor, a series object shared between the solver, the grid and every handler on the
 * page. The entry panel feeds btnAdd_Click, which either creates a new comparison through CreateIC
 * or writes into the one held in _ilcSelected when Edit is true. Every change to the series raises
 * ListChanged, and CheckValidity then sets the wizard's Valid flag and the count message beside
 * btnAdd. Edit, Cancel, Remove and Add all return the page to add mode through Edit = false and
 * Empty, and comparisons imported from ProfWindow2 go straight into the series.
 */
using GarnoRa.Components;
using GarnoRa.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using System.ComponentModel;
using SolmeRenCalculator;

namespace GarnoRa
{
    /// <summary>
    /// A subclass can adapt the page through the virtual CreateIC and the protected setters for
    /// units and button states. All other state is private.
    /// </summary>
    public class InterlabCompPage : WizardPage
    {
        /// <summary>
        /// Backing field for Edit. Only the Edit setter writes it, so the button caption and panel
        /// heading always change together with the mode.
        /// </summary>
        private bool _blnEditMode;
        //current selected interlab comparison in the data grid view   
        private InterlaboratoryComparison _ilcSelected;
        /// <summary>
        /// After construction this is the same instance as UncertaintySolver.BiasContributor, so
        /// grid rows, the validity check and the solver all see one list.
        /// </summary>
        private InterlaboratoryComparisonSeries _ilcs;
        /// <summary>
        /// Captured once in the constructor. CreateIC and the unit headers use this copy, while
        /// btnBringFromPROF_Click reads UncertaintySolver.IsAbsolute directly.
        /// </summary>
        private bool _useAbsoluteValues;

        /// <summary>
        /// Owns the binding source and error provider, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed to InterlaboratoryComparison in InitializeComponent. The constructor then sets the
        /// grid's DataSource to _ilcs instead.
        /// </summary>
        private System.Windows.Forms.BindingSource interlaboratoryComparisonBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Shows the comparison count message next to btnAdd. Only CheckValidity sets it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEdit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        /// <summary>
        /// Heading whose text the Edit setter switches between the new-entry and edit-entry
        /// resources.
        /// </summary>
        private LabelSubSubtitle lblEditInterlabComp;
        private GarnoRa.Components.TooltipImage tooltipImage1;
        /// <summary>
        /// Compulsory float. Its unit follows inpUnit through inpUnit_ValueChanged.
        /// </summary>
        private InputField inpLabResult;
        private InputField inpAssigned;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        /// <summary>
        /// Compulsory float with a minimum of 0. Its unit starts as "%" and becomes the solver unit
        /// in absolute mode.
        /// </summary>
        private InputField inpSd;
        private GarnoRa.Components.TooltipImage tooltipImage2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        /// <summary>
        /// Compulsory integer with a minimum of 1, stored as PartcipantCount.
        /// </summary>
        private InputField inpN;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ButtonStyled btnCancel;
        private ButtonStyled btnAdd;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.Label label2;
        private GarnoRa.Components.CompulsoryStar compulsoryStar4;
        /// <summary>
        /// Stored as the comparison's Arranger.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Label label3;
        private GarnoRa.Components.CompulsoryStar compulsoryStar3;
        /// <summary>
        /// Shows a check box. When unchecked, the stored Date is null.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtMeasurement;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Label label5;
        private GarnoRa.Components.CompulsoryStar compulsoryStar5;
        private System.Windows.Forms.TextBox txtCSMatrix;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCSOther;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelComparisons;
        private LabelSubSubtitle label1;
        /// <summary>
        /// Read-only with single full-row selection and no user-added or user-deleted rows. Columns
        /// are not generated, so the AddRange order fixes the indices used by the unit setters.
        /// </summary>
        private System.Windows.Forms.DataGridView dgComparisons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Opens ProfWindow2 to import comparisons.
        /// </summary>
        private ButtonStyled btnBringFromPROF;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ButtonStyled btnRemove;
        private ButtonStyled btnEdit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Label label4;
        private GarnoRa.Components.CompulsoryStar compulsoryStar1;
        private System.Windows.Forms.CheckBox cbIsMedianOrRobustMean;
        /// <summary>
        /// Optional text field. Its value is stored as each comparison's Unit and copied to the
        /// result and assigned inputs.
        /// </summary>
        private InputField inpUnit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.Label lblAnalyte;
        private GarnoRa.Components.CompulsoryStar compulsoryStar2;
        private System.Windows.Forms.TextBox tbAnalyte;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private GarnoRa.Components.TooltipImage ttiAssignedUC;
        /// <summary>
        /// Optional float with a minimum of 0. The value is stored as a nullable AssignedUC.
        /// </summary>
        private InputField inpAssignedUC;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbAssignedEstimationMethod;
        /// <summary>
        /// Index 0 in the grid. The order continues 1 IsMedianOrRobustMean, 2 MeasuredConc, 3
        /// AssignedConc, 4 AssignedUC, 5 method, 6 count, 7 Sd, 8 Date, then analyte, matrix,
        /// arranger and additional info.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsMedianOrRobustMean;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasuredConc;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssignedConc;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssignedUC;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssignedValueEstimationMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn partcipantCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sd;
        /// <summary>
        /// Bound to the "Date" property, which is the name dgComparisons_CellFormatting matches to
        /// apply the date format.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeMeasured;
        private System.Windows.Forms.DataGridViewTextBoxColumn analyteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matrix;
        private System.Windows.Forms.DataGridViewTextBoxColumn Arranger;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalInformation;

        // constructor
        public InterlabCompPage(UncertaintySolverBase uS, Wizard wizard)
            : base(uS, wizard)
        {
            // Reuse the series already held by the solver so entries survive leaving and
            // re-entering this wizard step. Only when the solver holds some other contributor, or
            // none, is a new empty series created and stored back.
            _ilcs = UncertaintySolver.BiasContributor as InterlaboratoryComparisonSeries;
            // The "as" cast yields null when the solver holds no contributor or a contributor of
            // another type.
            if (_ilcs == null)
            {
                // The chained assignment stores one new instance both in the solver and in _ilcs.
                UncertaintySolver.BiasContributor = _ilcs = new InterlaboratoryComparisonSeries();
            }
            InitializeComponent();
            // Called only after InitializeComponent, so the page passed in already holds all its
            // input controls.
            BindAllCompulsoryInputFields(this);
            // The grid is bound straight to the series, which replaces the binding source set up
            // in InitializeComponent. Adding to or removing from _ilcs therefore updates the rows.
            dgComparisons.DataSource = _ilcs;
            // Every add, remove or import changes the count, so validity of the Next button is
            // re-evaluated here.
            _ilcs.ListChanged += new System.ComponentModel.ListChangedEventHandler(InterlabComps_ListChanged);
            // Add stays disabled until OnCompulsoryValuesChanged finds all compulsory inputs
            // valid.
            btnAdd.Enabled = false;
            //normal behaviour: add not edit
            Edit = false;
            // Read before the unit setters below, which depend on it.
            _useAbsoluteValues = uS.IsAbsolute;
            // From here on, Edit and Remove are enabled only while a grid row is selected.
            dgComparisons.SelectionChanged += new EventHandler(dgComparisons_SelectionChanged);
            // In absolute mode the between-lab spread and the assigned value's uncertainty are
            // expressed in the solver's unit rather than "%", and the unit field is locked to that
            // unit.
            if (_useAbsoluteValues)
            {
                // Turns the "%" in the Sd input and in the header of column 7 into the solver
                // unit. For example, the unit "mg/l" gives a header with "mg/l" in place of "%".
                BetweenLabSdUnit = uS.Unit;
                AssignedUCUnit = uS.Unit;
                // The unit field is locked, but Empty and btnEdit_Click still write its text.
                EnableUnitSet = false;
            }
            UncertaintySolver.BiasContributor = _ilcs;
            // check for the validity for wizard next button
            CheckValidity();
        }

        /// <summary>
        /// Runs when the page is loaded. Design-time hosting skips the focus and validity work.
        /// </summary>
        private void InterlabCompPage_Load(object sender, EventArgs e)
        {
             // initially we go to a measurement result value
            if (!DesignMode)
            {
                inpLabResult.Focus();
                // The unit field starts with the solver's unit. Its ValueChanged handler copies
                // that unit onto the result and assigned inputs.
                inpUnit.TextValue = UncertaintySolver.Unit;
                // Repeats the constructor's check after loading. For example, an empty series
                // shows the "at least two" message on btnAdd.
                CheckValidity();
            }
        }

        /// <summary>
        /// Because MultiSelect is off, the count here is either 0 or 1.
        /// </summary>
        private void dgComparisons_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and Remove follow the grid selection.
            btnEdit.Enabled = btnRemove.Enabled = dgComparisons.SelectedRows != null && dgComparisons.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Raised for every add, remove or reset on the series, including imports.
        /// </summary>
        void InterlabComps_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            CheckValidity();
        }

        /// <summary>
        /// Called whenever a compulsory input changes. It gates only the Add/Edit button, not the
        /// wizard's Next button.
        /// </summary>
        internal override void OnCompulsoryValuesChanged(object sender, EventArgs e)
        {
            // is the add button allowed to be enabled
            btnAdd.Enabled = ValidateControl();
        }

        protected override void OnNextClick(object sender, EventArgs e)
        {
            base.OnNextClick(sender, e);
        }

        /// <summary>
        /// Valid drives the wizard's Next button, and the error provider only explains the state to
        /// the user.
        /// </summary>
        private void CheckValidity()
        {
            // _ilcs is assigned at the start of the constructor, before the first call to this
            // method.
            if (_ilcs != null)
            {
                // Fewer than two comparisons blocks the wizard. Two to five are accepted but show
                // a recommendation. Only the first matching message is shown, and an empty string
                // clears the error icon. For example, a count of 4 gives Valid = true together
                // with the "six recommended" warning.
                Valid = _ilcs.Count >= 2;
                if (_ilcs.Count < 2)
                {
                    errorProvider1.SetError(this.btnAdd, MessageResource.AtLeastTwoInterLabCompHasToBeGiven);
                    return;
                }
                if (_ilcs.Count < 6 )
                {
                    errorProvider1.SetError(this.btnAdd, MessageResource.AtLeastSixInterlabCompRecommended);
                    return;
                }
                // Six or more comparisons clear the icon.
                errorProvider1.SetError(this.btnAdd, "");
            }
        }

       /// <summary>
        /// Creates the interlabComparision. Inheritors of this class could override this method to create other (e.g. absolute)
        /// comparision object. 
        /// </summary>
        protected virtual InterlaboratoryComparison CreateIC(double labResult, double assignedVal, double labSd, int numLabs)
        {
            // The absolute flag is taken from the solver at construction, so every comparison
            // created on this page shares the same mode.
            return new InterlaboratoryComparison(labResult, assignedVal, labSd, numLabs, _useAbsoluteValues);
        }      

       /// <summary>
       /// Sets the unit of the labs result and changes the header text of the dg accordingly
       /// </summary>
        protected string BetweenLabSdUnit
        {
            set
            {
                // Only the displayed unit changes. Values already entered or stored are not
                // converted.
                inpSd.Unit = value;
                // Column 7 is the Sd column in the AddRange order in InitializeComponent.
                // Reordering the columns breaks this index. The "%" placeholder in the header is
                // replaced by the unit. The replacement has an effect only once, because
                // afterwards the header no longer contains "%".
                string strHeader = dgComparisons.Columns[7].HeaderText;
                dgComparisons.Columns[7].HeaderText = strHeader.Replace("%", value);
            }
        }

        protected string AssignedUCUnit
        {
            set
            {
                // As with the Sd unit, changing this label leaves stored values untouched.
                inpAssignedUC.Unit = value;
                // Column 4 is the AssignedUC column. The same index and placeholder rules as
                // BetweenLabSdUnit apply.
                string strHeader = dgComparisons.Columns[4].HeaderText;
                dgComparisons.Columns[4].HeaderText = strHeader.Replace("%", value);
            }
        }

        /// <summary>
        /// Set to false in absolute mode, so the unit cannot be changed from the solver's unit
        /// there.
        /// </summary>
        protected bool EnableUnitSet
        {
            set
            {
                inpUnit.Enabled = value;
            }
        }

        /// <summary>
        /// Enables or disables the button that opens ProfWindow2.
        /// </summary>
        protected bool EnableImportFromMUkitList
        {
            set
            {
                btnBringFromPROF.Enabled = value;
            }
        }
       
        //add or edit the interlab comparison
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // if not editing
            if (!Edit)
            {
                // create a new interlab comparison
                _ilcSelected = CreateIC((double)inpLabResult.DoubleValue, (double)inpAssigned.DoubleValue, (double)inpSd.DoubleValue, (int)inpN.IntegerValue);
                // Adding raises ListChanged, which re-runs CheckValidity.
                _ilcs.Add(_ilcSelected);
            }
            //editing
            else
            {
                // In edit mode the numeric fields are written into the existing item, so its row
                // position stays the same. The casts from the nullable values rely on Add being
                // enabled only after the compulsory fields pass ValidateControl.
                _ilcSelected.Sd = (double)inpSd.DoubleValue;
                _ilcSelected.AssignedConc = (double)inpAssigned.DoubleValue;
                _ilcSelected.MeasuredConc = (double)inpLabResult.DoubleValue;
                _ilcSelected.PartcipantCount = (int)inpN.DoubleValue;
            }

            // The fields below are written in both add and edit mode. Only the numeric core values
            // differ between the two paths.
            _ilcSelected.AssignedUC = inpAssignedUC.DoubleValue;
            // Text boxes are copied as typed, so an empty box stores an empty string. The assigned
            // uncertainty above keeps its nullable value, so an empty field stores null.
            _ilcSelected.AssignedValueEstimationMethod = tbAssignedEstimationMethod.Text;
     
            // In absolute mode this is always the solver's unit, because the field is locked and
            // Empty resets it.
            _ilcSelected.Unit = inpUnit.TextValue;
            _ilcSelected.IsMedianOrRobustMean = cbIsMedianOrRobustMean.Checked;
            _ilcSelected.Analyte = tbAnalyte.Text;
            _ilcSelected.Arranger = txtName.Text;
            // An unchecked date picker stores no date at all, rather than the picker's current
            // value.
            _ilcSelected.Date = dtMeasurement.Checked ? (DateTime?)dtMeasurement.Value : null;
            // The "other" box is stored as AddInfo and the matrix box as Matrix, matching the
            // AdditionalInformation and Matrix columns.
            _ilcSelected.AddInfo = txtCSOther.Text;
            _ilcSelected.Matrix = txtCSMatrix.Text;
            // Editing properties of an existing item need not raise ListChanged, so the grid is
            // repainted explicitly.
            dgComparisons.Refresh();

            // reset status of controls
            Edit = false;
            // Clearing the selection together with Edit = false makes the next click of the button
            // add a new entry instead of overwriting this one.
            _ilcSelected = null;
            // Leaves the form ready for a new entry, with the unit back at the solver's unit.
            Empty();
        }
        
        /// <summary>
        /// Releases the components container, which holds the binding source and error provider,
        /// before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
       //Cancel current operation: Add or Edit
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written to the selected item before Add is clicked, so cancelling an edit
            // leaves it unchanged. _ilcSelected stays set, but the next Add click in add mode
            // replaces it with a new object.
            Edit = false;
            Empty();
        }
        
        //Empty the controls
        private void Empty()
        {
            // The unit returns to the solver's unit rather than to blank. This also resets the
            // units shown on the result and assigned inputs through inpUnit_ValueChanged.
            inpUnit.TextValue = UncertaintySolver.Unit;
            // Each input field is reset through its own Empty, and the plain text boxes below are
            // set to empty strings.
            inpN.Empty();
            inpAssigned.Empty();
            inpLabResult.Empty();
            inpSd.Empty();
            inpAssignedUC.Empty();
            tbAssignedEstimationMethod.Text = "";
            cbIsMedianOrRobustMean.Checked = false;
            tbAnalyte.Text = "";
            txtName.Text = "";
            // Unchecking the picker means the next entry stores no date unless the user ticks it.
            dtMeasurement.Checked = false;
            txtCSOther.Text = "";
            txtCSMatrix.Text = "";
        }

        //Remove the selected interlab comparison(s)
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Rows are collected first and removed afterwards, because removing from the bound
            // list changes SelectedRows while it is being enumerated.
            var removeables = new List<InterlaboratoryComparison>(dgComparisons.SelectedRows.Count);
            // With MultiSelect off this loop sees at most one row, but it handles any number.
            foreach (DataGridViewRow row in dgComparisons.SelectedRows)
            {
                // Rows are bound to _ilcs, so each DataBoundItem is an InterlaboratoryComparison.
                var dataBoundItem = (InterlaboratoryComparison)row.DataBoundItem;
                // If the item being edited is removed, edit mode is left and the inputs are
                // cleared. Otherwise a later click on the Edit/Add button would write into an item
                // no longer in the series.
                if (_ilcSelected==dataBoundItem)
                {
                    // Workaround to avoid edit mode after deleting the selected item while in edit Mode
                    _ilcSelected = null;
                    Edit = false;
                    Empty();
                }
                removeables.Add(dataBoundItem);
            }
            // Removal uses object identity taken from the rows, not row indices, so earlier
            // removals cannot shift the later targets.
            foreach (var interlaboratoryComparison in removeables)
            {
                // Each removal raises ListChanged, so validity is updated after every item.
                _ilcs.Remove(interlaboratoryComparison);
            }
            // Repaints the grid after all removals.
            dgComparisons.Refresh();
        }

        //edit the current selected interlab comparison
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // A click with no selected row does nothing.
            if (dgComparisons.SelectedRows != null && dgComparisons.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so the first selected row is the only one.
                _ilcSelected = (InterlaboratoryComparison)dgComparisons.SelectedRows[0].DataBoundItem;
                //set the control's values
                inpSd.DoubleValue = _ilcSelected.Sd;
                inpLabResult.DoubleValue = _ilcSelected.MeasuredConc;
                inpAssigned.DoubleValue = _ilcSelected.AssignedConc;
                inpN.DoubleValue = _ilcSelected.PartcipantCount;
                // Setting the unit text also updates the units shown on the result and assigned
                // inputs.
                inpUnit.TextValue = _ilcSelected.Unit;
                cbIsMedianOrRobustMean.Checked = _ilcSelected.IsMedianOrRobustMean;
                tbAnalyte.Text = _ilcSelected.Analyte;
                // Restores the optional assigned uncertainty and its estimation method, so saving
                // the edit writes them back unchanged unless the user alters them.
                inpAssignedUC.DoubleValue = _ilcSelected.AssignedUC;
                tbAssignedEstimationMethod.Text = _ilcSelected.AssignedValueEstimationMethod;
                txtName.Text = _ilcSelected.Arranger;
                // The picker is unchecked first so that an entry without a date does not keep the
                // checked state from a previous edit.
                dtMeasurement.Checked = false;
                if (_ilcSelected.Date.HasValue)
                {
                    dtMeasurement.Checked = true;
                    dtMeasurement.Value = _ilcSelected.Date.Value;
                }
                // Matrix and AddInfo go back to the same boxes that btnAdd_Click reads them from.
                txtCSOther.Text = _ilcSelected.AddInfo;
                txtCSMatrix.Text = _ilcSelected.Matrix;
                // Switching to edit mode makes btnAdd_Click update _ilcSelected in place instead
                // of creating a new comparison.
                Edit = true;
            }
        }    
        
        //is it in edit mode?
        private bool Edit
        {
            get { return _blnEditMode; }
            set
            {
                // Both branches set the caption, the heading and the flag together, so they cannot
                // disagree.
                if (value)
                {
                    btnAdd.Text = Resource.Edit;
                    lblEditInterlabComp.Text = Resource.EditComparison;
                    _blnEditMode = true;
                }
                else
                {
                    btnAdd.Text = Resource.Add;
                    lblEditInterlabComp.Text = Resource.NewComparison;
                    _blnEditMode = false;
                }
            }
        }

        /// <summary>
        /// Brings a Muukit List
        /// and select the Interlaboratory comparison
        /// </summary>
        private void btnBringFromPROF_Click(object sender, EventArgs e)
        {
            // The unit is passed only in absolute mode. In relative mode null is passed together
            // with the false flag.
            using (ProfWindow2 profWindow = new ProfWindow2(UncertaintySolver.IsAbsolute, UncertaintySolver.IsAbsolute ? UncertaintySolver.Unit : null))
            {
                // The handler belongs to this dialog instance and goes away with it when the using
                // block disposes the dialog.
                profWindow.InterLabComparisonsSelected += new ProfWindow2.BringingInterLabComparisons(profWindow_InterLabComparisonsSelected);
                // The dialog is modal, so any imported comparisons are already in the series when
                // this call returns.
                profWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Imported comparisons are added as given, each raising ListChanged. They bypass the input
        /// fields and the compulsory-field checks of this page.
        /// </summary>
        void profWindow_InterLabComparisonsSelected(InterlaboratoryComparison[] ilc)
        {
            // Imported items are appended after the existing rows in array order. An empty array
            // changes nothing.
            foreach (var interlaboratoryComparison in ilc)
            {
                _ilcs.Add(interlaboratoryComparison);
            }
        }
        
        /// <summary>
        /// Runs for every cell painted. The property name is lower-cased on each call before it is
        /// compared.
        /// </summary>
        private void dgComparisons_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The column is identified by its bound property name, compared case-insensitively,
            // rather than by its index. Only the column bound to "Date" gets the short date
            // format.
            string mapping = dgComparisons.Columns[e.ColumnIndex].DataPropertyName.ToLower();
            if (mapping == "date")
            {
                ShortFormDateFormat(e);
            }
        }

        /// <summary>
        /// Raised by both user typing and code that sets inpUnit.TextValue, such as Empty and
        /// btnEdit_Click.
        /// </summary>
        private void inpUnit_ValueChanged(object sender, EventArgs e)
        {
            // Only the lab result and the assigned value follow the entered unit. The spread and
            // the assigned uncertainty keep their own unit, which is "%" or the solver unit set in
            // the constructor.
            inpLabResult.Unit = inpUnit.TextValue;
            inpAssigned.Unit = inpUnit.TextValue;
        }

        /// <summary>
        /// Builds the layout and wires the events. Texts, sizes and positions come from the
        /// resource manager, while defaults are set in code: the Sd and assigned-uncertainty inputs
        /// start with the unit "%" and a minimum of 0, and the participant count is an integer with
        /// a minimum of 1. The grid is configured read-only with 13 bound columns and single
        /// full-row selection. The handlers wired are Add, Cancel, Edit, Remove, import, unit
        /// change, cell formatting and page load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterlabCompPage));
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.interlaboratoryComparisonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEditInterlabComp = new LabelSubSubtitle();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.compulsoryStar1 = new GarnoRa.Components.CompulsoryStar();
            this.cbIsMedianOrRobustMean = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage2 = new GarnoRa.Components.TooltipImage();
            this.inpSd = new InputField();
            this.inpUnit = new InputField();
            this.inpLabResult = new InputField();
            this.inpAssigned = new InputField();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.inpN = new InputField();
            this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.ttiAssignedUC = new GarnoRa.Components.TooltipImage();
            this.inpAssignedUC = new InputField();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.tbAssignedEstimationMethod = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.compulsoryStar3 = new GarnoRa.Components.CompulsoryStar();
            this.dtMeasurement = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.compulsoryStar5 = new GarnoRa.Components.CompulsoryStar();
            this.txtCSMatrix = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnalyte = new System.Windows.Forms.Label();
            this.compulsoryStar2 = new GarnoRa.Components.CompulsoryStar();
            this.tbAnalyte = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.compulsoryStar4 = new GarnoRa.Components.CompulsoryStar();
            this.txtName = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCSOther = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new ButtonStyled();
            this.btnAdd = new ButtonStyled();
            this.flowLayoutPanelComparisons = new System.Windows.Forms.FlowLayoutPanel();
            this.dgComparisons = new System.Windows.Forms.DataGridView();
            this.unitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsMedianOrRobustMean = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MeasuredConc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssignedConc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssignedUC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssignedValueEstimationMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partcipantCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTimeMeasured = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.analyteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matrix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Arranger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdditionalInformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBringFromPROF = new ButtonStyled();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRemove = new ButtonStyled();
            this.btnEdit = new ButtonStyled();
            this.label1 = new LabelSubSubtitle();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.interlaboratoryComparisonBindingSource)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelEdit.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel17.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            this.flowLayoutPanel19.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelComparisons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgComparisons)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // interlaboratoryComparisonBindingSource
            // 
            this.interlaboratoryComparisonBindingSource.DataSource = typeof(InterlaboratoryComparison);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanelMain, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // flowLayoutPanelMain
            // 
            this.flowLayoutPanelMain.Controls.Add(this.flowLayoutPanelEdit);
            this.flowLayoutPanelMain.Controls.Add(this.flowLayoutPanelComparisons);
            resources.ApplyResources(this.flowLayoutPanelMain, "flowLayoutPanelMain");
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            // 
            // flowLayoutPanelEdit
            // 
            this.flowLayoutPanelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanelEdit.Controls.Add(this.inpUnit);
            this.flowLayoutPanelEdit.Controls.Add(this.inpLabResult);
            this.flowLayoutPanelEdit.Controls.Add(this.inpAssigned);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel17);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel18);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel15);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanelEdit.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.flowLayoutPanelEdit, "flowLayoutPanelEdit");
            this.flowLayoutPanelEdit.Name = "flowLayoutPanelEdit";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.lblEditInterlabComp);
            this.flowLayoutPanel5.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // lblEditInterlabComp
            // 
            resources.ApplyResources(this.lblEditInterlabComp, "lblEditInterlabComp");
            this.lblEditInterlabComp.Name = "lblEditInterlabComp";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = null;
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // flowLayoutPanel12
            // 
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel12.Controls.Add(this.cbIsMedianOrRobustMean);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // flowLayoutPanel13
            // 
            resources.ApplyResources(this.flowLayoutPanel13, "flowLayoutPanel13");
            this.flowLayoutPanel13.Controls.Add(this.label4);
            this.flowLayoutPanel13.Controls.Add(this.compulsoryStar1);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // compulsoryStar1
            // 
            resources.ApplyResources(this.compulsoryStar1, "compulsoryStar1");
            this.compulsoryStar1.Compulsory = true;
            this.compulsoryStar1.ForeColor = System.Drawing.Color.Red;
            this.compulsoryStar1.Name = "compulsoryStar1";
            // 
            // cbIsMedianOrRobustMean
            // 
            resources.ApplyResources(this.cbIsMedianOrRobustMean, "cbIsMedianOrRobustMean");
            this.cbIsMedianOrRobustMean.Name = "cbIsMedianOrRobustMean";
            this.cbIsMedianOrRobustMean.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage2);
            this.flowLayoutPanel3.Controls.Add(this.inpSd);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // tooltipImage2
            // 
            resources.ApplyResources(this.tooltipImage2, "tooltipImage2");
            this.tooltipImage2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage2.Image = null;
            this.tooltipImage2.Name = "tooltipImage2";
            this.tooltipImage2.TabStop = false;
            // 
            // inpSd
            // 
            resources.ApplyResources(this.inpSd, "inpSd");
            this.inpSd.BackColor = System.Drawing.Color.Transparent;
            this.inpSd.Compulsory = true;
            this.inpSd.DecimalPlaces = null;
            this.inpSd.DoubleValue = null;
            this.inpSd.FieldType = InputFieldType.Float;
            this.inpSd.IntegerValue = null;
            this.inpSd.Max = null;
            this.inpSd.Min = 0D;
            this.inpSd.Name = "inpSd";
            this.inpSd.NeededForNordtestReport = false;
            this.inpSd.TextValue = "";
            this.inpSd.Unit = "%";
            this.inpSd.Valid = false;
            this.inpSd.ValueChangeable = true;
            // 
            // inpUnit
            // 
            resources.ApplyResources(this.inpUnit, "inpUnit");
            this.inpUnit.BackColor = System.Drawing.Color.Transparent;
            this.inpUnit.Compulsory = false;
            this.inpUnit.DecimalPlaces = null;
            this.inpUnit.DoubleValue = null;
            this.inpUnit.FieldType = InputFieldType.Text;
            this.inpUnit.IntegerValue = null;
            this.inpUnit.Max = null;
            this.inpUnit.Min = null;
            this.inpUnit.Name = "inpUnit";
            this.inpUnit.NeededForNordtestReport = true;
            this.inpUnit.TextValue = "";
            this.inpUnit.Unit = "";
            this.inpUnit.Valid = false;
            this.inpUnit.ValueChangeable = true;
            this.inpUnit.ValueChanged += new System.EventHandler(this.inpUnit_ValueChanged);
            // 
            // inpLabResult
            // 
            resources.ApplyResources(this.inpLabResult, "inpLabResult");
            this.inpLabResult.BackColor = System.Drawing.Color.Transparent;
            this.inpLabResult.Compulsory = true;
            this.inpLabResult.DecimalPlaces = null;
            this.inpLabResult.DoubleValue = null;
            this.inpLabResult.FieldType = InputFieldType.Float;
            this.inpLabResult.IntegerValue = null;
            this.inpLabResult.Max = null;
            this.inpLabResult.Min = null;
            this.inpLabResult.Name = "inpLabResult";
            this.inpLabResult.NeededForNordtestReport = false;
            this.inpLabResult.TextValue = "";
            this.inpLabResult.Unit = "";
            this.inpLabResult.Valid = false;
            this.inpLabResult.ValueChangeable = true;
            // 
            // inpAssigned
            // 
            resources.ApplyResources(this.inpAssigned, "inpAssigned");
            this.inpAssigned.BackColor = System.Drawing.Color.Transparent;
            this.inpAssigned.Compulsory = true;
            this.inpAssigned.DecimalPlaces = null;
            this.inpAssigned.DoubleValue = null;
            this.inpAssigned.FieldType = InputFieldType.Float;
            this.inpAssigned.IntegerValue = null;
            this.inpAssigned.Max = null;
            this.inpAssigned.Min = null;
            this.inpAssigned.Name = "inpAssigned";
            this.inpAssigned.NeededForNordtestReport = false;
            this.inpAssigned.TextValue = "";
            this.inpAssigned.Unit = "";
            this.inpAssigned.Valid = false;
            this.inpAssigned.ValueChangeable = true;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.inpN);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // inpN
            // 
            resources.ApplyResources(this.inpN, "inpN");
            this.inpN.BackColor = System.Drawing.Color.Transparent;
            this.inpN.Compulsory = true;
            this.inpN.DecimalPlaces = 0;
            this.inpN.DoubleValue = null;
            this.inpN.FieldType = InputFieldType.Integer;
            this.inpN.IntegerValue = null;
            this.inpN.Max = null;
            this.inpN.Min = 1D;
            this.inpN.Name = "inpN";
            this.inpN.NeededForNordtestReport = false;
            this.inpN.TextValue = "";
            this.inpN.Unit = null;
            this.inpN.Valid = false;
            this.inpN.ValueChangeable = true;
            // 
            // flowLayoutPanel17
            // 
            resources.ApplyResources(this.flowLayoutPanel17, "flowLayoutPanel17");
            this.flowLayoutPanel17.Controls.Add(this.ttiAssignedUC);
            this.flowLayoutPanel17.Controls.Add(this.inpAssignedUC);
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            // 
            // ttiAssignedUC
            // 
            resources.ApplyResources(this.ttiAssignedUC, "ttiAssignedUC");
            this.ttiAssignedUC.BackColor = System.Drawing.Color.Transparent;
            this.ttiAssignedUC.Image = null;
            this.ttiAssignedUC.Name = "ttiAssignedUC";
            this.ttiAssignedUC.TabStop = false;
            // 
            // inpAssignedUC
            // 
            resources.ApplyResources(this.inpAssignedUC, "inpAssignedUC");
            this.inpAssignedUC.BackColor = System.Drawing.Color.Transparent;
            this.inpAssignedUC.Compulsory = false;
            this.inpAssignedUC.DecimalPlaces = null;
            this.inpAssignedUC.DoubleValue = null;
            this.inpAssignedUC.FieldType = InputFieldType.Float;
            this.inpAssignedUC.IntegerValue = null;
            this.inpAssignedUC.Max = null;
            this.inpAssignedUC.Min = 0D;
            this.inpAssignedUC.Name = "inpAssignedUC";
            this.inpAssignedUC.NeededForNordtestReport = false;
            this.inpAssignedUC.TextValue = "";
            this.inpAssignedUC.Unit = "%";
            this.inpAssignedUC.Valid = false;
            this.inpAssignedUC.ValueChangeable = true;
            // 
            // flowLayoutPanel18
            // 
            resources.ApplyResources(this.flowLayoutPanel18, "flowLayoutPanel18");
            this.flowLayoutPanel18.Controls.Add(this.flowLayoutPanel19);
            this.flowLayoutPanel18.Controls.Add(this.tbAssignedEstimationMethod);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            // 
            // flowLayoutPanel19
            // 
            resources.ApplyResources(this.flowLayoutPanel19, "flowLayoutPanel19");
            this.flowLayoutPanel19.Controls.Add(this.label7);
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbAssignedEstimationMethod
            // 
            resources.ApplyResources(this.tbAssignedEstimationMethod, "tbAssignedEstimationMethod");
            this.tbAssignedEstimationMethod.Name = "tbAssignedEstimationMethod";
            // 
            // flowLayoutPanel8
            // 
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel8.Controls.Add(this.dtMeasurement);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // flowLayoutPanel7
            // 
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Controls.Add(this.label3);
            this.flowLayoutPanel7.Controls.Add(this.compulsoryStar3);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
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
            // dtMeasurement
            // 
            this.dtMeasurement.Checked = false;
            resources.ApplyResources(this.dtMeasurement, "dtMeasurement");
            this.dtMeasurement.Name = "dtMeasurement";
            this.dtMeasurement.ShowCheckBox = true;
            // 
            // flowLayoutPanel10
            // 
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel10.Controls.Add(this.txtCSMatrix);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // flowLayoutPanel9
            // 
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Controls.Add(this.label5);
            this.flowLayoutPanel9.Controls.Add(this.compulsoryStar5);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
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
            // 
            // flowLayoutPanel15
            // 
            resources.ApplyResources(this.flowLayoutPanel15, "flowLayoutPanel15");
            this.flowLayoutPanel15.Controls.Add(this.flowLayoutPanel16);
            this.flowLayoutPanel15.Controls.Add(this.tbAnalyte);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            // 
            // flowLayoutPanel16
            // 
            resources.ApplyResources(this.flowLayoutPanel16, "flowLayoutPanel16");
            this.flowLayoutPanel16.Controls.Add(this.lblAnalyte);
            this.flowLayoutPanel16.Controls.Add(this.compulsoryStar2);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            // 
            // lblAnalyte
            // 
            resources.ApplyResources(this.lblAnalyte, "lblAnalyte");
            this.lblAnalyte.Name = "lblAnalyte";
            // 
            // compulsoryStar2
            // 
            resources.ApplyResources(this.compulsoryStar2, "compulsoryStar2");
            this.compulsoryStar2.Compulsory = true;
            this.compulsoryStar2.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar2.Name = "compulsoryStar2";
            this.compulsoryStar2.StarCount = 2;
            // 
            // tbAnalyte
            // 
            resources.ApplyResources(this.tbAnalyte, "tbAnalyte");
            this.tbAnalyte.Name = "tbAnalyte";
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanel6.Controls.Add(this.txtName);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // flowLayoutPanel14
            // 
            resources.ApplyResources(this.flowLayoutPanel14, "flowLayoutPanel14");
            this.flowLayoutPanel14.Controls.Add(this.label2);
            this.flowLayoutPanel14.Controls.Add(this.compulsoryStar4);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // compulsoryStar4
            // 
            resources.ApplyResources(this.compulsoryStar4, "compulsoryStar4");
            this.compulsoryStar4.Compulsory = true;
            this.compulsoryStar4.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar4.Name = "compulsoryStar4";
            this.compulsoryStar4.StarCount = 2;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // flowLayoutPanel11
            // 
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Controls.Add(this.label6);
            this.flowLayoutPanel11.Controls.Add(this.txtCSOther);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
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
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // flowLayoutPanelComparisons
            // 
            this.flowLayoutPanelComparisons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelComparisons.Controls.Add(this.dgComparisons);
            this.flowLayoutPanelComparisons.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.flowLayoutPanelComparisons, "flowLayoutPanelComparisons");
            this.flowLayoutPanelComparisons.Name = "flowLayoutPanelComparisons";
            // 
            // dgComparisons
            // 
            this.dgComparisons.AllowUserToAddRows = false;
            this.dgComparisons.AllowUserToDeleteRows = false;
            this.dgComparisons.AllowUserToResizeColumns = false;
            this.dgComparisons.AllowUserToResizeRows = false;
            this.dgComparisons.AutoGenerateColumns = false;
            this.dgComparisons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgComparisons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unitDataGridViewTextBoxColumn,
            this.IsMedianOrRobustMean,
            this.MeasuredConc,
            this.AssignedConc,
            this.AssignedUC,
            this.AssignedValueEstimationMethod,
            this.partcipantCountDataGridViewTextBoxColumn,
            this.Sd,
            this.DateTimeMeasured,
            this.analyteDataGridViewTextBoxColumn,
            this.Matrix,
            this.Arranger,
            this.AdditionalInformation});
            this.dgComparisons.DataSource = this.interlaboratoryComparisonBindingSource;
            resources.ApplyResources(this.dgComparisons, "dgComparisons");
            this.dgComparisons.MultiSelect = false;
            this.dgComparisons.Name = "dgComparisons";
            this.dgComparisons.ReadOnly = true;
            rowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            rowsCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgComparisons.RowsDefaultCellStyle = rowsCellStyle;
            this.dgComparisons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgComparisons.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgComparisons_CellFormatting);
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.DataPropertyName = "Unit";
            resources.ApplyResources(this.unitDataGridViewTextBoxColumn, "unitDataGridViewTextBoxColumn");
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            this.unitDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // IsMedianOrRobustMean
            // 
            this.IsMedianOrRobustMean.DataPropertyName = "IsMedianOrRobustMean";
            resources.ApplyResources(this.IsMedianOrRobustMean, "IsMedianOrRobustMean");
            this.IsMedianOrRobustMean.Name = "IsMedianOrRobustMean";
            this.IsMedianOrRobustMean.ReadOnly = true;
            // 
            // MeasuredConc
            // 
            this.MeasuredConc.DataPropertyName = "MeasuredConc";
            resources.ApplyResources(this.MeasuredConc, "MeasuredConc");
            this.MeasuredConc.Name = "MeasuredConc";
            this.MeasuredConc.ReadOnly = true;
            // 
            // AssignedConc
            // 
            this.AssignedConc.DataPropertyName = "AssignedConc";
            resources.ApplyResources(this.AssignedConc, "AssignedConc");
            this.AssignedConc.Name = "AssignedConc";
            this.AssignedConc.ReadOnly = true;
            // 
            // AssignedUC
            // 
            this.AssignedUC.DataPropertyName = "AssignedUC";
            resources.ApplyResources(this.AssignedUC, "AssignedUC");
            this.AssignedUC.Name = "AssignedUC";
            this.AssignedUC.ReadOnly = true;
            // 
            // AssignedValueEstimationMethod
            // 
            this.AssignedValueEstimationMethod.DataPropertyName = "AssignedValueEstimationMethod";
            resources.ApplyResources(this.AssignedValueEstimationMethod, "AssignedValueEstimationMethod");
            this.AssignedValueEstimationMethod.Name = "AssignedValueEstimationMethod";
            this.AssignedValueEstimationMethod.ReadOnly = true;
            // 
            // partcipantCountDataGridViewTextBoxColumn
            // 
            this.partcipantCountDataGridViewTextBoxColumn.DataPropertyName = "PartcipantCount";
            resources.ApplyResources(this.partcipantCountDataGridViewTextBoxColumn, "partcipantCountDataGridViewTextBoxColumn");
            this.partcipantCountDataGridViewTextBoxColumn.Name = "partcipantCountDataGridViewTextBoxColumn";
            this.partcipantCountDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Sd
            // 
            this.Sd.DataPropertyName = "Sd";
            resources.ApplyResources(this.Sd, "Sd");
            this.Sd.Name = "Sd";
            this.Sd.ReadOnly = true;
            // 
            // DateTimeMeasured
            // 
            this.DateTimeMeasured.DataPropertyName = "Date";
            resources.ApplyResources(this.DateTimeMeasured, "DateTimeMeasured");
            this.DateTimeMeasured.Name = "DateTimeMeasured";
            this.DateTimeMeasured.ReadOnly = true;
            // 
            // analyteDataGridViewTextBoxColumn
            // 
            this.analyteDataGridViewTextBoxColumn.DataPropertyName = "Analyte";
            resources.ApplyResources(this.analyteDataGridViewTextBoxColumn, "analyteDataGridViewTextBoxColumn");
            this.analyteDataGridViewTextBoxColumn.Name = "analyteDataGridViewTextBoxColumn";
            this.analyteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Matrix
            // 
            this.Matrix.DataPropertyName = "Matrix";
            resources.ApplyResources(this.Matrix, "Matrix");
            this.Matrix.Name = "Matrix";
            this.Matrix.ReadOnly = true;
            // 
            // Arranger
            // 
            this.Arranger.DataPropertyName = "Arranger";
            resources.ApplyResources(this.Arranger, "Arranger");
            this.Arranger.Name = "Arranger";
            this.Arranger.ReadOnly = true;
            // 
            // AdditionalInformation
            // 
            this.AdditionalInformation.DataPropertyName = "AddInfo";
            resources.ApplyResources(this.AdditionalInformation, "AdditionalInformation");
            this.AdditionalInformation.Name = "AdditionalInformation";
            this.AdditionalInformation.ReadOnly = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnBringFromPROF, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnBringFromPROF
            // 
            resources.ApplyResources(this.btnBringFromPROF, "btnBringFromPROF");
            this.btnBringFromPROF.Name = "btnBringFromPROF";
            this.btnBringFromPROF.UseVisualStyleBackColor = true;
            this.btnBringFromPROF.Click += new System.EventHandler(this.btnBringFromPROF_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnRemove);
            this.flowLayoutPanel1.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // InterlabCompPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "InterlabCompPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.InterlabCompPage_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.interlaboratoryComparisonBindingSource)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelEdit.ResumeLayout(false);
            this.flowLayoutPanelEdit.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel17.ResumeLayout(false);
            this.flowLayoutPanel17.PerformLayout();
            this.flowLayoutPanel18.ResumeLayout(false);
            this.flowLayoutPanel18.PerformLayout();
            this.flowLayoutPanel19.ResumeLayout(false);
            this.flowLayoutPanel19.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanelComparisons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgComparisons)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
