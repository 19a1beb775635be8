/*
 * Edits one Method object in place: Bind fills the text boxes from it, and each box's Validating
 * handler copies its text back. The Method's concentration levels appear in a read-only grid. Each
 * level is wrapped in an UncertaintySolverFormatter held in _usfList, and the grid shows that list
 * through a BindingListView sorted by lower limit. Every add, replace or remove goes through
 * AddUncertaintySolver and DeleteUncertaintySolver, so _method.ConcentrationLevels and _usfList
 * change together. Adding and editing open a modal ConcentrationLevelWindow whose
 * ExitConcentrationWindow event returns to clw_ExitConcentrationWindow, and _ucBeingEdited decides
 * there whether the result replaces a level. Two flags let the unit combo box tell a user's change
 * from one made by code, and a change is confirmed first when levels exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using SolmeRenCalculator;
using GarnoRa.Components;
using GarnoRa.Properties;
using GarnoRa.RootApplication;
using GarnoRa.Resources;
using System.Drawing;

namespace GarnoRa
{
    /// <summary>
    /// Page for editing one Method: its descriptive fields are written back into the Method when
    /// each field is left, and its concentration levels are shown in a sorted, read-only grid, one
    /// row per level.
    /// </summary>
    public class MethodPage : UserControlStyled
    {
        /// <summary>
        /// When true, the unit combo box handlers ignore text and selection changes because the
        /// code itself is writing drpUnits.Text, as Bind does and as ChangeUnit does when it
        /// reverts a declined change.
        /// </summary>
        private bool _blnChangeUnitWithoutConsequences;
        /// <summary>
        /// Set by drpUnits_TextChanged when the unit text is edited by hand; drpUnits_Validated
        /// then calls ChangeUnit once and clears it.
        /// </summary>
        private bool _blnManuallyChangedUnit;
        /// <summary>
        /// The Method being edited; field and level changes are written straight into this
        /// instance, which the Method property returns.
        /// </summary>
        private Method _method;
        /// <summary>
        /// Null while a new level is being added; btnEdit_Click sets it to the selected level so
        /// the window's result replaces that level instead of being appended.
        /// </summary>
        private UncertaintySolverBase _ucBeingEdited;
        /// <summary>
        /// Holds one formatter per level in _method.ConcentrationLevels; the grid reads it through
        /// the sorted view built in Bind, not directly.
        /// </summary>
        private BindingList<UncertaintySolverFormatter> _usfList;

        /// <summary>
        /// Designer container; it owns uncertaintySolverFormatterBindingSource and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private ButtonStyled btnAdd;
        private ButtonStyled btnRemove;
        private ButtonStyled btnEdit;
        protected LabelTitle lblWelcomeTitlePageTitle;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbOther;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMatrix;
        private System.Windows.Forms.TextBox tbAnalysisMethod;
        private System.Windows.Forms.Label lblMatrix;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblAnalyte;
        private System.Windows.Forms.TextBox tbAnalyte;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPreparation;
        private LabelSubSubtitle lblAnalysed;
        private LabelSubSubtitle lblSpesification;
        private ButtonStyled buttonStyled1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource uncertaintySolverFormatterBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private GarnoRa.Components.CompulsoryStar compulsoryStar2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private GarnoRa.Components.CompulsoryStar compulsoryStar1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1001;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ButtonStyled btnAddAbsolute;
        private GarnoRa.Components.TooltipImage tooltipImage1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private GarnoRa.Components.TooltipImage tooltipImage2;
        private System.Windows.Forms.ComboBox drpUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn reproducibilityTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn biasTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private GarnoRa.Components.TooltipImage tooltipImage3;

        /// <summary>
        /// Parameterless constructor starts from an empty Method.
        /// </summary>
        public MethodPage() : this(new Method())
        {
        }

        /// <summary>
        /// The given Method is kept by reference and edited in place.
        /// </summary>
        public MethodPage(Method method)
        {
            // Both unit flags must be false before InitializeComponent, so that events raised
            // while the controls are built are handled as normal.
            _blnManuallyChangedUnit = false;
            _blnChangeUnitWithoutConsequences = false;
            InitializeComponent();

            _method = method;
            // Setter = null til ConcentrationLevel som man klikker p?.
            _ucBeingEdited = null;
            // The items are added before Bind writes the stored unit into drpUnits.Text, so that
            // text can match an existing item.
            AddUnitsToDropDown();

            Bind();
            // Called once by hand so Edit and Remove start disabled or enabled to match the
            // initial grid selection.
            dataGridView1_SelectionChanged(dataGridView1, new EventArgs());
            // Subscribed after Bind because Bind creates a new _usfList, and a handler attached to
            // an earlier list would never fire.
            _usfList.ListChanged += _usfList_ListChanged;
            dataGridView1.RowPrePaint += dataGridView1_RowPrePaint;
            // InitializeComponent sets this image to null, so it has to be loaded here, after the
            // designer code has run.
            tooltipImage1.Image = Components.Misc.LoadImage("absrelative2.png");
            
        }

        /// <summary>
        /// Runs before each row is painted and picks its background from the level's IsReady, so
        /// the colours track changes whenever the grid is refreshed.
        /// </summary>
        void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow dgvr = dataGridView1.Rows[e.RowIndex];
            // The grid is bound to a BindingListView, so each row's DataBoundItem is an ObjectView
            // wrapper and the formatter is reached through its Object property.
            UncertaintySolverBase us = ((Equin.ApplicationFramework.ObjectView<UncertaintySolverFormatter>)dgvr.DataBoundItem).Object.UncertaintySolver;
            // Levels that are not ready are painted red and ready ones green, so incomplete levels
            // stand out.
            if (!us.IsReady)
            {
                dgvr.DefaultCellStyle.BackColor = Color.FromArgb(231,36,41);
                return;
            }
            dgvr.DefaultCellStyle.BackColor = Color.Green;

        }
        /// <summary>
        /// Add and Remove on _usfList raise ListChanged; refreshing repaints every row so
        /// RowPrePaint recolours them.
        /// </summary>
        void _usfList_ListChanged(object sender, ListChangedEventArgs e)
        {
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Called once, from the constructor, after the units are in the drop-down and before the
        /// ListChanged handler is attached.
        /// </summary>
        private void Bind()
        {
            // Raised while Bind writes the unit into the combo box, so the TextChanged and
            // SelectedIndexChanged handlers ignore this load and ask nothing.
            _blnChangeUnitWithoutConsequences = true;
            tbName.Text = _method.Name;
            drpUnits.Text = _method.Unit;
            tbOther.Text = _method.AdditionalInformation;
            tbAnalysisMethod.Text = _method.AnalysisMethod;
            tbAnalyte.Text = _method.Analyte;
            tbMatrix.Text = _method.Matrix;
            tbPreparation.Text = _method.Preparation;
            // Each level is wrapped in a new formatter in the current order of
            // ConcentrationLevels; the sort below is applied to the view wrapping this list.
            _usfList = new BindingList<UncertaintySolverFormatter>(_method.ConcentrationLevels.Select(us => new UncertaintySolverFormatter(us)).ToList());
            var usfView = new Equin.ApplicationFramework.BindingListView<UncertaintySolverFormatter>(_usfList);
            // Sorts by LimitLow in ascending order, with levels that have no lower limit first and
            // equal limits kept together. For example, lower limits 10, null and 5 are shown as
            // null, 5, 10.
            usfView.ApplySort((us1, us2) => us1.UncertaintySolver.LimitLow != us2.UncertaintySolver.LimitLow
                ? !us1.UncertaintySolver.LimitLow.HasValue ? -1
                : !us2.UncertaintySolver.LimitLow.HasValue ? 1
                : us1.UncertaintySolver.LimitLow < us2.UncertaintySolver.LimitLow ? -1 : 1
                : 0);
            // This view replaces the designer's binding source; the seven columns read formatter
            // properties by DataPropertyName, and no others are generated because
            // AutoGenerateColumns is false.
            dataGridView1.DataSource = usfView;
            _blnChangeUnitWithoutConsequences = false;
        }

        /// <summary>
        /// Wired to the control's Load event in InitializeComponent.
        /// </summary>
        private void ConcentrationLevels_Load(object sender, EventArgs e)
        {
            // Skips focusing when the page is opened in the designer.
            if (DesignMode)
                return;
            tbName.Focus();
        }

        /// <summary>
        /// Adds Settings.Default.Units in their stored order; it does not clear the list first, so
        /// it is called only once.
        /// </summary>
        private void AddUnitsToDropDown()
        {
            // The unit choices come from application settings, and the user may also type a unit
            // that is not in the list.
            var units = Settings.Default.Units;
            foreach (string unit in units)
                drpUnits.Items.Add(unit);
        }

        /// <summary>
        /// Opens a modal window for a new UncertaintySolver. The level becomes part of the Method
        /// only when the window hands it back through ExitConcentrationWindow, and because
        /// _ucBeingEdited is still null it is appended.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var uSolver = new UncertaintySolver();
            // The new level is given its Method before the window opens, so the window can use the
            // method's data.
            uSolver.Method = _method;
            // Lager vindu for å legge til nytt konsentrasjonsnivå.
            using (var clw = new ConcentrationLevelWindow(_method, uSolver))
            {
                clw.ExitConcentrationWindow += clw_ExitConcentrationWindow;
                // ShowDialog returns only when the window has closed, and the using block then
                // disposes it.
                clw.ShowDialog();
            }
        }

        /// <summary>
        /// Read-only; it returns the same instance the constructor received, including every change
        /// made on this page.
        /// </summary>
        public Method Method
        {
            get
            {
                return _method;
            }
        }


        //Kjøres når man har lukket ConcentrationLevel-vinduet.
        private void clw_ExitConcentrationWindow(UncertaintySolverBase uncertaintySolver)
        {
            // A null result means the window was closed without a level to keep, and the list is
            // left as it was.
            if (uncertaintySolver != null)
            {
                //legg til i liste
                if (_ucBeingEdited == null)
                {
                    // Reached for both add buttons, and for an edit only when _ucBeingEdited was
                    // cleared.
                    AddUncertaintySolver(uncertaintySolver);
                }
                else
                {
                    //slett og legg til igjen for neste funksjon som lagt inn i UncertaintySolverFormatter
                    DeleteUncertaintySolver(_ucBeingEdited);
                    // A replace is a delete followed by an add. If the window returns the same
                    // object it was given, that object is removed from both lists and then added
                    // back as a new formatter.
                    AddUncertaintySolver(uncertaintySolver);
                }
            }
            // Cleared in every case so the next window that closes is handled as an add, not as an
            // edit.
            _ucBeingEdited = null;
            // Repaints all rows, so RowPrePaint recolours them from each level's current IsReady
            // even when neither list changed.
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Precondition: _usfList must hold a formatter that wraps this exact level, otherwise
        /// indexing the empty array throws.
        /// </summary>
        private void DeleteUncertaintySolver(UncertaintySolverBase usToBeDeleted)
        {
            // The model and the display list are kept in step: each change is made in
            // _method.ConcentrationLevels and in _usfList together.
            _method.ConcentrationLevels.Remove(usToBeDeleted);
            // The formatter is found by reference to the level it wraps.
            _usfList.Remove(_usfList.Where(usf => usf.UncertaintySolver == usToBeDeleted).ToArray()[0]);
        }

        /// <summary>
        /// Appends the level to the model and a new formatter to the display list; ListChanged on
        /// _usfList then refreshes the grid.
        /// </summary>
        private void AddUncertaintySolver(UncertaintySolverBase uncertaintySolver)
        {
            _method.ConcentrationLevels.Add(uncertaintySolver);
            _usfList.Add(new UncertaintySolverFormatter(uncertaintySolver));
        }

        //Når man klikker "slett konsentrasjonsnivå".
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless a row is selected, and the user must confirm with Yes.
            if (dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            if (MessageBox.Show(MessageResource.AreYouSureYouWantToRemoveConcentrationLevel, Resource.Warning, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The selected row's DataBoundItem is an ObjectView wrapper, and Object yields the
            // formatter.
            var usf = ((Equin.ApplicationFramework.ObjectView<UncertaintySolverFormatter>)dataGridView1.SelectedRows[0].DataBoundItem).Object;
            // Goes through DeleteUncertaintySolver so the level leaves both the Method and the
            // display list.
            DeleteUncertaintySolver(usf.UncertaintySolver);
        }

        //Redigering av ConcentrationLevel sendes videre til ConcentrationLevel.
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            // The selected level is remembered so clw_ExitConcentrationWindow knows to replace it
            // rather than add a new one.
            _ucBeingEdited = ((Equin.ApplicationFramework.ObjectView<UncertaintySolverFormatter>)dataGridView1.SelectedRows[0].DataBoundItem).Object.UncertaintySolver;
            // The level is linked to this page's Method before the window opens, just as new
            // levels are in the add handlers.
            _ucBeingEdited.Method = _method;
            // Lager vindu for å legge til nytt konsentrasjonsnivå.
            using (var clw = new ConcentrationLevelWindow(_method, _ucBeingEdited))
            {
                clw.ExitConcentrationWindow += clw_ExitConcentrationWindow;
                clw.ShowDialog();
            }
        }

        #region Valideringsvindu
        private void tbAnalysisMethod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each Validating handler copies the text into the Method when the field is left. None
            // of them cancels, so any text is accepted, including an empty one.
            _method.AnalysisMethod = tbAnalysisMethod.Text;
        }

        private void tbName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _method.Name = tbName.Text;
        }

        private void tbAnalyte_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _method.Analyte = tbAnalyte.Text;
        }

        private void tbMatrix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _method.Matrix = tbMatrix.Text;
        }

        private void tbPreparation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _method.Preparation = tbPreparation.Text;
        }

        private void tbOther_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _method.AdditionalInformation = tbOther.Text;
        }
        #endregion

        /// <summary>
        /// Opens a modal report for the current Method. Text boxes write into _method on
        /// Validating, which normally runs when focus moves from a box to this button.
        /// </summary>
        private void buttonStyled1_Click(object sender, EventArgs e)
        {
            using (var rw = new ReportHtml.ReportWindow(_method))
            {
                rw.ShowDialog();
            }
        }

        /// <summary>
        /// Also called by hand from the constructor so the buttons match the selection before the
        /// first selection event.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // The grid allows only one selected row, so both buttons act on SelectedRows[0].
            btnEdit.Enabled = btnRemove.Enabled =  dataGridView1.SelectedRows != null && dataGridView1.SelectedRows.Count > 0;
        }

        private void tableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs after the combo box loses focus and passes validation.
        /// </summary>
        private void drpUnits_Validated(object sender, EventArgs e)
        {
            // A typed unit is applied only when the combo box is left, so the user is not asked on
            // every keystroke.
            if (_blnManuallyChangedUnit)
            {
                ChangeUnit();
                _blnManuallyChangedUnit = false;
            }
        }

        /// <summary>
        /// Any text change the code did not make marks the unit as changed by hand; nothing is
        /// applied until Validated or a list selection.
        /// </summary>
        private void drpUnits_TextChanged(object sender, EventArgs e)
        {
            if (_blnChangeUnitWithoutConsequences)
            {
                return;
            }
            _blnManuallyChangedUnit = true;
        }

        /// <summary>
        /// A pick from the list is applied here, not when the combo box is left.
        /// </summary>
        private void drpUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_blnChangeUnitWithoutConsequences)
            {
                return;
            }
            // A choice from the list is applied at once. The flag is cleared afterwards so the
            // later Validated event does not ask a second time.
            ChangeUnit();
            _blnManuallyChangedUnit = false;
        }

        /// <summary>
        /// Applies drpUnits.Text as the Method's unit or reverts it. For example, if the stored
        /// unit is "mg/L", the user types " g/L " and levels exist, Yes stores "g/L", while No sets
        /// the text back to "mg/L".
        /// </summary>
        private void ChangeUnit()
        {
            // With no concentration levels there is nothing to convert, so the unit is changed
            // without asking.
            if (_method.ConcentrationLevels.Count == 0 || MessageBox.Show(
                MessageResource.UnitChangesUnitsInConcentrationLevels, 
                Resource.Warning, 
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The unit is stored trimmed, which is also how it is matched against the list
                // items when the change is reverted.
                _method.Unit = drpUnits.Text.Trim();
            }
            else
            {
                // If the user declines, the combo box is set back to the stored unit. The flag
                // stops this reset from being seen as a new change.
                _blnChangeUnitWithoutConsequences = true;
                // The stored unit is added to the list if it is missing, so it can be shown even
                // when it was typed by hand.
                if (drpUnits.Items.Cast<string>().Count(s => s.Trim() == _method.Unit) == 0)
                {
                    // Needed when the stored unit was typed by hand earlier and is not among the
                    // settings units.
                    drpUnits.Items.Add(_method.Unit);
                }
                // This assignment raises TextChanged and may raise SelectedIndexChanged; the flag
                // set above makes both handlers return at once.
                drpUnits.Text = _method.Unit;
                // Cleared only after the reset so later user edits are handled again.
                _blnChangeUnitWithoutConsequences = false;
            }
        }

        private void btnAddAbsolute_Click(object sender, EventArgs e)
        {
            // Same as btnAdd_Click, but creates an absolute level instead of a relative one.
            var uSolver = new UncertaintySolverAbsolute();
            uSolver.Method = _method;
            // Lager vindu for å legge til nytt konsentrasjonsnivå.
            using (var clw = new ConcentrationLevelWindow(_method, uSolver))
            {
                // The same exit handler is used, and with _ucBeingEdited null the new level is
                // appended.
                clw.ExitConcentrationWindow += clw_ExitConcentrationWindow;
                clw.ShowDialog();
            }
        }

        /// <summary>
        /// Disposing components also disposes the designer binding source it owns.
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
        /// Designer-built layout: sizes, texts and positions come from the resources, and the
        /// handlers used above are wired here. The grid is made read-only, single-select and
        /// full-row-select, and it is given a placeholder binding source that Bind replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodPage));
            this.lblWelcomeTitlePageTitle = new LabelTitle();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.drpUnits = new System.Windows.Forms.ComboBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbMatrix = new System.Windows.Forms.TextBox();
            this.tbAnalysisMethod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPreparation = new System.Windows.Forms.TextBox();
            this.tbAnalyte = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reproducibilityTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.biasTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uncertaintySolverFormatterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblAnalysed = new LabelSubSubtitle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.btnAdd = new ButtonStyled();
            this.btnAddAbsolute = new ButtonStyled();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.compulsoryStar2 = new GarnoRa.Components.CompulsoryStar();
            this.label3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.compulsoryStar1 = new GarnoRa.Components.CompulsoryStar();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1001 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.tbOther = new System.Windows.Forms.TextBox();
            this.buttonStyled1 = new ButtonStyled();
            this.lblSpesification = new LabelSubSubtitle();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEdit = new ButtonStyled();
            this.btnRemove = new ButtonStyled();
            this.lblAnalyte = new System.Windows.Forms.Label();
            this.tooltipImage2 = new GarnoRa.Components.TooltipImage();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblMatrix = new System.Windows.Forms.Label();
            this.tooltipImage3 = new GarnoRa.Components.TooltipImage();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uncertaintySolverFormatterBindingSource)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWelcomeTitlePageTitle
            // 
            resources.ApplyResources(this.lblWelcomeTitlePageTitle, "lblWelcomeTitlePageTitle");
            this.lblWelcomeTitlePageTitle.Name = "lblWelcomeTitlePageTitle";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.drpUnits, 4, 6);
            this.tableLayoutPanel.Controls.Add(this.tbName, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.lblName, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.tbMatrix, 4, 9);
            this.tableLayoutPanel.Controls.Add(this.tbAnalysisMethod, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.label1, 2, 10);
            this.tableLayoutPanel.Controls.Add(this.label5, 1, 10);
            this.tableLayoutPanel.Controls.Add(this.tbPreparation, 1, 11);
            this.tableLayoutPanel.Controls.Add(this.tbAnalyte, 2, 9);
            this.tableLayoutPanel.Controls.Add(this.dataGridView1, 1, 13);
            this.tableLayoutPanel.Controls.Add(this.lblAnalysed, 1, 12);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 1, 14);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel2, 1, 15);
            this.tableLayoutPanel.Controls.Add(this.pictureBox1, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel1001, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel6, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.tbOther, 2, 11);
            this.tableLayoutPanel.Controls.Add(this.buttonStyled1, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblSpesification, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.label4, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel3, 4, 14);
            this.tableLayoutPanel.Controls.Add(this.lblAnalyte, 2, 8);
            this.tableLayoutPanel.Controls.Add(this.tooltipImage2, 5, 6);
            this.tableLayoutPanel.Controls.Add(this.lblUnits, 4, 5);
            this.tableLayoutPanel.Controls.Add(this.lblMatrix, 4, 8);
            this.tableLayoutPanel.Controls.Add(this.tooltipImage3, 3, 8);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_Paint);
            // 
            // drpUnits
            // 
            resources.ApplyResources(this.drpUnits, "drpUnits");
            this.drpUnits.DropDownWidth = 100;
            this.drpUnits.FormattingEnabled = true;
            this.drpUnits.Name = "drpUnits";
            this.drpUnits.SelectedIndexChanged += new System.EventHandler(this.drpUnits_SelectedIndexChanged);
            this.drpUnits.TextChanged += new System.EventHandler(this.drpUnits_TextChanged);
            this.drpUnits.Validated += new System.EventHandler(this.drpUnits_Validated);
            // 
            // tbName
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tbName, 3);
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.Validating += new System.ComponentModel.CancelEventHandler(this.tbName_Validating);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // tbMatrix
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tbMatrix, 2);
            resources.ApplyResources(this.tbMatrix, "tbMatrix");
            this.tbMatrix.Name = "tbMatrix";
            this.tbMatrix.Validating += new System.ComponentModel.CancelEventHandler(this.tbMatrix_Validating);
            // 
            // tbAnalysisMethod
            // 
            resources.ApplyResources(this.tbAnalysisMethod, "tbAnalysisMethod");
            this.tbAnalysisMethod.Name = "tbAnalysisMethod";
            this.tbAnalysisMethod.Validating += new System.ComponentModel.CancelEventHandler(this.tbAnalysisMethod_Validating);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel.SetColumnSpan(this.label1, 2);
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbPreparation
            // 
            resources.ApplyResources(this.tbPreparation, "tbPreparation");
            this.tbPreparation.Name = "tbPreparation";
            this.tbPreparation.Validating += new System.ComponentModel.CancelEventHandler(this.tbPreparation_Validating);
            // 
            // tbAnalyte
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tbAnalyte, 2);
            resources.ApplyResources(this.tbAnalyte, "tbAnalyte");
            this.tbAnalyte.Name = "tbAnalyte";
            this.tbAnalyte.Validating += new System.ComponentModel.CancelEventHandler(this.tbAnalyte_Validating);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.reproducibilityTypeDataGridViewTextBoxColumn,
            this.biasTypeDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.tableLayoutPanel.SetColumnSpan(this.dataGridView1, 5);
            this.dataGridView1.DataSource = this.uncertaintySolverFormatterBindingSource;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "LimitLow";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "LimitHigh";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // reproducibilityTypeDataGridViewTextBoxColumn
            // 
            this.reproducibilityTypeDataGridViewTextBoxColumn.DataPropertyName = "ReproducibilityType";
            resources.ApplyResources(this.reproducibilityTypeDataGridViewTextBoxColumn, "reproducibilityTypeDataGridViewTextBoxColumn");
            this.reproducibilityTypeDataGridViewTextBoxColumn.Name = "reproducibilityTypeDataGridViewTextBoxColumn";
            this.reproducibilityTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // biasTypeDataGridViewTextBoxColumn
            // 
            this.biasTypeDataGridViewTextBoxColumn.DataPropertyName = "BiasType";
            resources.ApplyResources(this.biasTypeDataGridViewTextBoxColumn, "biasTypeDataGridViewTextBoxColumn");
            this.biasTypeDataGridViewTextBoxColumn.Name = "biasTypeDataGridViewTextBoxColumn";
            this.biasTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "StdReproducibility";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "StdBias";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "ExpandedUncertainty";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // uncertaintySolverFormatterBindingSource
            // 
            this.uncertaintySolverFormatterBindingSource.DataSource = typeof(GarnoRa.RootApplication.UncertaintySolverFormatter);
            // 
            // lblAnalysed
            // 
            resources.ApplyResources(this.lblAnalysed, "lblAnalysed");
            this.tableLayoutPanel.SetColumnSpan(this.lblAnalysed, 3);
            this.lblAnalysed.Name = "lblAnalysed";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel1.Controls.Add(this.btnAdd);
            this.flowLayoutPanel1.Controls.Add(this.btnAddAbsolute);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = null;
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAbsolute
            // 
            resources.ApplyResources(this.btnAddAbsolute, "btnAddAbsolute");
            this.btnAddAbsolute.Name = "btnAddAbsolute";
            this.btnAddAbsolute.UseVisualStyleBackColor = true;
            this.btnAddAbsolute.Click += new System.EventHandler(this.btnAddAbsolute_Click);
            // 
            // flowLayoutPanel2
            // 
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel2, 5);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.compulsoryStar2);
            this.flowLayoutPanel5.Controls.Add(this.label3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // compulsoryStar2
            // 
            resources.ApplyResources(this.compulsoryStar2, "compulsoryStar2");
            this.compulsoryStar2.Compulsory = true;
            this.compulsoryStar2.ForeColor = System.Drawing.Color.Red;
            this.compulsoryStar2.Name = "compulsoryStar2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.compulsoryStar1);
            this.flowLayoutPanel4.Controls.Add(this.label2);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // compulsoryStar1
            // 
            resources.ApplyResources(this.compulsoryStar1, "compulsoryStar1");
            this.compulsoryStar1.Compulsory = true;
            this.compulsoryStar1.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar1.Name = "compulsoryStar1";
            this.compulsoryStar1.StarCount = 2;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pictureBox1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.pictureBox1, 3);
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel.SetRowSpan(this.pictureBox1, 5);
            this.pictureBox1.TabStop = false;
            // 
            // flowLayoutPanel1001
            // 
            resources.ApplyResources(this.flowLayoutPanel1001, "flowLayoutPanel1001");
            this.flowLayoutPanel1001.Name = "flowLayoutPanel1001";
            // 
            // flowLayoutPanel6
            // 
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel6, 3);
            this.flowLayoutPanel6.Controls.Add(this.lblWelcomeTitlePageTitle);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // tbOther
            // 
            this.tableLayoutPanel.SetColumnSpan(this.tbOther, 4);
            resources.ApplyResources(this.tbOther, "tbOther");
            this.tbOther.Name = "tbOther";
            this.tbOther.Validating += new System.ComponentModel.CancelEventHandler(this.tbOther_Validating);
            // 
            // buttonStyled1
            // 
            resources.ApplyResources(this.buttonStyled1, "buttonStyled1");
            this.buttonStyled1.Name = "buttonStyled1";
            this.buttonStyled1.UseVisualStyleBackColor = true;
            this.buttonStyled1.Click += new System.EventHandler(this.buttonStyled1_Click);
            // 
            // lblSpesification
            // 
            resources.ApplyResources(this.lblSpesification, "lblSpesification");
            this.lblSpesification.Name = "lblSpesification";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel3, 2);
            this.flowLayoutPanel3.Controls.Add(this.btnEdit);
            this.flowLayoutPanel3.Controls.Add(this.btnRemove);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblAnalyte
            // 
            resources.ApplyResources(this.lblAnalyte, "lblAnalyte");
            this.lblAnalyte.Name = "lblAnalyte";
            // 
            // tooltipImage2
            // 
            resources.ApplyResources(this.tooltipImage2, "tooltipImage2");
            this.tooltipImage2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage2.Image = null;
            this.tooltipImage2.Name = "tooltipImage2";
            this.tooltipImage2.TabStop = false;
            // 
            // lblUnits
            // 
            resources.ApplyResources(this.lblUnits, "lblUnits");
            this.tableLayoutPanel.SetColumnSpan(this.lblUnits, 2);
            this.lblUnits.Name = "lblUnits";
            // 
            // lblMatrix
            // 
            resources.ApplyResources(this.lblMatrix, "lblMatrix");
            this.tableLayoutPanel.SetColumnSpan(this.lblMatrix, 2);
            this.lblMatrix.Name = "lblMatrix";
            // 
            // tooltipImage3
            // 
            resources.ApplyResources(this.tooltipImage3, "tooltipImage3");
            this.tooltipImage3.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage3.Image = null;
            this.tooltipImage3.Name = "tooltipImage3";
            this.tooltipImage3.TabStop = false;
            // 
            // MethodPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "MethodPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ConcentrationLevels_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uncertaintySolverFormatterBindingSource)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
