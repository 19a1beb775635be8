/*
 * Keeps a list of interlaboratory comparison records stored as XML in the user's application data
 * folder, and shows it in a read-only grid through a filterable view. The constructor loads the
 * stored file into _lstComparisons, wraps that list in a BindingListView bound to dgTests, and
 * applies the filter. Each filter control's change handler copies its value into a field and calls
 * UpdateFilter, which runs the Filter predicate over the view again. Adding imports records from a
 * chosen file, and removing deletes the selected rows; both change _lstComparisons and then
 * rewrite the whole stored file from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.IO;
using GarnoRa.Resources;
using GarnoRa.Properties;
using Equin.ApplicationFramework;
using SolmeRenCalculator;

namespace GarnoRa
{
    public partial class ProfManager : FormStyled
    {
        public delegate void BringingInterLabComparisons(InterlaboratoryComparison[] arrayIlcs);

        #region Fields

        /// <summary>
        /// Computed once when the type is initialised; loading and saving both use this single
        /// per-user file.
        /// </summary>
        private static String FILEPATH = System.IO.Path.Combine(Application.UserAppDataPath, "proftests.xml");
        
        /// <summary>
        /// A null bound means no date limit on that side; unchecking cbFilterByDate resets both to
        /// null.
        /// </summary>
        private DateTime? _dtFrom = null;
        private DateTime? _dtTo = null;

        /// <summary>
        /// Null means no limit; set from the DoubleValue of the result input fields.
        /// </summary>
        private double? _dblMin = null;
        private double? _dblMax = null;

        /// <summary>
        /// Minimum participant count a record must have; null means no limit.
        /// </summary>
        private int? _iParticipant = null;

        /// <summary>
        /// Stored upper-cased by the change handlers so that Filter's Contains over upper-cased
        /// record text ignores case; null or blank means no filter.
        /// </summary>
        private string _strMatrix = null;
        private string _strAnalyte = null;
        private string _strUnit = null;

        /// <summary>
        /// The filtered view the grid shows; it stays null if loading failed, which UpdateFilter
        /// checks for.
        /// </summary>
        private BindingListView<InterlaboratoryComparison> _testBindingListView;
        /// <summary>
        /// The list that is saved to disk; import and removal both act on this list, not on the
        /// view.
        /// </summary>
        private BindingList<InterlaboratoryComparison> _lstComparisons;
        #endregion

        public ProfManager()
        {
            InitializeComponent();

            // Subscribed before any data is bound, so the first rows drawn already get date
            // formatting.
            dgTests.CellFormatting += new DataGridViewCellFormattingEventHandler(dgTests_CellFormatting);
            try
            {
                // Must run before the view is created, because the view wraps the list this call
                // builds.
                TryToGetFromDbFile();                
                _testBindingListView = new BindingListView<InterlaboratoryComparison>(_lstComparisons);
                // Replaces the designer's binding source, so grid rows are bound to ObjectView
                // wrappers, which btnRemove_Click unwraps.
                dgTests.DataSource = _testBindingListView;

                _testBindingListView.ListChanged += new ListChangedEventHandler(_testBindingListView_ListChanged);

                // With every criterion still null, this first pass keeps all records.
                UpdateFilter();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.MessageErrorLoadingInterlaboratoryComparisons + " " + ex.Message, MessageResource.HeadingError);
                // Closed once shown: closing before the form has a handle would dispose it under
                // the caller.
                Load += delegate { this.Close(); };
            }
        }

        /// <summary>
        /// Always replaces the list with a new one. An absent file leaves it empty, and a read
        /// failure propagates to the constructor, which shows the error and closes the form once it
        /// is shown.
        /// </summary>
        private void TryToGetFromDbFile() 
        {
            _lstComparisons = new BindingList<InterlaboratoryComparison>();
            if (File.Exists(FILEPATH))
            {
                try
                {
                    // The stored file has an array as its root, unlike import files, which hold an
                    // InterlaboratoryComparisonSeries.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(InterlaboratoryComparison[]));
                    InterlaboratoryComparison[] array;
                    using (FileStream stream = new FileStream(FILEPATH, FileMode.Open))
                        array = (InterlaboratoryComparison[])(serializer.ReadObject(stream));

                    foreach (InterlaboratoryComparison ilc in array)
                    {
                        _lstComparisons.Add(ilc);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the contents of a proficiency test files to the list of interlaboratory comparisons.
        /// </summary>
        /// <param name="filePath">File path of the file that should be saved.</param>
        /// /// <exception cref="System.Exception">Throws an exception if the Serialization or file opening/closing fails.</exception>
        private void AddToListInterlaboratoryComparisonArrayFromFile(String filePath)
        {
            // Declared outside the try so the catch can close it; it is set to null after closing
            // so the catch does not close it a second time.
            FileStream stream = null;
            try 
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(InterlaboratoryComparisonSeries));
                stream = new FileStream(filePath, FileMode.Open);
                InterlaboratoryComparisonSeries ilcSeries = (InterlaboratoryComparisonSeries)(serializer.ReadObject(stream));
                stream.Close();
                stream = null;

                // Records are added only after the whole file has been read, so a failed read
                // leaves the list unchanged. Nothing checks for records already present, so
                // importing the same file twice lists its records twice.
                foreach (InterlaboratoryComparison ilc in ilcSeries)
                {
                    _lstComparisons.Add(ilc);
                }
            } 
            catch(Exception)
            {
                if(stream != null)
                    stream.Close();

                throw;
            }
        }

        void _testBindingListView_ListChanged(object sender, ListChangedEventArgs e)
        {
            dgTests.Refresh();
        }

        void dgTests_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The match is on DataPropertyName, so only the column bound to the Date property gets
            // short-date formatting.
            String columnName = dgTests.Columns[e.ColumnIndex].DataPropertyName;

            if (columnName == "Date")
            {
                ShortFormDateFormat(e);
            }
        }

        protected static void ShortFormDateFormat(DataGridViewCellFormattingEventArgs formatting)
        {
            if (formatting.Value != null)
            {
                try
                {
                    // The value is turned into text and parsed again with the current culture; "d"
                    // gives that culture's short date pattern. Only a FormatException is caught,
                    // and it leaves the grid's default formatting in place.
                    DateTime newDate = DateTime.Parse(formatting.Value.ToString());
                    formatting.Value = newDate.ToString("d");
                    formatting.FormattingApplied = true;
                }
                catch (FormatException)
                {
                    formatting.FormattingApplied = false;
                }
            }
        }

        private void UpdateFilter()
        {
            if (_testBindingListView != null)
            {
                // The filter is removed and then applied again so every record is tested once more
                // against the current field values.
                _testBindingListView.RemoveFilter();
                _testBindingListView.ApplyFilter(Filter);
            }
        }

        /// <summary>
        /// Returns true to keep a record. Every bound is inclusive, and each set criterion must
        /// pass.
        /// </summary>
        private bool Filter(InterlaboratoryComparison iLabComparison)
        {
            if (_dblMax != null && iLabComparison.AssignedConc > _dblMax) return false;
            // Once either date bound is set, records without a date are hidden. The comparison
            // uses full DateTime values, including any time part.
            if (_dtTo != null && (iLabComparison.Date == null || iLabComparison.Date > _dtTo)) return false;

            if (_dtFrom != null && (iLabComparison.Date == null || iLabComparison.Date < _dtFrom)) return false;
            if (_dblMin != null && iLabComparison.AssignedConc < _dblMin) return false;

            // Records with fewer participants than the entered count are hidden.
            if (_iParticipant != null && iLabComparison.PartcipantCount < _iParticipant) return false;

            // A whitespace-only entry counts as no filter. For example, an entry of "pb" is stored
            // as "PB" and matches an analyte of "Pb in water".
            if (_strAnalyte != null && _strAnalyte.Trim() != "")
            {
                if (iLabComparison.Analyte == null || !iLabComparison.Analyte.ToUpper().Contains(this._strAnalyte)) return false; 
            }

            if (_strMatrix != null && _strMatrix.Trim() != "")
            {
                if (iLabComparison.Matrix == null || !iLabComparison.Matrix.ToUpper().Contains(this._strMatrix)) return false;
            }

            if (_strUnit != null && _strUnit.Trim() != "")
            {
                if (iLabComparison.Unit == null || !iLabComparison.Unit.ToUpper().Contains(this._strUnit)) return false;
            }

            return true;
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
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
            // A null DoubleValue clears this bound.
            _dblMax = inpResultMax.DoubleValue;
            UpdateFilter();
        }

        private void inpResultMin_ValueChanged(object sender, EventArgs e)
        {
            _dblMin = inpResultMin.DoubleValue;
            UpdateFilter();
        }

        private void inpResultMin_Load(object sender, EventArgs e)
        {

        }

        private void cbFilterByDate_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box only enables the pickers; no date bound applies until a picker's
            // value changes.
            dtpTo.Enabled = dtpFrom.Enabled = cbFilterByDate.Checked;
            if (!cbFilterByDate.Checked)
            {
                _dtFrom = _dtTo = null;
                UpdateFilter();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void inpAnalyte_ValueChanged(object sender, EventArgs e)
        {
            // Upper-cased here to pair with the ToUpper applied to record fields in Filter.
            _strAnalyte = this.inpAnalyte.TextValue.ToUpper();
            UpdateFilter();
        }

        private void inpUnit_Load(object sender, EventArgs e)
        {

        }

        private void inpUnit_ValueChanged(object sender, EventArgs e)
        {
            _strUnit = this.inpUnit.TextValue.ToUpper();
            UpdateFilter();
        }

        private void inpMatrix_ValueChanged(object sender, EventArgs e)
        {
            _strMatrix = this.inpMatrix.TextValue.ToUpper();
            UpdateFilter();
        }

        private void inpParticipantCount_ValueChanged(object sender, EventArgs e)
        {
            this._iParticipant = this.inpParticipantCount.IntegerValue;
            UpdateFilter();
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Builds a "description|*.extension" dialog filter, taking the extension from the
            // application settings.
            ofd.Filter = Resource.ProftestFileExtension + String.Format(@"|*.{0}", Settings.Default.PROFFileExtension);
            ofd.Title = Resource.OpenFileDialogTitle;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                AddFromFile(ofd.FileName);
            }
        }

        /// <summary>
        /// Add's work on the file the dialog gave.
        /// </summary>
        internal void AddFromFile(String filePath)
        {
            // Both buttons are disabled during the import. They are enabled again even after a
            // failure, because the catch below does not rethrow.
            btnRemove.Enabled = false;
            btnAdd.Enabled = false;

            try
            {
                AddToListInterlaboratoryComparisonArrayFromFile(filePath);
                // The whole list is written again after every import. SaveToDbFile reports its own
                // errors, so a failed save leaves the imported records in memory but not on disk.
                SaveToDbFile(_lstComparisons.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.OpenFileError + " " + ex.Message, MessageResource.HeadingError);
            }

            btnRemove.Enabled = true;
            btnAdd.Enabled = true; 
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // With FullRowSelect, selecting cells selects whole rows, so SelectedRows reflects
            // what the user picked.
            if (dgTests.SelectedRows != null && dgTests.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(MessageResource.AreYouSureYouWantToRemoveComparison, Resource.Warning, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnRemove.Enabled = false;
                    btnAdd.Enabled = false;

                    foreach (DataGridViewRow dgRow in dgTests.SelectedRows)
                    {
                        // DataBoundItem is the view's wrapper, and .Object is the record held in
                        // _lstComparisons, so Remove finds the record in that list.
                        InterlaboratoryComparison test = ((ObjectView<InterlaboratoryComparison>)dgRow.DataBoundItem).Object;
                        _lstComparisons.Remove(test);                        
                    }

                    // Saved once after all the removals, not once per row.
                    SaveToDbFile(_lstComparisons.ToArray());

                    btnRemove.Enabled = true;
                    btnAdd.Enabled = true;
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any earlier file. Errors are shown here and not thrown, so
        /// callers carry on. The array root matches what TryToGetFromDbFile reads.
        /// </summary>
        private void SaveToDbFile(InterlaboratoryComparison[] interlaboratoryComparisons)
        {
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(InterlaboratoryComparison[]));
                using (FileStream stream = new FileStream(FILEPATH, FileMode.Create))
                    serializer.WriteObject(stream, interlaboratoryComparisons);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.SaveFileError + " " + ex.Message, MessageResource.HeadingError);
            }
        }
    }
}
