/*
 * Builds the list of Crm entries that serves as the uncertainty solver's bias contribution.
 * Measured values are either typed in by hand or taken from a worksheet of replicate data, whose
 * average, SD, count and date range fill and lock the measured fields. The constructor takes the
 * solver's existing CrmSeries, or a new one, binds it to the grid and stores it back as
 * BiasContributor, so the grid and the solver share one list. Edit decides whether Add creates a
 * new Crm or overwrites the one loaded by Edit, and after either, Empty resets the form and leaves
 * bound mode. The page is valid whenever the series holds at least one entry, and this is
 * rechecked on each list change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolmeRenCalculator;
using GarnoRa.Components;
using System.Linq.Expressions;
using GarnoRa.Resources;

namespace GarnoRa
{
    public partial class CrmPage : GarnoRa.WizardPage
    {
        /// <summary>
        /// Backs Edit. It is true from a successful btnEdit_Click until the next Add, Cancel, or
        /// removal of the row being edited.
        /// </summary>
        private bool _blnEditMode;
        /// <summary>
        /// Copied from the solver once, in the constructor. It chooses between absolute and
        /// relative SD properties and unit labels everywhere on the page.
        /// </summary>
        private bool _useAbsoluteValues;
        /// <summary>
        /// The entry loaded by Edit, or the one just added. In edit mode, Add writes into this
        /// object.
        /// </summary>
        private Crm _crmSelected;
        private CrmSeries _crmSeries;
        /// <summary>
        /// Worksheet data for the entry in the form; null means manual entry. Add uses it only when
        /// it has valid rows.
        /// </summary>
        private TestSeriesReplicateDictionary _tsd;


        #region Inits

        public CrmPage(UncertaintySolverBase uS, Wizard wizard)
            : base(uS, wizard)
        {
            InitializeComponent();

            BindAllCompulsoryInputFields(this);

            // Add stays disabled until OnCompulsoryValuesChanged finds that all compulsory inputs
            // validate.
            btnAdd.Enabled = false;
            Edit = false;

            _useAbsoluteValues = uS.IsAbsolute;


            dgCrms.SelectionChanged += new EventHandler(dgCrms_SelectionChanged);

            _tsd = uS.CrmSampleManager.Calculator.TestSeriesDictionary;

            inpCertConc.Unit = inpMeasuredConc.Unit = UncertaintySolver.Unit;
            // Columns 0 and 2 hold the certified and measured concentrations. With a solver unit
            // of "mg/l", each header gains " (mg/l)".
            dgCrms.Columns[0].HeaderText += " (" + UncertaintySolver.Unit + ")";
            dgCrms.Columns[2].HeaderText += " (" + UncertaintySolver.Unit + ")";

            _crmSeries = UncertaintySolver.BiasContributor as CrmSeries ?? new CrmSeries();
            // Column 3's binding is switched before the data source is set, so the grid shows
            // ResultAbsSd or ResultSd to match the mode.
            dgCrms.Columns[3].DataPropertyName = SdDataPropertyName;
            dgCrms.DataSource = _crmSeries;

            // From here on, every add or remove in the series re-runs CheckValidity.
            _crmSeries.ListChanged += new ListChangedEventHandler(Crms_ListChanged);

            // In absolute mode, both SD fields and their column headers replace the "%" set in the
            // designer with the solver's unit.
            if (_useAbsoluteValues)
            {
                this.MeasuredConcSdUnit = uS.Unit;
                this.CertifiedConcSdUnit = uS.Unit;
            }

            // Writing the series back lets the solver see a freshly created series even before it
            // has any entries.
            UncertaintySolver.BiasContributor = _crmSeries;

            this.CheckValidity();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Virtual, so a derived page can bind column 3 to another property. Here the choice
        /// follows _useAbsoluteValues.
        /// </summary>
        protected virtual string SdDataPropertyName
        {
            get
            {
                if (_useAbsoluteValues) return "ResultAbsSd";
                else return "ResultSd";
            }
        }

        private void CrmPage_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                inpMeasuredConcSd.Focus();

                // Starts the page in manual mode, with the shared calculator holding an empty
                // dictionary. A worksheet left from an entry that was never added goes too, so Add
                // takes the typed values.
                this.UnSetBindedMode();
                _tsd = null;

                CheckValidity();
            }
        }

        #endregion

        #region Bind Management

        /// <summary>
        /// Computes the measured statistics from the worksheet through a new CrmSampleCalculator
        /// and writes them, rounded to 5 decimals, into the now disabled measured fields. For
        /// example, an average of 12.3456789 shows as 12.34568.
        /// </summary>
        private void SetBindedMode(TestSeriesReplicateDictionary tsd)
        {
            SampleCalculator calc = new CrmSampleCalculator(tsd);

            inpMeasuredConcSd.Enabled = false;

            if (_useAbsoluteValues)
                inpMeasuredConcSd.DoubleValue = Math.Round(calc.AbsSd, 5);
            else
                inpMeasuredConcSd.DoubleValue = Math.Round(calc.Sd, 5);

            inpFieldMeasuredConcN.Enabled = false;
            // Only valid rows are counted, so rows the calculator excludes do not raise N.
            inpFieldMeasuredConcN.IntegerValue = calc.ValidRows().Count;

            inpMeasuredConc.Enabled = false;
            inpMeasuredConc.DoubleValue = Math.Round(calc.Avg, 5);

            DateTime? maxTimestamp, minTimestamp;
            calc.GenerateDatesFromData(out minTimestamp, out maxTimestamp);

            // Each picker is locked only when the data yields that timestamp. Otherwise it stays
            // editable and keeps whatever the user set.
            if (minTimestamp.HasValue)
            {
                dtCSFrom.Enabled = false;
                dtCSFrom.Checked = true;
                dtCSFrom.Value = minTimestamp.Value;
            }

            if (maxTimestamp.HasValue)
            {
                dtCSTo.Enabled = false;
                dtCSTo.Checked = true;
                dtCSTo.Value = maxTimestamp.Value;
            }

            // The bring button now reopens the worksheet, and the delete button appears so the
            // worksheet can be dropped.
            btnBring.Text = Resource.ChangeWorksheet;
            btnDeleteWorksheet.Visible = true;
        }

        /// <summary>
        /// Re-enables the measured fields and date pickers but keeps their current values. Callers
        /// that need a blank form clear the fields afterwards, as Empty does.
        /// </summary>
        private void UnSetBindedMode()
        {
            SampleCalculator calc = UncertaintySolver.CrmSampleManager.Calculator;

            // Only the calculator's dictionary is reset here. The page's _tsd field is left alone,
            // and Empty, Delete worksheet and the page's Load clear it separately.
            calc.TestSeriesDictionary = new TestSeriesReplicateDictionary();

            inpMeasuredConcSd.Enabled = true;
            inpFieldMeasuredConcN.Enabled = true;
            inpMeasuredConc.Enabled = true;
            dtCSFrom.Enabled = true;
            dtCSTo.Enabled = true;
            btnBring.Text = Resource.BringFromWorksheet;
            btnDeleteWorksheet.Visible = false;
        }

        #endregion

        /// <summary>
        /// Writes the SD to the property that matches the mode, mirroring SdDataPropertyName, so
        /// the edited value lands in the column the grid shows.
        /// </summary>
        protected virtual void SetCrmResultSd(Crm crm, double val)
        {
            if (_useAbsoluteValues)
            {
                crm.ResultAbsSd = val;
            }
            else
            {
                crm.ResultSd = val;
            }
        }

        #region Labels

        /// <summary>
        /// Replaces every "%" in column 3's header with the unit. A later call finds no "%", so the
        /// header keeps the first unit.
        /// </summary>
        protected string MeasuredConcSdUnit
        {
            set
            {
                inpMeasuredConcSd.Unit = value;
                string name = dgCrms.Columns[3].HeaderText;
                dgCrms.Columns[3].HeaderText = name.Replace("%", value);
            }
        }

        /// <summary>
        /// Same as MeasuredConcSdUnit, but for the certified SD field and column 1.
        /// </summary>
        protected string CertifiedConcSdUnit
        {
            set
            {
                inpCertConcSd.Unit = value;
                string name = dgCrms.Columns[1].HeaderText;
                dgCrms.Columns[1].HeaderText = name.Replace("%", value);
            }
        }

        #endregion Labels

        #region Create and Check Crms

        /// <summary>
        /// Used by Add when the worksheet has valid rows. The Crm receives the worksheet itself
        /// instead of typed measured values.
        /// </summary>
        protected virtual Crm CreateCrm(double certConc, double certSd, TestSeriesReplicateDictionary tsd)
        {
            return new Crm(certConc, certSd, tsd, _useAbsoluteValues);
        }

        protected virtual Crm CreateCrm(double certConc, double certConcSd,
            double measuredConc, double measuredConcSd, int measuredConcN)
        {
            return new Crm(certConc, certConcSd, measuredConc, measuredConcSd, measuredConcN, _useAbsoluteValues);
        }

        #endregion  Create and Check Crms

        #region UI Event Handlers

        private void dgCrms_SelectionChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = btnRemove.Enabled = (dgCrms.SelectedRows != null && dgCrms.SelectedRows.Count > 0);
        }

        private void Crms_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.CheckValidity();
        }

        /// <summary>
        /// Depends only on whether the series has entries. The state of the form's own inputs has
        /// no effect on it.
        /// </summary>
        private void CheckValidity()
        {
            this.Valid = _crmSeries.Count > 0;
        }

        protected override void OnNextClick(object sender, EventArgs e)
        {
            base.OnNextClick(sender, e);
        }

        /// <summary>
        /// Runs whenever a bound compulsory field changes, so Add is enabled only while
        /// ValidateControl passes.
        /// </summary>
        internal override void OnCompulsoryValuesChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = ValidateControl();
        }

        /// <summary>
        /// UnSetBindedMode runs first, so the measured fields are enabled again before they are
        /// cleared. Clearing _tsd last makes the next Add use typed values.
        /// </summary>
        private void Empty()
        {
            this.UnSetBindedMode();

            inpCertConc.Empty();
            inpCertConcSd.Empty();
            inpFieldMeasuredConcN.Empty();
            inpMeasuredConc.Empty();
            inpMeasuredConcSd.Empty();
            txtCSMatrix.Text = "";
            txtCSOther.Text = "";

            dtCSFrom.Checked = false;
            dtCSTo.Checked = false;

            _tsd = null;
        }

        /// <summary>
        /// Relies on Add being enabled only when the compulsory fields hold values, because .Value
        /// on an empty nullable throws InvalidOperationException.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Edit)
            {
                // A worksheet with no valid rows counts as none, so the typed values are used
                // instead.
                if (_tsd != null && _tsd.ValidRows.Count > 0)
                {
                    _crmSelected = CreateCrm(
                        inpCertConc.DoubleValue.Value,
                        inpCertConcSd.DoubleValue.Value,
                        _tsd);
                }
                else
                {
                    _crmSelected = CreateCrm(inpCertConc.DoubleValue.Value,
                    inpCertConcSd.DoubleValue.Value,
                    inpMeasuredConc.DoubleValue.Value,
                    inpMeasuredConcSd.DoubleValue.Value,
                    inpFieldMeasuredConcN.IntegerValue.Value);
                }

                _crmSeries.Add(_crmSelected);
            }
            else
            {
                // Assigning _tsd may set null and detach the worksheet. The measured values are
                // then overwritten from the fields, which in bound mode hold the worksheet's
                // computed figures.
                _crmSelected.TestSeriesDictionary = _tsd;

                this.SetCrmResultSd(_crmSelected, inpMeasuredConcSd.DoubleValue.Value);
                _crmSelected.ResultN = inpFieldMeasuredConcN.IntegerValue.Value;
                _crmSelected.ResultConc = inpMeasuredConc.DoubleValue.Value;
                _crmSelected.CertifiedConcSe = inpCertConcSd.DoubleValue.Value;
                _crmSelected.CertifiedConc = inpCertConc.DoubleValue.Value;
            }

            // These settings apply to both new and edited entries.
            _crmSelected.Unit = UncertaintySolver.Unit;

            _crmSelected.AdditionalInformation = txtCSOther.Text;
            _crmSelected.Matrix = txtCSMatrix.Text;
            // An unchecked picker stores null rather than its displayed date.
            _crmSelected.DateTimeFrom = dtCSFrom.Checked ? dtCSFrom.Value : new DateTime?();
            _crmSelected.DateTimeTo = dtCSTo.Checked ? dtCSTo.Value : new DateTime?();

            // Redraws the grid so that changed properties of an edited entry appear.
            dgCrms.Refresh();
            Edit = false;

            Empty();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Edit = false;
            Empty();
        }

        /// <summary>
        /// Collects the selected rows first and removes them afterwards, so the selection is not
        /// changed while it is being enumerated. Removing the entry under edit resets the form and
        /// leaves edit mode.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            List<Crm> removeList = new List<Crm>(dgCrms.SelectedRows.Count);

            foreach (DataGridViewRow row in dgCrms.SelectedRows)
            {
                Crm crm = (Crm)row.DataBoundItem;

                if (_crmSelected == crm)
                {
                    _crmSelected = null;
                    Edit = false;
                    Empty();
                }

                removeList.Add(crm);
            }

            foreach (Crm crm in removeList)
                _crmSeries.Remove(crm);

            dgCrms.Refresh();
        }

        /// <summary>
        /// Loads the selected entry into the form. The SD property is chosen by the solver's
        /// current IsAbsolute flag.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgCrms.SelectedRows != null && dgCrms.SelectedRows.Count > 0)
            {
                _crmSelected = (Crm)dgCrms.SelectedRows[0].DataBoundItem;
                if (UncertaintySolver.IsAbsolute)
                    inpMeasuredConcSd.DoubleValue = _crmSelected.ResultAbsSd;
                else
                    inpMeasuredConcSd.DoubleValue = _crmSelected.ResultSd;
                inpFieldMeasuredConcN.IntegerValue = _crmSelected.ResultN;
                inpMeasuredConc.DoubleValue = _crmSelected.ResultConc;
                inpCertConcSd.DoubleValue = _crmSelected.CertifiedConcSe;
                inpCertConc.DoubleValue = _crmSelected.CertifiedConc;
                txtCSOther.Text = _crmSelected.AdditionalInformation;
                txtCSMatrix.Text = _crmSelected.Matrix;

                // Both pickers are unchecked first, so an entry without dates does not inherit the
                // checked state left by a previous entry.
                dtCSFrom.Checked = false;
                dtCSTo.Checked = false;

                if (_crmSelected.DateTimeFrom.HasValue)
                {
                    dtCSFrom.Checked = true;
                    dtCSFrom.Value = _crmSelected.DateTimeFrom.Value;
                }

                if (_crmSelected.DateTimeTo.HasValue)
                {
                    dtCSTo.Checked = true;
                    dtCSTo.Value = _crmSelected.DateTimeTo.Value;
                }

                // The entry's worksheet becomes the page's worksheet. With valid rows the fields
                // are recomputed and locked; otherwise the page returns to manual mode.
                _tsd = _crmSelected.TestSeriesDictionary;

                if (_tsd != null && _tsd.ValidRows.Count > 0)
                {
                    this.SetBindedMode(_tsd);
                }
                else
                {
                    this.UnSetBindedMode();
                }

                Edit = true;
            }
        }

        /// <summary>
        /// Setting this property also switches the heading and the Add button caption, so it should
        /// be used instead of writing _blnEditMode directly.
        /// </summary>
        private bool Edit
        {
            get { return _blnEditMode; }
            set
            {
                if (value)
                {
                    lblEditCrm.Text = Resource.EditCrm;
                    btnAdd.Text = Resource.Edit;
                    _blnEditMode = true;
                }
                else
                {
                    lblEditCrm.Text = Resource.NewCrm;
                    btnAdd.Text = Resource.Add;
                    _blnEditMode = false;
                }
            }
        }

        /// <summary>
        /// Passes the current _tsd, so a bound entry reopens its own data. A null _tsd opens an
        /// empty worksheet.
        /// </summary>
        private void btnBring_Click(object sender, EventArgs e)
        {
            CreateAndOpenCrmWindow(_tsd);
        }

        /// <summary>
        /// Puts the worksheet into the shared calculator before showing the dialog. The dialog's
        /// result arrives through SampleSeriesCreated, and the using block disposes the window
        /// after it closes.
        /// </summary>
        protected virtual void CreateAndOpenCrmWindow(TestSeriesReplicateDictionary tsd)
        {
            SampleCalculator cal = UncertaintySolver.CrmSampleManager.Calculator;
            if (tsd == null)
                tsd = new TestSeriesReplicateDictionary();

            cal.TestSeriesDictionary = tsd;

            using (CrmWindow control = new CrmWindow(UncertaintySolver, cal, _useAbsoluteValues))
            {
                control.SampleSeriesCreated += new ControlSamplesWindow.CreatedControlSampleSeries(controlSamplesWindow_SampleSeriesCreated);
                control.ShowDialog();
            }
        }

        /// <summary>
        /// The result is stored even when it is null. A null result leaves the current mode
        /// unchanged, while a non-null one binds the form to it.
        /// </summary>
        protected void controlSamplesWindow_SampleSeriesCreated(TestSeriesReplicateDictionary testSeriesDictionary)
        {
            _tsd = testSeriesDictionary;
            if (testSeriesDictionary != null)
                SetBindedMode(testSeriesDictionary);
        }

        #endregion UI Event Hanglers

        #region Grid Formating

        /// <summary>
        /// Columns are matched by DataPropertyName rather than by column name, so only cells bound
        /// to the two date properties get the short date format.
        /// </summary>
        private void dgCrms_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string propertyName = dgCrms.Columns[e.ColumnIndex].DataPropertyName;
            if (propertyName == "DateTimeFrom" ||
                propertyName == "DateTimeTo")
            {
                ShortFormDateFormat(e);
            }
        }

        #endregion Grid Formating


        /// <summary>
        /// Values that were computed from the worksheet stay in the fields, which become editable
        /// again.
        /// </summary>
        private void btnDeleteWorksheet_Click(object sender, EventArgs e)
        {
            UnSetBindedMode();
            // The worksheet goes too, so Add takes the typed values and the worksheet opens empty.
            _tsd = null;
        }


    }
}
