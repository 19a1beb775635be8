/*
 * Lets the user pick interlaboratory comparison records from an XML file in the user's application
 * data folder and pass them to a listener. The constructor loads the file, keeping records whose
 * absolute/relative flag matches the requested mode and converting the rest. It then wraps the
 * list in a filterable view and binds that view to the grid. Each filter control's handler copies
 * its value into a field and calls UpdateFilter, which runs Filter over the records against all
 * fields together. The bring button raises InterLabComparisonsSelected with the selected rows'
 * records, then closes the form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using SolmeRenCalculator;
using Equin.ApplicationFramework;
using GarnoRa.Resources;

namespace GarnoRa
{
    public partial class ProfWindow2 : FormStyled
    {
        /// <summary>
        /// Signature of InterLabComparisonsSelected; the array holds the records behind the grid
        /// rows selected when the bring button was clicked.
        /// </summary>
        public delegate void BringingInterLabComparisons(InterlaboratoryComparison[] arrayIlcs);
        static string FILEPATH = System.IO.Path.Combine(Application.UserAppDataPath, "proftests.xml");

        /// <summary>
        /// Filter values; a null field leaves its criterion out of Filter.
        /// </summary>
        private DateTime? _dtFrom = null;
        private DateTime? _dtTo = null;
        private double? _dblMin = null;
        private double? _dblMax = null;
        private int? _iParticipant = null;
        /// <summary>
        /// Text criteria are stored upper-cased, and Filter upper-cases record values before
        /// comparing, so matching ignores case.
        /// </summary>
        private string _strMatrix = null;
        private string _strAnalyte = null;
        private string _strUnit = null;
        /// <summary>
        /// Chooses both how loaded records are converted and how Filter treats the unit: substring
        /// match when false, exact match when true.
        /// </summary>
        private bool _isAbsolute;

        /// <summary>
        /// View over _lstComparisons that hides records Filter rejects without removing them from
        /// the underlying list.
        /// </summary>
        private BindingListView<InterlaboratoryComparison> _testBindingListView;
        private BindingList<InterlaboratoryComparison> _lstComparisons;

        public event BringingInterLabComparisons InterLabComparisonsSelected;

        public ProfWindow2(bool isAbsolute, string unit)
        {
            _isAbsolute = isAbsolute;
            InitializeComponent();
            // Hooked after InitializeComponent so the grid exists; it shortens Date cells to a
            // date-only display.
            dgTests.CellFormatting += new DataGridViewCellFormattingEventHandler(dgTests_CellFormatting);

            try
            {
                TryToGetFromDbFile(isAbsolute);
                _testBindingListView = new BindingListView<InterlaboratoryComparison>(_lstComparisons);
                // Replaces the designer's binding source, so rows become ObjectView wrappers,
                // which btnBring_Click unwraps.
                dgTests.DataSource = _testBindingListView;

                _testBindingListView.ListChanged += new System.ComponentModel.ListChangedEventHandler(_testBindingListView_ListChanged);

                // In absolute mode the unit box is locked to the caller's unit; Filter then needs
                // an exact unit match, and while _strUnit is null it rejects every record.
                if (isAbsolute)
                {
                    if (unit == null) unit = "";
                    this.inpUnit.Enabled = false;
                    this.inpUnit.TextValue = unit;
                }
                UpdateFilter();
            }
            catch (Exception ex)
            {
                // Any load failure, including a file the serializer cannot read, ends in a message
                // and closes the dialog as soon as it is shown rather than showing an empty list;
                // closing it here, before it has a handle, would dispose it under the caller.
                MessageBox.Show(MessageResource.MessageErrorLoadingInterlaboratoryComparisons + " " + ex.Message, MessageResource.HeadingError);
                // Closing waits for Load because the dialog has no handle yet inside its
                // constructor.
                Load += delegate { Close(); };
            }
        }

        /// <summary>
        /// Rebuilds _lstComparisons from scratch, so a missing file leaves it empty rather than
        /// null. A record whose conversion throws ApplicationException is skipped; any other
        /// exception reaches the constructor's catch.
        /// </summary>
        private void TryToGetFromDbFile(bool isAbsolute)
        {
            _lstComparisons = new BindingList<InterlaboratoryComparison>();
            if (File.Exists(FILEPATH))
            {
                try
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(InterlaboratoryComparison[]));

                    InterlaboratoryComparison[] tests;
                    // The stream is closed by the using block before any record is converted.
                    using (FileStream stream = new FileStream(FILEPATH, FileMode.Open))
                        tests = (InterlaboratoryComparison[])ser.ReadObject(stream);

                    foreach (InterlaboratoryComparison ilc in tests)
                    {
                        if (ilc.IsAbsolute == isAbsolute)
                            _lstComparisons.Add(ilc);
                        else
                        {
                            try
                            {
                                InterlaboratoryComparison convertedILC = isAbsolute == true ? ilc.GetAbsoluteCopy() : ilc.GetRelativeCopy();
                                _lstComparisons.Add(convertedILC);
                            }
                            catch (ApplicationException)
                            {
                                // noting to do, just don't add!
                            }
                        }

                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        void _testBindingListView_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            dgTests.Refresh();
        }

        void dgTests_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Matched on DataPropertyName, so column order and names do not matter.
            string columnName = dgTests.Columns[e.ColumnIndex].DataPropertyName;
            if (columnName == "Date") ShortFormDateFormat(e);
        }

        /// <summary>
        /// Renders the value's text as a culture short date; a null value is left alone, and text
        /// that does not parse keeps default formatting.
        /// </summary>
        protected static void ShortFormDateFormat(DataGridViewCellFormattingEventArgs formatting)
        {
            if (formatting.Value != null)
            {
                try
                {
                    DateTime date = DateTime.Parse(formatting.Value.ToString());
                    formatting.Value = date.ToString("d");
                    formatting.FormattingApplied = true;
                }
                catch (FormatException)
                {
                    formatting.FormattingApplied = false;
                }
            }
        }


        // for simpleness reason, the filter is called every time a filter field was interacted 
        private void UpdateFilter()
        {
            // Handlers can fire during InitializeComponent, before the view exists, hence the null
            // check.
            if (_testBindingListView != null)
            {
                // Clears and reapplies the same predicate so every record is re-evaluated against
                // the current field values.
                _testBindingListView.RemoveFilter();
                _testBindingListView.ApplyFilter(Filter);
            }
        }

        /// <summary>
        /// A record passes only if every set criterion holds; the first failing one returns false.
        /// Bounds are inclusive: with min 1.0 and max 5.0, AssignedConc 1.0 and 5.0 stay and 5.1 is
        /// hidden. A record with no Date is hidden whenever either date bound is set.
        /// </summary>
        private bool Filter(InterlaboratoryComparison iLabComparison)
        {
            if (_dblMax != null && iLabComparison.AssignedConc > _dblMax)
                return false;

            if (_dtTo != null && (iLabComparison.Date == null || iLabComparison.Date > _dtTo))
                return false;

            if (_dtFrom != null && (iLabComparison.Date == null || iLabComparison.Date < _dtFrom))
                return false;

            if (_dblMin != null && iLabComparison.AssignedConc < _dblMin)
                return false;

            // Records with fewer participants than the entered count are hidden.
            if (_iParticipant != null && iLabComparison.PartcipantCount < _iParticipant)
                return false;

            // Blank text, including whitespace only, counts as no filter; otherwise the
            // upper-cased record value must contain it.
            if (_strAnalyte != null && _strAnalyte.Trim() != "")
            {
                if (iLabComparison.Analyte == null || iLabComparison.Analyte.ToUpper().Contains(_strAnalyte) == false)
                    return false;
            }

            if (_strMatrix != null && _strMatrix.Trim() != "")
            {
                if (iLabComparison.Matrix == null || iLabComparison.Matrix.ToUpper().Contains(_strMatrix) == false)
                    return false;
            }

            if (!_isAbsolute)
            {
                if (_strUnit != null && _strUnit.Trim() != "")
                {
                    if (iLabComparison.Unit == null || iLabComparison.Unit.ToUpper().Contains(_strUnit) == false)
                        return false;
                }
            }
            else
            {
                // Unlike the relative branch, this rejects records even when the unit text is
                // empty, unless the record's unit is also empty.
                if (_strUnit == null || iLabComparison.Unit == null || iLabComparison.Unit.ToUpper().Equals(_strUnit) == false)
                    return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            // The picker's Value carries a time of day, and Filter compares whole DateTime values.
            _dtFrom = dtpFrom.Value;
            UpdateFilter();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            _dtTo = dtpTo.Value;
            UpdateFilter();
        }

        private void inpResultMax_ValueChanged(object sender, EventArgs e)
        {
            _dblMax = inpResultMax.DoubleValue;
            UpdateFilter();
        }

        private void inpResultMin_ValueChanged(object sender, EventArgs e)
        {
            _dblMin = inpResultMin.DoubleValue;
            UpdateFilter();
        }

        private void cbFilterByDate_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box only enables the pickers; the date criteria take effect on the next
            // picker change.
            dtpTo.Enabled = dtpFrom.Enabled = cbFilterByDate.Checked;

            // if -unchecked : erase the from/to values and update the filter
            if (!cbFilterByDate.Checked)
            {
                _dtFrom = null;
                _dtTo = null;
                UpdateFilter();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void inpAnalyte_ValueChanged(object sender, EventArgs e)
        {
            _strAnalyte = inpAnalyte.TextValue.ToUpper();
            UpdateFilter();
        }

        private void inpUnit_ValueChanged(object sender, EventArgs e)
        {
            _strUnit = inpUnit.TextValue.ToUpper();
            UpdateFilter();
        }

        private void inpMatrix_ValueChanged(object sender, EventArgs e)
        {
            _strMatrix = inpMatrix.TextValue.ToUpper();
            UpdateFilter();
        }

        private void inpParticipantCount_ValueChanged(object sender, EventArgs e)
        {
            // Records with fewer participants than this count are hidden; a null value turns the
            // criterion off.
            _iParticipant = inpParticipantCount.IntegerValue;
            UpdateFilter();
        }

        private void btnBring_Click(object sender, EventArgs e)
        {
            if (this.dgTests.SelectedRows != null && dgTests.SelectedRows.Count > 0)
            {
                // Each selected row's DataBoundItem is an ObjectView wrapper from the view;
                // .Object yields the record it wraps.
                InterlaboratoryComparison[] arrayIlcs = dgTests.SelectedRows.Cast<DataGridViewRow>().Select<DataGridViewRow, InterlaboratoryComparison>(dgvr => ((ObjectView<InterlaboratoryComparison>)dgvr.DataBoundItem).Object).ToArray();

                if (this.InterLabComparisonsSelected != null)
                {
                    InterLabComparisonsSelected(arrayIlcs);
                }
            }
            // The window closes even when no row is selected or no one listens.
            Close();
        }
    }
}
