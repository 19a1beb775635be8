/*
 * Lets the user pick an analysis from a laboratory information system, load its test series on a
 * background worker, narrow them by result range, date range and replicate count, and hand the
 * matching series to a subscriber. The constructor picks an ODBC or web-service reader from
 * settings and loads the analysis list into a filterable view. The select button passes the chosen
 * analysis to the worker, whose completion handler binds the tests and switches tabs. Changing a
 * filter control reapplies the predicate through UpdateFilter, and the bring button runs the same
 * predicate over the loaded series before raising one of two events and closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SybeRen;
using SolmeRenCalculator;
using Equin.ApplicationFramework;

namespace GarnoRa
{
    public partial class LimsWindow : FormStyled
    {
        /// <summary>
        /// Raised in replicate mode; only series of the concrete TestSeries type are passed.
        /// </summary>
        public delegate void BringingTestsFromLimsReplicates(TestSeries[] arrayTestSeries);
        /// <summary>
        /// Raised in control mode with every series that passes the filter, whatever its concrete
        /// type.
        /// </summary>
        public delegate void BringingTestsFromLimsControls(ITestSeries[] arrayTestSeries);

        public event BringingTestsFromLimsReplicates TestsSelectedFromReplicates;
        public event BringingTestsFromLimsControls TestsSelectedFromControls;

        /// <summary>
        /// Filter bounds; null means that bound is not applied. The dates come from the pickers and
        /// are cleared when date filtering is turned off; the results come from the two input
        /// fields.
        /// </summary>
        private DateTime? _dtFrom;
        private DateTime? _dtTo;
        private double? _dblMin;
        private double? _dblMax;

        /// <summary>
        /// Chosen once in the constructor and used both for the analysis list and for each test
        /// series load.
        /// </summary>
        private LimsReader _limsReader;
        /// <summary>
        /// True selects control samples: the control queries, a replicate minimum of 1 and the
        /// controls event.
        /// </summary>
        private bool _blnControls;
        /// <summary>
        /// Set by the worker after each load, or null when the load fails; every reader of it
        /// checks for null first.
        /// </summary>
        private BindingListView<ITestSeries> _testBindingListView;
        private BindingListView<Analysis> _analysisBindingListView;


        /// <summary>
        /// The test grid's columns exist only after InitializeComponent, so they are made
        /// unsortable here. The solver's low and high limits and unit seed the result-range inputs.
        /// </summary>
        public LimsWindow(bool blnControls, UncertaintySolverBase uS)
        {
            InitializeComponent();
            foreach (DataGridViewColumn col in dgTests.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            
            _blnControls = blnControls;
            inpResultMin.DoubleValue = uS.LimitLow;
            inpResultMax.DoubleValue = uS.LimitHigh;
            inpResultMin.Unit = uS.Unit;
            inpResultMax.Unit = uS.Unit;

            // Only the exact setting value ODBC selects the ODBC reader; any other value uses the
            // web-service reader built from the WS settings.
            if (Properties.Settings.Default.LIMSMethod == "ODBC")
            {
                Auth auth = null;

                // Credentials are passed only when a username is configured; with a null or empty
                // one the reader gets a null Auth.
                if (Properties.Settings.Default.LIMSODBCUsername != null && Properties.Settings.Default.LIMSODBCUsername != "")
                {
                    auth = new Auth();
                    auth.Username = Properties.Settings.Default.LIMSODBCUsername;
                    auth.Password = Properties.Settings.Default.LIMSODBCPassword.ToString();
                }

                _limsReader = new OdbcLimsReader(
                    Properties.Settings.Default.LIMSODBCDriverName,
                    Properties.Settings.Default.LIMSODBCSQLAnalysis,
                    Properties.Settings.Default.LIMSODBCSQLTests,
                    Properties.Settings.Default.LIMSODBCSQLAnalysisControl,
                    Properties.Settings.Default.LIMSODBCSQLTestsControl,
                    Properties.Settings.Default.LIMSMaxCount,
                    Properties.Settings.Default.LIMSStartYear,
                    auth
                    );
            }
            else 
            {
                _limsReader = new WSLimsReader(
                    new Uri(Properties.Settings.Default.LIMSWSUrl),
                    Properties.Settings.Default.LIMSWSUsername,
                    Properties.Settings.Default.LIMSWSPassword,
                    Properties.Settings.Default.LIMSMaxCount,
                    Properties.Settings.Default.LIMSStartYear,
                    Properties.Settings.Default.LIMSWSAllowUncertifiedCertificate);
            }

            if (_blnControls)
            {
                // The designer minimum is 2, so it is lowered here; LimsWindow_Load later sets the
                // value to 1, which would be out of range without this.
                this.numericUpDown1.Minimum = 1;
                this.tabPage1.Text = Resources.Resource.SelectControlSamples;
            }

            // DataBindingComplete stops the loading indicator after a successful load; the
            // completion handler stops it after a failed one.
            dgTests.DataBindingComplete += dgTests_DataBindingComplete;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;

            try
            {
                // Wrapping the list in a BindingListView lets textBox1_TextChanged filter it by
                // name without reading it again.
                _analysisBindingListView = new BindingListView<Analysis>(_blnControls ? _limsReader.GetControlAnalysis() : _limsReader.GetAnalysis());
                this.dgAnalysis.DataSource = _analysisBindingListView;
            }
            catch (Exception e)
            {
                MessageBox.Show(Resources.MessageResource.MessageErrorLoadingAnalysisFromLims + " " + e.Message, Resources.MessageResource.HeadingError);
                // A failed analysis load closes the form as soon as it is shown, after the message
                // is shown; closing it here, before it has a handle, would dispose it under the
                // caller.
                Load += delegate { Close(); };
            }
        }

        private void dgTestTypes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnSelectAnalysis_Click(object sender, EventArgs e)
        {
            // Nothing starts unless exactly one row is selected, which covers an empty selection.
            if (dgAnalysis.SelectedRows.Count != 1)
            {
                return;
            }
            // The button stays disabled until the completion handler runs, so a second load cannot
            // be started while the worker is busy.
            aliLoadingAnalysis.Loading();
            aliLoadingAnalysis.Refresh();
            this.btnSelectAnalysis.Enabled = false;
            // The selected analysis is read here, on the UI thread, and handed to the worker. The
            // grid is bound to a BindingListView, so each row's DataBoundItem is an ObjectView
            // wrapper and the Analysis is reached through Object.
            backgroundWorker1.RunWorkerAsync(((ObjectView<Analysis>)dgAnalysis.SelectedRows[0].DataBoundItem).Object);
        }

        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once DoWork returns, so the grid can be bound here.
            if (_testBindingListView != null)
            {
                dgTests.DataSource = _testBindingListView;
                tabPage2.Show();
            }
            else
            {
                // Nothing is rebound after a failed load, so the grid of an earlier load is
                // emptied and the indicator stopped here.
                dgTests.DataSource = null;
                aliLoadingAnalysis.Stop();
            }

            // Applies the current bounds and replicate count to the newly loaded list.
            UpdateFilter();

            this.btnSelectAnalysis.Enabled = true;
            // The tests tab is selected in both outcomes, including after a failed load.
            tabControl1.SelectedIndex = 1;

        }

        void dgTests_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            aliLoadingAnalysis.Stop();
            aliLoadingAnalysis.Refresh();
        }

        private void UpdateFilter()
        {
            // Before any test load there is no view to filter.
            if (_testBindingListView != null)
            {
                _testBindingListView.RemoveFilter();
                _testBindingListView.ApplyFilter(Filter);
            }
        }

        /// <summary>
        /// A series passes when its average lies inside the optional result bounds, its date inside
        /// the optional date range (both ends inclusive), and its replicate count equals the
        /// selector. Example: with min 5, max 6 and selector 2, a series with Avg 5.3 and Count 3
        /// fails the count check, and one with Avg 6.2 and Count 2 fails the max check.
        /// </summary>
        private bool Filter (ITestSeries test)
        {
            if (_dblMax != null && test.Avg > _dblMax)
            {
                return false;
            }
            if (_dtTo != null && test.Date > _dtTo)
            {
                return false;
            }
            if (_dtFrom != null && test.Date < _dtFrom)
            {
                return false;
            }
            if (_dblMin != null && test.Avg < _dblMin)
            {
                return false;
            }
            // This is an exact match, not a minimum: Count 3 fails when the selector is 2.
            if (test.Count != this.numericUpDown1.Value)
            {
                return false;
            }
            return true;
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            _dtFrom = this.dtpFrom.Value;
            UpdateFilter();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            _dtTo = this.dtpTo.Value;
            UpdateFilter();
        }

        private void inpResultMax_ValueChanged(object sender, EventArgs e)
        {
            _dblMax = this.inpResultMax.DoubleValue;
            UpdateFilter();
        }

        private void inpResultMin_ValueChanged(object sender, EventArgs e)
        {
            _dblMin = this.inpResultMin.DoubleValue;
            UpdateFilter();
        }

        private void inpResultMin_Load(object sender, EventArgs e)
        {

        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            UpdateFilter();
        }

        private void cbFilterByDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers can be changed only while date filtering is on.
            dtpTo.Enabled = dtpFrom.Enabled = cbFilterByDate.Checked;
            // Turning the filter off clears both bounds; turning it on sets no bound until a
            // picker value changes.
            if (!cbFilterByDate.Checked) 
            {
                this._dtFrom = null;
                this._dtTo = null;
                UpdateFilter();
            }
        }

        private void btnBring_Click(object sender, EventArgs e)
        {
            // With no loaded series the window just closes without raising an event.
            if (_testBindingListView != null && _testBindingListView.DataSource != null) 
            {
                if (_blnControls && TestsSelectedFromControls != null) 
                {
                    // The view's DataSource holds every loaded series, so Filter is applied again
                    // to send what the grid shows.
                    ITestSeries[] arrayTestSeries = _testBindingListView.DataSource.Cast<ITestSeries> ().Where(ts => Filter(ts)).ToArray();
                    TestsSelectedFromControls.Invoke(arrayTestSeries);           
                }
                else if (TestsSelectedFromReplicates != null) 
                {
                    // Series that are not the concrete TestSeries type are dropped before the
                    // cast, so the cast cannot fail.
                    TestSeries[] arrayTestSeries = _testBindingListView.DataSource.Cast<ITestSeries>().Where(delegate(ITestSeries ts) {
                        return ts is TestSeries && Filter(ts);
                    }).Select(ts => (TestSeries) ts).ToArray();
                    
                    TestsSelectedFromReplicates.Invoke(arrayTestSeries);
                }
            }
            // The window closes whether or not an event was raised.
            Close();
        }

        private void flowLayoutPanel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }

        private void aliLoadingAnalysis_Load(object sender, EventArgs e)
        {

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, with the analysis selected when the button was clicked.
            if (e.Argument != null)
            {
                Analysis anal = (Analysis)e.Argument;
                try
                {
                    // The completion handler reads this field, whether it holds the new view or
                    // the null set on failure.
                    _testBindingListView =
                        new BindingListView<ITestSeries>(_blnControls
                                                            ? _limsReader.GetControlTestSeries(anal)
                                                            : _limsReader.GetTestSeries(anal));
                }
                catch (Exception ex)
                {
                    this._testBindingListView = null;
                    MessageBox.Show(Resources.MessageResource.MessageErrorLoadingTestFromLims + ". " + ex.Message,
                                    Resources.MessageResource.HeadingError);
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this._analysisBindingListView.RemoveFilter();
            // Matching upper-cases both sides and tests for a substring, so it ignores case; empty
            // text matches every analysis.
            this._analysisBindingListView.ApplyFilter(analysis => analysis.Name.ToUpper().Contains(txtAnalysisName.Text.ToUpper()));
        }

        private void dgAnalysis_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sets the default replicate count for the mode: 1 for controls, 2 for replicates.
        /// </summary>
        private void LimsWindow_Load(object sender, EventArgs e)
        {
            if (_blnControls) 
            {
                this.numericUpDown1.Value = 1;
            }
            else
            {
                this.numericUpDown1.Value = 2;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
