/*
 * Edits a series of recovery tests that serves as the solver's bias contributor, either reusing
 * the series already on the solver or creating and attaching a new one. The two uncertainty inputs
 * and the two text fields write straight into the series, while the lower panel adds, edits and
 * removes individual tests shown in a grid. The field _rtEdited switches the Add button between
 * creating a new test and overwriting the selected one. CheckValidity is rerun after every change
 * and marks the page valid only with at least six tests and both uncertainty inputs valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using SolmeRenCalculator;
using GarnoRa.Resources;
using GarnoRa.Components;

namespace GarnoRa
{
    public partial class RecoveryPage : WizardPage
    {
        RecoveryTestSeries _rts;
        RecoveryTest _rtEdited;

        public RecoveryPage(UncertaintySolverBase uS, Wizard wizard)
            : base(uS, wizard)
        {
            // The cast yields null when there is no bias contributor or it is of another type;
            // either way a fresh series replaces it.
            RecoveryTestSeries rts = uS.BiasContributor as RecoveryTestSeries;

            if (rts == null)
                uS.BiasContributor = _rts = new RecoveryTestSeries();
            else
                _rts = rts;

            // _rts is assigned before the controls are built and filled, so any handler that
            // writes into _rts has a target.
            InitializeComponent();

            if (rts != null)
            {
                // Stored values are copied into the controls only when an existing series was
                // found; a new series leaves the designer defaults.
                inpVolumeSd.DoubleValue = rts.UVol;
                inpStandardSd.DoubleValue = rts.UConc;
                txtStdConc.Text = rts.Conc;
                txtOther.Text = rts.AdditionalInformation;
            }

            // Replaces the designer's binding source; grid rows wrap each test in ObjectView,
            // which btnRemove_Click and btnEdit_Click unwrap.
            BindingListView<RecoveryTest> blv = new BindingListView<RecoveryTest>(_rts.RecoveryTests);
            dataGridView1.DataSource = blv;
            // Any add or remove in the list reruns CheckValidity and redraws the grid.
            _rts.RecoveryTests.ListChanged += new ListChangedEventHandler(_lstRecoveryBiasSeries_ListChanged);

            // Add is enabled only while the recovery input is valid.
            inpRecovery.ValueChanged += inpRecovery_ValueChanged;

            UncertaintySolver.BiasContributor = _rts;

            _rtEdited = null;

            CheckValidity();
        }

        private void RecoveryPage_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                inpStandardSd.Focus();
                CheckValidity();
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            btnRemove.Enabled = dataGridView1.SelectedRows != null && dataGridView1.SelectedRows.Count > 0;
        }

        void _lstRecoveryBiasSeries_ListChanged(object sender, ListChangedEventArgs e)
        {
            CheckValidity();
            dataGridView1.Refresh();
        }

        void inpRecovery_ValueChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = inpRecovery.Valid;
        }

        protected override void OnNextClick(object sender, EventArgs e)
        {
            base.OnNextClick(sender, e);
        }

        private void CheckValidity()
        {
            // For example, five tests give Valid false whatever the inputs; six tests with both SD
            // inputs valid give true.
            Valid = _rts.RecoveryTests.Count >= 6
                && inpStandardSd.Valid && inpVolumeSd.Valid;

            // ErrorProvider keeps one message per control, so this also replaces the
            // required-recovery message that btnAdd_Click may have set on the same button.
            if (_rts.RecoveryTests.Count < 6)
                errorProvider1.SetError(btnAdd, MessageResource.AtLeastSixRecoveries);
            else
                errorProvider1.SetError(btnAdd, "");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool allisok = true;

            // An invalid recovery leaves the form and edit mode untouched, so the user can correct
            // the value.
            if (!inpRecovery.Valid)
            {
                errorProvider1.SetError(btnAdd, MessageResource.RequiredRecoveryForRecoveryTest);
                allisok = false;
            }

            if (allisok)
            {
                // Null means add mode: the new test joins the list, raising ListChanged. Otherwise
                // the selected test is changed in place.
                if (_rtEdited == null)
                {
                    // The cast cannot fail here because Valid was checked above.
                    _rtEdited = new RecoveryTest((double)inpRecovery.DoubleValue);
                    _rts.RecoveryTests.Add(_rtEdited);
                }
                else
                    _rtEdited.Recovery = (double)inpRecovery.DoubleValue;

                // An unchecked picker stores no date rather than its displayed value.
                _rtEdited.DateTimeMeasured = dtMeasurement.Checked ? (DateTime?)dtMeasurement.Value : null;
                _rtEdited.ApproximatedFinalConc = txtConc.Text;
                _rtEdited.StandardSolutionAmount = txtAmount.Text;

                Empty();
                btnAdd.Text = Resource.Add;
                _rtEdited = null;
                CheckValidity();
            }
        }

        /// <summary>
        /// Clears only the entry fields; callers reset _rtEdited and the button text themselves.
        /// </summary>
        private void Empty()
        {
            inpRecovery.Empty();
            txtConc.Text = "";
            txtAmount.Text = "";
            dtMeasurement.Checked = false;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows != null && dataGridView1.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dgvr in dataGridView1.SelectedRows)
                {
                    RecoveryTest rt = ((ObjectView<RecoveryTest>)dgvr.DataBoundItem).Object;
                    // Removing the test being edited leaves edit mode, so a later Add makes a new
                    // test of the input instead of changing the removed one.
                    if (rt == _rtEdited)
                    {
                        _rtEdited = null;
                        btnAdd.Text = Resource.Add;
                    }
                    _rts.RecoveryTests.Remove(rt);
                }
            }

            CheckValidity();
        }

        private void inpStandardSd_ValueChanged(object sender, EventArgs e)
        {
            _rts.UConc = inpStandardSd.DoubleValue;
            CheckValidity();
        }

        private void inpVolumeSd_ValueChanged(object sender, EventArgs e)
        {
            _rts.UVol = inpVolumeSd.DoubleValue;
            CheckValidity();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _rtEdited = null;
            btnAdd.Text = Resource.Add;
            Empty();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows != null && dataGridView1.SelectedRows.Count > 0)
            {
                Empty();

                // Only the first selected row is used; the grid allows a single selection.
                _rtEdited = ((ObjectView<RecoveryTest>)dataGridView1.SelectedRows[0].DataBoundItem).Object;
                btnAdd.Text = Resource.Edit;
                txtAmount.Text = _rtEdited.StandardSolutionAmount;
                txtConc.Text = _rtEdited.ApproximatedFinalConc;
                inpRecovery.DoubleValue = _rtEdited.Recovery;
                // Cleared first so a date from a previously edited test does not carry over when
                // this test has none.
                dtMeasurement.Checked = false;

                if (_rtEdited.DateTimeMeasured != null)
                {
                    dtMeasurement.Checked = true;
                    dtMeasurement.Value = (DateTime)_rtEdited.DateTimeMeasured;
                }
            }
        }

        /// <summary>
        /// Written on every keystroke, with no validation.
        /// </summary>
        private void txtStdConc_TextChanged(object sender, EventArgs e)
        {
            _rts.Conc = txtStdConc.Text;
        }

        private void txtOther_TextChanged(object sender, EventArgs e)
        {
            _rts.AdditionalInformation = txtOther.Text;
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the measurement date column gets the short date format; other columns keep
            // default formatting.
            string propName = dataGridView1.Columns[e.ColumnIndex].DataPropertyName;

            if (propName == "DateTimeMeasured")
                ShortFormDateFormat(e);
        }
    }    
}
