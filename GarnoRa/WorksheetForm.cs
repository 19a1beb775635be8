/*
 * Edits a table of replicate measurements held by a SampleCalculator, where each grid row shows
 * the row of the calculator's TestSeriesReplicateDictionary with the same key. Typed cells,
 * pastes, deletions and LIMS imports are written into that dictionary first, and UpdateDatagrid
 * then rebuilds the whole grid from it. With a RoutineSampleCalculator the grid has one column per
 * replicate followed by four read-only statistics columns: avg, range, sr and sr %. The flags
 * _blnPasting and _blnDeleting are raised around rebuilds so the CellValidated handler does not
 * write grid values back into the dictionary. A clone taken in the constructor lets Cancel restore
 * the rows, and LIMS data arrives through a window built on a BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using SolmeRenCalculator;
using GarnoRa.WorksheetWindows;
using GarnoRa.Components;
using System.Threading;

using GarnoRa.Resources;

namespace GarnoRa
{
    public class WorksheetForm : FormStyled
    {
        /// <summary>
        /// Raised while a paste or a Populate method fills the grid, so
        /// dataGridView_CellValueChanged ignores the cells being rewritten.
        /// </summary>
        private bool _blnPasting;
        /// <summary>
        /// Raised while rows or cells are removed and the grid is rebuilt, for the same reason as
        /// _blnPasting.
        /// </summary>
        private bool _blnDeleting;
        private bool _blnValid;
        /// <summary>
        /// Set by the first WorksheetForm_Load so that later Load calls do not rebuild the grid
        /// again.
        /// </summary>
        private bool _blnFilled;
        private ToolTip _ttErrMessage;
        private UncertaintySolverBase _uncertaintySolver;

        /// <summary>
        /// The calculator's own dictionary, not a copy, so every edit here is seen by the
        /// calculator at once.
        /// </summary>
        private TestSeriesReplicateDictionary _tsd;
        /// <summary>
        /// Snapshot of the rows at construction; btnCancel_Click copies these back into _tsd.
        /// </summary>
        private TestSeriesReplicateDictionary _tsdAtOpen;
        private SampleCalculator _sampleCalculator;


        private BackgroundWorker _bgWorker;
        /// <summary>
        /// Shown while the background worker builds the LIMS window, and closed when the worker
        /// completes.
        /// </summary>
        private LoadingForm _loadingF;

        /// <summary>
        /// With no calculator supplied, the other constructor falls back to a
        /// RoutineSampleCalculator over an empty dictionary.
        /// </summary>
        public WorksheetForm() : this(new UncertaintySolver(), null)
        {
            // Minimum is lowered before Value, because NumericUpDown rejects a Value below its
            // Minimum; setting Value also rebuilds the grid through numColumns_ValueChanged.
            this.numReplicates.Minimum = 0;
            this.numReplicates.Value = 0;
        }

        #region Variables


        /// <summary>
        /// Maps straight onto the form's caption text.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Text appended to each row number in the row headers by RenumberRows, such as "1. "
        /// followed by this name.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string RowName { get; set; }

        /// <summary>
        /// Text appended to each replicate column number in the column headers by RenumberColumns.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string ColumnName { get; set; }

        /// <summary>
        /// Reads and writes the replicate spinner, so setting it rebuilds the grid; values above
        /// the spinner's Maximum of 100000 are rejected by NumericUpDown.
        /// </summary>
        public uint ReplicateCount
        {
            get { return (uint)numReplicates.Value; }
            set { numReplicates.Value = value; }
        }

        public uint RowCount { get; set; }

        /// <summary>
        /// Stored only as the visibility of the copy-from-control-samples button.
        /// </summary>
        public bool CrmMode
        {
            get { return btnCopyFromControl.Visible; }
            set { btnCopyFromControl.Visible = value; }
        }

        /// <summary>
        /// Shows or hides the replicate-count label and spinner together; the getter reads the
        /// label alone.
        /// </summary>
        public bool ReplicateMode
        {
            get { return lblColumns.Visible; }
            set
            {
                lblColumns.Visible = value;
                numReplicates.Visible = value;
            }
        }

        #endregion

        /// <summary>
        /// Order matters: _sampleCalculator and _tsd are assigned before numReplicates.Value,
        /// because its ValueChanged handler rebuilds the grid from them.
        /// </summary>
        public WorksheetForm(UncertaintySolverBase uncertaintySolver, SampleCalculator sampleCalculator)
        {
            InitializeComponent();

            // Окно для работает по-разному с контрольными образцами и с повторениями пробы

            if (sampleCalculator == null)
            {
                // Fallback calculator over a new empty dictionary, used when the caller passes
                // null.
                TestSeriesReplicateDictionary tsd = new TestSeriesReplicateDictionary();
                // По умолчанию рисуем таблицу, которая работает с повторениями пробы
                sampleCalculator = new RoutineSampleCalculator(tsd);
            }
            _sampleCalculator = sampleCalculator;

            _tsd = _sampleCalculator.TestSeriesDictionary;
            // Stored rows that end with a filled row get an empty row after them, as the Populate
            // methods leave, so the last filled row does not land in the grid's new-entry row.
            if (_tsd.Rows.Count > 0 && _tsd.Row(_tsd.Rows.Count - 1).Replicates.Values.Any(r => !r.IsEmpty))
                _tsd.Row(_tsd.Rows.Count);
            // The grid edits the calculator's own rows; a copy of them lets Cancel put them back.
            _tsdAtOpen = ObjectCopier.Clone(_tsd);
            // Widest replicate count among the stored rows; 0 when no row holds any replicate.
            int max = _tsd.ReplicatesMax;

            if (max == 0)
            {
                max = 2; // значение по умолчанию - СО
            }
            // Assigning Value raises ValueChanged, which rebuilds the grid with this many
            // replicate columns.
            numReplicates.Value = max;

            // If the calculator's minimum is above the value just set, NumericUpDown raises Value
            // to the new Minimum; with max 2 and a minimum of 3, the grid gets 3 replicate
            // columns.
            numReplicates.Minimum = _sampleCalculator.MinReplicateCount();

            Init(uncertaintySolver);
        }

        /// <summary>
        /// Wires the grid's handlers and builds the context menu, tooltip and background worker;
        /// Valid starts false, so OK stays disabled until a derived form sets it.
        /// </summary>
        private void Init(UncertaintySolverBase uncertaintySolver)
        {
            dataGridView2.EnableHeadersVisualStyles = false;

            // CellValidated fires once the user leaves a cell, so a value is stored per finished
            // edit and not per keystroke.
            dataGridView2.CellValidated += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
            dataGridView2.KeyDown += new KeyEventHandler(dataGridView_KeyDown);

            CrmMode = false;

            CreateCopyPasteMenuStrip();

            //вспомогательные переменные

            _blnDeleting = false;
            _blnPasting = false;

            Valid = false;
            _blnFilled = false;

            _uncertaintySolver = uncertaintySolver;

            // подсказка

            _ttErrMessage = new ToolTip();
            _ttErrMessage.IsBalloon = true;

            // загрузка данных из ЛИС
            _bgWorker = new BackgroundWorker();
            _bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            _bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);

            // копирование данных из таблицы отслеживания работы с контрольными образцами
            btnCopyFromControl.Click += delegate(object s, EventArgs e)
            {
                if (this.CopyFromControlSamplesClick != null)
                {
                    this.CopyFromControlSamplesClick(s, e);
                }
            };
        }

        #region events

        /// <summary>
        /// Raised after a cell edit, every grid rebuild, row deletion and a press of the LIMS
        /// import button.
        /// </summary>
        public event EventHandler ContentsChanged;
        protected event EventHandler CopyFromControlSamplesClick;

        public event EventHandler OkClicked;

        public event EventHandler CancelClicked;

        #endregion event


        #region Datagrid data event handling


        /// <summary>
        /// Writes one edited cell into _tsd, recomputes that row's statistics and recolours the row
        /// headers; read-only statistics cells and rebuilds flagged by _blnPasting or _blnDeleting
        /// are skipped.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_blnPasting && !_blnDeleting)
            {
                DataGridView dgv = (DataGridView)sender;
                if (!dgv[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    // The edited value: Mono raises CellValidated before it stores the typed text
                    // in Value.
                    String value = dgv[e.ColumnIndex, e.RowIndex].EditedFormattedValue == null ?
                        null : dgv[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    // Row() fetches the dictionary row for this grid index, creating it when the
                    // user types into the grid's new-entry row.
                    TestSeriesReplicateDictionaryRow tsdr = _tsd.Row(e.RowIndex);

                    String oldValue = tsdr.Replicate(e.ColumnIndex).Text;
                    // Leaving a cell unchanged triggers CellValidated too; this test keeps that
                    // from raising ContentsChanged.
                    if (value != oldValue)
                    {
                        tsdr.Replicate(e.ColumnIndex).Text = value;
                        UpdateDatagridRow(dataGridView2, e.RowIndex, tsdr);
                        RenumberRows(dataGridView2);
                        if (ContentsChanged != null)
                        {
                            ContentsChanged(this, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current cell to the first column of row i; an index outside the grid is
        /// ignored.
        /// </summary>
        protected void FocusRow(int i)
        {
            if (i >= 0 && i < dataGridView2.RowCount)
            {
                dataGridView2.CurrentCell = dataGridView2[0, i];
            }
        }

        #endregion Datagrid data event handling

        #region Load lims data

        /// <summary>
        /// Runs on the worker thread, which is given the caller's UI culture so the window loads
        /// its resources in the same language.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = (CultureInfo)e.Argument;

            // The window is told whether it serves control samples, judged by the concrete type of
            // this form.
            LimsWindow limsWindow = new LimsWindow(this is ControlSamplesWindow, _uncertaintySolver);

            e.Result = limsWindow;
        }

        /// <summary>
        /// Runs after the worker finishes, closes the loading form and shows the built window
        /// modally, taking its selections through the two handlers below.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_loadingF != null)
            {
                _loadingF.Close();
            }
            // A window that could not be built (its settings unusable, say) is reported here:
            // reading the result would throw the worker's error again.
            if (e.Error != null)
            {
                MessageBox.Show(MessageResource.MessageErrorLoadingAnalysisFromLims + " " + e.Error.Message, MessageResource.HeadingError);
            }
            else if (this != null && !this.IsDisposed)
            {
                LimsWindow limsWindow = (LimsWindow)e.Result;

                if (limsWindow != null && !limsWindow.IsDisposed)
                {
                    limsWindow.TestsSelectedFromControls += new LimsWindow.BringingTestsFromLimsControls(limsWindow_TestsSelectedFromControls);
                    limsWindow.TestsSelectedFromReplicates += new LimsWindow.BringingTestsFromLimsReplicates(limsWindow_TestsSelectedFromLims);
                    // The call blocks until the window closes; any selection reaches this form
                    // through the subscribed handlers before Dispose.
                    limsWindow.ShowDialog();
                    limsWindow.Dispose();
                }
            }
        }

        #endregion Load lims data

        #region Utility Methods


        /// <summary>
        /// Fills the grid from _tsd only on the first call; the Populate methods call it directly
        /// so the grid exists even before the form is shown.
        /// </summary>
        private void WorksheetForm_Load(object sender, EventArgs e)
        {
            if (!_blnFilled)
            {
                UpdateDatagrid(dataGridView2, _tsd);
            }
            _blnFilled = true;
        }

        protected TestSeriesReplicateDictionary GetTestSeriesDictionary()
        {
            return _tsd;
        }

        protected SampleCalculator GetSampleCalculator()
        {
            return _sampleCalculator;
        }

        /// <summary>
        /// Attaches a Copy, Paste and Cut menu to the grid that reuses the keyboard paths.
        /// </summary>
        private void CreateCopyPasteMenuStrip()
        {
            ContextMenuStrip cm = new ContextMenuStrip();
            ToolStripMenuItem tsmCopy = new ToolStripMenuItem(GarnoRa.Resources.Resource.Copy);
            ToolStripMenuItem tsmPaste = new ToolStripMenuItem(GarnoRa.Resources.Resource.Paste);
            ToolStripMenuItem tsmCut = new ToolStripMenuItem(GarnoRa.Resources.Resource.Clip);
            
            tsmCopy.Click += delegate(object s, EventArgs e)
            {
                CopyToClipboard();
            };
            tsmPaste.Click += delegate(object s, EventArgs e)
            {
                PasteFromClipboard();
            };
            // Cut: copies the selection, then empties it as the Delete key does.
            tsmCut.Click += delegate(object s, EventArgs e)
            {
                CopyToClipboard();
                // A synthetic Delete key event is passed with the grid as sender, because the
                // handler casts sender to DataGridView.
                dataGridView_KeyDown(dataGridView2, new KeyEventArgs(Keys.Delete));
            };
            
            cm.Items.Add(tsmCopy);
            cm.Items.Add(tsmPaste);
            cm.Items.Add(tsmCut);

            dataGridView2.ContextMenuStrip = cm;
        }

        /// <summary>
        /// Ctrl+C and Ctrl+V map to copy and paste; Delete removes whole selected rows from _tsd,
        /// or clears the text of each editable selected cell when no full row is selected.
        /// </summary>
        private void dataGridView_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) //copy
            {
                CopyToClipboard();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.V) //paste
            {
                PasteFromClipboard();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DataGridView dgv = (DataGridView)sender;
                // The current cell is remembered so the cursor can be put back after the grid is
                // rebuilt.
                int colIndex = 0, rowIndex = 0;

                if (dgv.CurrentCell != null)
                {
                    colIndex = dgv.CurrentCell.ColumnIndex;
                    rowIndex = dgv.CurrentCell.RowIndex;
                }
                if (dgv.SelectedRows.Count > 0)
                {
                    DeleteSelectedRows(dgv);
                }
                else
                {
                    foreach (DataGridViewCell dgvc in dgv.SelectedCells)
                    {
                        if (!dgvc.ReadOnly)
                        {
                            _tsd.Row(dgvc.RowIndex).Replicate(dgvc.ColumnIndex).Text = null;
                        }
                    }
                }
                // Rebuilding rewrites every cell, so the flag stops those writes being stored back
                // as edits.
                _blnDeleting = true;
                UpdateDatagrid(dgv, _tsd);
                _blnDeleting = false;
                // Clamps the row to the rebuilt grid: a cursor on row index 5 in a grid left with
                // 4 rows moves to index 3.
                if (rowIndex > dgv.RowCount - 1) rowIndex = dgv.RowCount - 1;
                dgv.CurrentCell = dataGridView2[colIndex, rowIndex];
                e.Handled = true;
            }
        }

        /// <summary>
        /// Setting this also enables or disables the OK button, so the two never disagree.
        /// </summary>
        protected Boolean Valid
        {
            get
            {
                return _blnValid;
            }
            set
            {
                btnOk.Enabled = value;
                _blnValid = value;
            }
        }

        /// <summary>
        /// Paste data from clipboard to grid
        /// </summary>
        private void PasteFromClipboard()
        {
            // Pastes at the current cell, or at the top-left cell when there is none.
            int colIndex = 0;
            int rowIndex = 0;
            if (dataGridView2.CurrentCell != null)
            {
                colIndex = dataGridView2.CurrentCell.ColumnIndex;
                rowIndex = dataGridView2.CurrentCell.RowIndex;
            }
            PasteFromClipboard(colIndex, rowIndex, true);

            // избавляемся от неожиданностей в виде выделенной за пределами рабочей области ячейки.
            dataGridView2.CurrentCell = dataGridView2[colIndex, rowIndex];
        }


        /// <summary>
        /// Paste data from clipboard ot grid
        /// </summary>
        /// <param name="iCols">columns offset</param>
        /// <param name="iRows">row offset</param>
        private void PasteFromClipboard(int iCols, int iRows, Boolean allowResize)
        {
            // The calculator parses the clipboard text into _tsd starting at the given column and
            // row; the grid is rebuilt only afterwards, under the flag.
            _blnPasting = true;
            string text = System.Windows.Forms.Clipboard.GetText();
            
            _sampleCalculator.PasteFromClipboard(text, iCols, iRows);
            
            UpdateDatagrid(dataGridView2, _tsd);

            _blnPasting = false;
        }


        /// <summary>
        /// Copy selected data to clipboard
        /// </summary>
        private void CopyToClipboard()
        {
            // Copy to clipboard
            Clipboard.SetDataObject(this.dataGridView2.GetClipboardContent());
        }


        #endregion Utility Methods


        #region LIMS loading

        /// <summary>
        /// The LIMS settings must be complete before loading: ODBC needs a driver name and both SQL
        /// queries, and any other method needs the web service URL; otherwise an error message is
        /// shown.
        /// </summary>
        private void btnImportFromLims_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.LIMSMethod == "ODBC" && (Properties.Settings.Default.LIMSODBCDriverName == "" ||
                Properties.Settings.Default.LIMSODBCSQLTests == "" || Properties.Settings.Default.LIMSODBCSQLAnalysis == "") ||
                Properties.Settings.Default.LIMSMethod != "ODBC" && Properties.Settings.Default.LIMSWSUrl == "")
            {
                MessageBox.Show(MessageResource.MessageLimsNotInstalled,
                                MessageResource.HeadingError);
            }
            else
            {
                // A second press while the worker is still running does nothing, so only one
                // loading form and one window exist at a time.
                if (!_bgWorker.IsBusy)
                {
                    _loadingF = new LoadingForm();
                    _loadingF.Show();

                    // The current UI culture is passed as the worker argument, because the worker
                    // thread does not share it.
                    _bgWorker.RunWorkerAsync(Thread.CurrentThread.CurrentUICulture);
                }
            }
            if (ContentsChanged != null)
            {
                ContentsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Each selected control-sample series becomes one row whose single replicate is the series
        /// average, numbered from 0, before being copied in.
        /// </summary>
        private void limsWindow_TestsSelectedFromControls(ITestSeries[] arrayTestSeries)
        {
            TestSeriesReplicateDictionary tsd = new TestSeriesReplicateDictionary();
            int i = 0;
            foreach (ITestSeries ts in arrayTestSeries)
            {
                TestSeriesReplicateDictionaryRow tsdr = new TestSeriesReplicateDictionaryRow();
                tsdr.Replicate(0).Text = ts.Avg.ToString();

                tsd.Add(i, tsdr);
                i++;
            }
            PopulateFromTestSeriesDictionary(tsd);
        }

        /// <summary>
        /// Each selected series becomes one row whose replicates are the concentrations of its
        /// tests.
        /// </summary>
        private void limsWindow_TestsSelectedFromLims(TestSeries[] arrayTestSeries)
        {
            PopulateFromTestSeriesArray(arrayTestSeries);
        }

        #endregion LIMS loading

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRows(dataGridView2);
            _blnDeleting = true;
            UpdateDatagrid(dataGridView2, _tsd);
            _blnDeleting = false;
        }

        /// <summary>
        /// Copies the average of each non-empty source row into the first replicate of _tsd rows 0,
        /// 1, 2 and so on, skipping empty rows; source rows with counts 2, 0 and 3 fill rows 0 and
        /// 1, and row 2 is left as the empty row.
        /// </summary>
        public void PopulateFromTestSeriesDictionary(TestSeriesReplicateDictionary tsd)
        {
            WorksheetForm_Load(this, new EventArgs());

            _blnPasting = true;
            int i = 0;
            foreach (TestSeriesReplicateDictionaryRow tsdr in tsd.Rows.Values)
            {
                if (tsdr.Count > 0)
                {
                    // This writes directly into _tsd, which the later UpdateDatagrid shows.
                    _tsd.Row(i).Replicate(0).Text = tsdr.Avg.ToString();
                    i++;
                }
            }
            // An empty row after the filled ones, as a paste leaves, stands for the grid's new row.
            _tsd.Row(i);
            _blnPasting = false;
            UpdateDatagrid(dataGridView2, _tsd);
        }

        /// <summary>
        /// Writes series k into row k with one replicate per test; series with 3 and 2 tests fill
        /// rows 0 and 1, and row 2 becomes the empty row.
        /// </summary>
        public void PopulateFromTestSeriesArray(TestSeries[] arrayTestSeries)
        {
            WorksheetForm_Load(this, new EventArgs());

            _blnPasting = true;
            int i = 0;
            foreach (TestSeries ts in arrayTestSeries)
            {
                for (int r = 0; r < ts.Count; r++)
                {
                    _tsd.Row(i).Replicate(r).Text = ts.Tests[r].Conc.ToString();
                }
                i++;
            }
            _tsd.Row(i);
            _blnPasting = false;
            UpdateDatagrid(dataGridView2, _tsd);
        }


        /// <summary>
        /// Clears the grid and redraws it from tsd, so any grid state not stored in tsd is lost; it
        /// also raises ContentsChanged each time.
        /// </summary>
        private void UpdateDatagrid(DataGridView dgv, TestSeriesReplicateDictionary tsd)
        {
            dgv.Rows.Clear();
            dgv.RowCount = 1;

            // Column count follows the larger of the stored replicates and the spinner: stored 3
            // and spinner 2 give 3 replicate columns plus 4 statistics columns, 7 in all.
            int replicatesMax = Math.Max(tsd.ReplicatesMax, (int)numReplicates.Value);
            if (_sampleCalculator is RoutineSampleCalculator)
            {
                dgv.ColumnCount = replicatesMax + 4;
            }

            if (tsd.Rows.Count > 0)
            {
                // Row count equals the number of stored rows; the last stored row sits in the
                // grid's new-entry position, hence the empty trailing row kept in _tsd.
                dgv.RowCount = tsd.Rows.Count;
                foreach (KeyValuePair<int, TestSeriesReplicateDictionaryRow> tsdPair in tsd.Rows)
                {
                    UpdateDatagridRow(dgv, tsdPair.Key, tsdPair.Value);
                }
            }
            RenumberColumns(dgv, tsd);
            RenumberRows(dgv);

            if (ContentsChanged != null)
            {
                ContentsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Writes one dictionary row into grid row rowNumber, growing the grid when that row does
        /// not exist yet.
        /// </summary>
        private void UpdateDatagridRow(DataGridView dgv, int rowNumber, TestSeriesReplicateDictionaryRow rowValue)
        {
            if (dgv.RowCount < rowNumber + 1)
            {
                dgv.RowCount = rowNumber + 1;
            }

            // при изменении ограничения на количество дубликатов
            // будет произведено ограничение показа этих дубликатов, но не удаления
            int replicatesToShow = 1;

            if (_sampleCalculator is RoutineSampleCalculator)
            {
                // Only keys 0 up to the smaller of the stored count and the replicate columns are
                // shown; for other calculators just replicate 0 is written.
                replicatesToShow = Math.Min(rowValue.Replicates.Count, dgv.ColumnCount - 4);
            }
            for (int i = 0; i < replicatesToShow; i++)  // записываем в таблицу значения 
            {
                if (rowValue.Replicates.ContainsKey(i))
                {
                    dgv[i, rowNumber].Value = rowValue.Replicates[i].Text;
                }
            }

            // отображение статистики
            if (_sampleCalculator is RoutineSampleCalculator)
            {
                // The four statistics go into the last four columns as text from RoundToString(5);
                // a row that is not valid has them blanked so old figures do not linger.
                if (rowValue.IsValid)
                {
                    dgv[dgv.ColumnCount - 4, rowNumber].Value = rowValue.Avg.RoundToString(5);
                    dgv[dgv.ColumnCount - 3, rowNumber].Value = rowValue.Range.RoundToString(5);
                    dgv[dgv.ColumnCount - 2, rowNumber].Value = rowValue.Sd.Value.RoundToString(5);
                    dgv[dgv.ColumnCount - 1, rowNumber].Value = rowValue.SdPros.Value.RoundToString(5);
                }
                else  // если повторений мало, отображаение статистики не происходит
                {
                    dgv[dgv.ColumnCount - 4, rowNumber].Value = null;
                    dgv[dgv.ColumnCount - 3, rowNumber].Value = null;
                    dgv[dgv.ColumnCount - 2, rowNumber].Value = null;
                    dgv[dgv.ColumnCount - 1, rowNumber].Value = null;
                }
            }
        }

        /// <summary>
        /// Removes each selected row's index from _tsd and raises ContentsChanged; the grid itself
        /// is not rebuilt here, callers do that next.
        /// </summary>
        private void DeleteSelectedRows(DataGridView dgv)
        {
             if(dgv.SelectedRows != null)
             {
                _blnDeleting = true;
                foreach (DataGridViewRow dgvr in dgv.SelectedRows)
                 {
                     _tsd.Delete(dgvr.Index);
                 }
                 _blnDeleting = false;
                 if (ContentsChanged != null)
                 {
                     ContentsChanged(this, new EventArgs());
                 }
             }
        }


        /// <summary>
        /// Each row header takes its colour from the calculator; a red row gets an empty header,
        /// every other row a 1-based number followed by RowName.
        /// </summary>
        private void RenumberRows(DataGridView dgv)
        {
            int num = 0;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.HeaderCell.Style.BackColor = _sampleCalculator.GetRowColor(row.Index);
                if (row.HeaderCell.Style.BackColor != System.Drawing.Color.Red)
                {
                    row.HeaderCell.Value = (row.Index + 1).ToString() + ". " + RowName;
                    num++;
                }
                else
                {
                    row.HeaderCell.Value = "";
                }
            }
        }

        /// <summary>
        /// Columns below the replicate count are editable, white and numbered; the next four are
        /// read-only, grey and titled avg, range, sr and sr %, and read-only keeps CellValidated
        /// edits out of them.
        /// </summary>
        private void RenumberColumns(DataGridView dgv, TestSeriesReplicateDictionary tsd)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Same formula as in UpdateDatagrid, so the statistics columns start right after
                // the replicate columns.
                int max = Math.Max(tsd.ReplicatesMax, (int)numReplicates.Value);
                if (col.Index < max)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.HeaderCell.Value = (col.Index + 1).ToString() + ". " + ColumnName;
                    col.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    col.ReadOnly = false;
                }
                else if (col.Index == max)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.HeaderCell.Value = "avg";
                    col.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    col.ReadOnly = true;
                }
                else if (col.Index == max + 1)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.HeaderCell.Value = "range";
                    col.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    col.ReadOnly = true;
                }
                else if (col.Index == max + 2)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.HeaderCell.Value = "sr";
                    col.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    col.ReadOnly = true;
                }
                else if (col.Index == max + 3)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.HeaderCell.Value = "sr %";
                    col.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    col.ReadOnly = true;
                }
            }
        }

        #region Housemade UI actions

        /// <summary>
        /// Opens the settings window modally with language change turned off, and disposes it on
        /// return.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            SettingsWindow settingsWindow = new SettingsWindow();
            settingsWindow.AllowLanguageChange = false;
            settingsWindow.ShowDialog();
            settingsWindow.Dispose();
        }

        /// <summary>
        /// The spinner's value sets the number of replicate columns, so each change redraws the
        /// grid.
        /// </summary>
        private void numColumns_ValueChanged(object sender, EventArgs e)
        {
            UpdateDatagrid(dataGridView2, _tsd);
        }

        /// <summary>
        /// Refills the existing dictionary from the snapshot instead of replacing _tsd, because the
        /// calculator holds that same instance; the form closes before CancelClicked is raised.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _tsd.Rows.Clear();
            foreach (KeyValuePair<int, TestSeriesReplicateDictionaryRow> row in _tsdAtOpen.Rows)
            {
                _tsd.Rows.Add(row);
            }
            Close();
            if (CancelClicked != null)
            {
                CancelClicked(this, new EventArgs());
            }
        }

        private void btnPasteFromExcel_Click(object sender, EventArgs e)
        {
            // Pastes starting at the top-left cell, whatever cell is current.
            PasteFromClipboard(0, 0, true);
        }

        

        /// <summary>
        /// Only raises OkClicked; closing the form is left to the subscribers.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (OkClicked != null)
            {
                OkClicked(this, e);
            }
        }
        #endregion Housemade UI actions

        #region Designer generated

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorksheetForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblColumns = new System.Windows.Forms.Label();
            this.btnImportFromLims = new ButtonStyled();
            this.btnSettings = new ButtonStyled();
            this.btnDelete = new ButtonStyled();
            this.btnPasteFromExcel = new ButtonStyled();
            this.btnCopyFromControl = new ButtonStyled();
            this.btnGotoNextError = new ButtonStyled();
            this.numReplicates = new System.Windows.Forms.NumericUpDown();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new ButtonStyled();
            this.btnCancel = new ButtonStyled();
            this.testSeriesArrayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iTestSeriesWithUnfinishedBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReplicates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testSeriesArrayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iTestSeriesWithUnfinishedBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.dataGridView2);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblColumns, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnImportFromLims, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSettings, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnDelete, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPasteFromExcel, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnCopyFromControl, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnGotoNextError, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.numReplicates, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblColumns
            // 
            resources.ApplyResources(this.lblColumns, "lblColumns");
            this.lblColumns.Name = "lblColumns";
            this.tableLayoutPanel2.SetRowSpan(this.lblColumns, 2);
            // 
            // btnImportFromLims
            // 
            resources.ApplyResources(this.btnImportFromLims, "btnImportFromLims");
            this.btnImportFromLims.Name = "btnImportFromLims";
            this.btnImportFromLims.UseVisualStyleBackColor = true;
            this.btnImportFromLims.Click += new System.EventHandler(this.btnImportFromLims_Click);
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPasteFromExcel
            // 
            resources.ApplyResources(this.btnPasteFromExcel, "btnPasteFromExcel");
            this.btnPasteFromExcel.Name = "btnPasteFromExcel";
            this.btnPasteFromExcel.UseVisualStyleBackColor = true;
            this.btnPasteFromExcel.Click += new System.EventHandler(this.btnPasteFromExcel_Click);
            // 
            // btnCopyFromControl
            // 
            resources.ApplyResources(this.btnCopyFromControl, "btnCopyFromControl");
            this.btnCopyFromControl.Name = "btnCopyFromControl";
            this.btnCopyFromControl.UseVisualStyleBackColor = true;
            // 
            // btnGotoNextError
            // 
            resources.ApplyResources(this.btnGotoNextError, "btnGotoNextError");
            this.btnGotoNextError.Name = "btnGotoNextError";
            this.btnGotoNextError.UseVisualStyleBackColor = false;
            // 
            // numReplicates
            // 
            resources.ApplyResources(this.numReplicates, "numReplicates");
            this.numReplicates.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.numReplicates.Name = "numReplicates";
            this.numReplicates.ReadOnly = true;
            this.numReplicates.ValueChanged += new System.EventHandler(this.numColumns_ValueChanged);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // testSeriesArrayBindingSource
            // 
            this.testSeriesArrayBindingSource.DataSource = typeof(GarnoRa.WorksheetWindows.TestSeriesArray);
            // 
            // iTestSeriesWithUnfinishedBindingSource
            // 
            this.iTestSeriesWithUnfinishedBindingSource.DataSource = typeof(GarnoRa.WorksheetWindows.ITestSeriesWithUnfinished);
            // 
            // WorksheetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WorksheetForm";
            this.Load += new System.EventHandler(this.WorksheetForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReplicates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.testSeriesArrayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iTestSeriesWithUnfinishedBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ButtonStyled btnOk;
        private ButtonStyled btnCancel;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Read-only text: the count changes through the arrows or code, and each change rebuilds
        /// the grid.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numReplicates;
        private System.Windows.Forms.Label lblColumns;
        private ButtonStyled btnPasteFromExcel;
        private ButtonStyled btnImportFromLims;
        private System.Windows.Forms.BindingSource testSeriesArrayBindingSource;
        private System.Windows.Forms.BindingSource iTestSeriesWithUnfinishedBindingSource;
        /// <summary>
        /// Its visibility is what CrmMode reads and writes.
        /// </summary>
        private ButtonStyled btnCopyFromControl;
        private ButtonStyled btnDelete;
        private ButtonStyled btnGotoNextError;
        private ButtonStyled btnSettings;
        /// <summary>
        /// The single grid this form edits; cells map to _tsd by row and column index.
        /// </summary>
        private DataGridView dataGridView2;


        #endregion
        #endregion
    }
}
