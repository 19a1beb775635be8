/*
 * Base page of a multi-page wizard that collects inputs for an uncertainty solver. Subclasses call
 * BindAllCompulsoryInputFields so that edits to compulsory fields recompute Valid. Valid enables
 * Next and, when it changes, pushes readiness to the solver and the Wizard, relabels the save
 * button and redraws the page path. Next, Back, save and cancel all route to the shared Wizard
 * object, whose EditMode decides between finishing with Exit(false) or with ExitAndAdd. The path
 * strip shows active pages as links colored by their validity.
 */
using SolmeRenCalculator;
using GarnoRa.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    public partial class WizardPage : UserControlStyled
    {
        /// <summary>
        /// Solver shared with the Wizard; its IsReady is set from Wizard.Valid on every validity
        /// change.
        /// </summary>
        private UncertaintySolverBase _uSolver;
        /// <summary>
        /// Compulsory fields found by BindAllCompulsoryInputFields; ValidateControl checks only
        /// these.
        /// </summary>
        List<InputField> _lstCompulsoryInputFields;
        /// <summary>
        /// Starts false, so the Valid setter runs DoWhenValidityChecked only once a page first
        /// becomes valid.
        /// </summary>
        private bool _blnValid;
        private Wizard _wizard;

        public event EventHandler UncertaintySolverChanged;
        protected event EventHandler SettingsChanged;

        public WizardPage()
            : this(new UncertaintySolver())
        { }

        public WizardPage(UncertaintySolverBase uc)
            : this(uc, new Wizard(uc))
        { }

        /// <summary>
        /// InitializeComponent has to run before the last line, because btnSaveCL is created there.
        /// </summary>
        public WizardPage(UncertaintySolverBase uS, Wizard wizard)
            : base()
        {
            // Inactive pages appear in the path as plain labels instead of links.
            IsActive = false;
            _uSolver = uS;
            _wizard = wizard;
            _lstCompulsoryInputFields = new List<InputField>();
            InitializeComponent();
            btnSaveCL.Text = Wizard.EditMode ? Resource.Save : Resource.SaveUnfinished;
        }

        private void WizardPage_Load(object sender, System.EventArgs e)
        {
            // Skipped at design time.
            if (!DesignMode)
            {
                lblWizardTitle.Text = Resource.WizardTitle;
                CheckNextBackButtonVisibility();
                // Every page but the last starts with Next disabled until its compulsory fields
                // validate; if _blnValid is still false from construction, this does not trigger
                // DoWhenValidityChecked.
                if (!_wizard.IsOnLastPage())
                    Valid = false;
            }
        }

        private void CheckNextBackButtonVisibility()
        {
            btnBack.Visible = true;

            // Both modes hide Back on MainParametersPage and Next on a SummaryPage that is the
            // last page; only outside edit mode is Next relabelled when the following page is the
            // last.
            if (Wizard.EditMode == false)
            {
                if (this is MainParametersPage)
                    btnBack.Visible = false;

                if (_wizard.GoesNextToLastPage())
                    btnNext.Text = Resource.ComputeUncertainty;

                if (_wizard.IsOnLastPage() && this is SummaryPage)
                {
                    btnNext.Visible = false;
                }
            }
            else
            {
                if (this is MainParametersPage)
                    btnBack.Visible = false;

                if (_wizard.IsOnLastPage() && this is SummaryPage)
                {
                    btnNext.Visible = false;
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth first: a compulsory InputField is registered and its
        /// children are not searched, and anything else is recursed into. Calling it twice on the
        /// same tree registers each field twice and subscribes the handler twice.
        /// </summary>
        protected void BindAllCompulsoryInputFields(Control sender)
        {
            if (sender is InputField && (sender as InputField).Compulsory)
            {
                (sender as InputField).ValueChanged += OnCompulsoryValuesChanged;
                _lstCompulsoryInputFields.Add((InputField)sender);
            }
            else
            {
                foreach (Control c in sender.Controls)
                {
                    BindAllCompulsoryInputFields(c);
                }

            }
        }

        internal virtual bool ValidateControl()
        {
            // An empty list yields true, so a page with no compulsory fields validates; the loop
            // stops at the first invalid field.
            bool blnNotCompromised = true;
            foreach (InputField tb in _lstCompulsoryInputFields)
            {
                if (!tb.Valid)
                {
                    blnNotCompromised = false;
                    break;
                }
            }
            return blnNotCompromised;
        }

        internal virtual void OnCompulsoryValuesChanged(object sender, EventArgs e)
        {
            Valid = ValidateControl();
        }

        [Localizable(true)]
        public string SubTitle
        {
            get { return lblWizardPageTitle.Text; }
            set { lblWizardPageTitle.Text = value; }
        }

        internal Wizard Wizard
        { get { return _wizard; } }

        public UncertaintySolverBase UncertaintySolver
        {
            get { return _uSolver; }
        }

        private void UncertaintySolver_Changed(object sender, PropertyChangedEventArgs e)
        {
            if (UncertaintySolverChanged != null)
                UncertaintySolverChanged(UncertaintySolver, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the path strip with one entry per page in Wizard.Pages, separated by "&gt;"
        /// labels. Inactive pages become plain labels, and active pages become links that switch to
        /// that page.
        /// </summary>
        protected void SetPath()
        {
            // The labels of the previous path are released with the fonts made for them; the
            // designer's placeholder label has no font of its own.
            var oldPath = new List<Control>();
            // Copied before Clear so the removed controls can still be disposed afterwards.
            foreach (Control c in flowLayoutPanel6001.Controls)
                oldPath.Add(c);
            flowLayoutPanel6001.Controls.Clear();
            foreach (Control c in oldPath)
            {
                c.Dispose();
                if (c != label9001)
                    c.Font.Dispose();
            }
            int i = 0;
            // Titles over 23 characters are cut to 20 plus "...", so a 30-character title becomes
            // 23 characters long.
            foreach (WizardPage wp in Wizard.Pages)
            {
                // Trim very long strings
                string title = wp.SubTitle.Length > 23 ? wp.SubTitle.Substring(0, 20) + "..." : wp.SubTitle;

                if (i > 0)
                {
                    flowLayoutPanel6001.Controls.Add(new Label()
                    {
                        Text = ">",
                        ForeColor = Color.Black,
                        Margin = new Padding(0),
                        AutoSize = true,
                        Font = new Font(this.Font, FontStyle.Regular)
                    });
                }

                if (!wp.IsActive)
                {
                    flowLayoutPanel6001.Controls.Add(new Label()
                    {
                        Text = title,
                        ForeColor = Color.Black,
                        Margin = new Padding(0),
                        AutoSize = true,
                        Font = new Font(this.Font, FontStyle.Regular)
                    });

                }
                else
                {
                    // Link color is red for an invalid page, green for the valid current page and
                    // black for any other valid page.
                    WizardPage wp0 = Wizard.GetCurrentPage();
                    LinkLabel ll = new LinkLabel()
                    {
                        Text = title,
                        LinkColor = wp.Valid ? (wp == wp0 ? Color.Green : Color.Black) : Color.Red,
                        Margin = new Padding(0),
                        AutoSize = true,
                        Font = new Font(this.Font, FontStyle.Underline),
                        Tag = wp
                    };
                    // Tag holds the page, so the handler switches to the page this link was built
                    // for.
                    ll.Click += new EventHandler((object s, EventArgs e) =>
                    {
                        Wizard.ChangePage((WizardPage)ll.Tag);
                    });
                    flowLayoutPanel6001.Controls.Add(ll);
                }

                i++;
            }
            flowLayoutPanel6001.Refresh();
        }

        /// <summary>
        /// Next is enabled or disabled on every set, but the solver, save label and path are
        /// updated only when the value actually changes.
        /// </summary>
        public bool Valid
        {
            get { return _blnValid; }
            set
            {
                this.btnNext.Enabled = value;

                if (value != _blnValid)
                {
                    _blnValid = value;
                    DoWhenValidityChecked();
                }
            }
        }

        /// <summary>
        /// Runs on each change of Valid and on ComesToThisPage; SetPath comes last, so the path is
        /// rebuilt after the readiness values above are updated.
        /// </summary>
        private void DoWhenValidityChecked()
        {
            // Set UncertaintySolver.IsReady to Wizard.Valid.
            _uSolver.IsReady = Wizard.Valid;
            // Set Wizard.LastPageActive to UncertaintySolver.IsReady
            Wizard.LastPageActive = _uSolver.IsReady;

            // Refresh repaints the button at once with the new label.
            btnSaveCL.Text = _uSolver.IsReady ? Resource.Save : Resource.SaveUnfinished;
            btnSaveCL.Refresh();

            SetPath();
        }

        /// <summary>
        /// Refreshes the shared state on arrival even when this page's Valid did not change.
        /// </summary>
        public virtual void ComesToThisPage()
        {
            DoWhenValidityChecked();
        }

        protected ButtonStyled ButtonNext
        {
            get { return btnNext; }
        }

        protected ButtonStyled ButtonPrevious
        {
            get { return btnBack; }
        }

        /// <summary>
        /// On the last page this finishes the wizard the same way btnSaveCL_Click does; on any
        /// other page it advances.
        /// </summary>
        protected virtual void OnNextClick(object sender, EventArgs e)
        {
            if (Wizard.IsOnLastPage())
            {
                if (Wizard.EditMode)
                {
                    Wizard.Exit(false);
                }
                else
                {
                    Wizard.ExitAndAdd();
                }
            }
            else
            {
                Wizard.TurnNextPage();
            }
        }

        protected virtual void OnBackClick(object sender, EventArgs e)
        {
            // Where going back is impossible, Back acts as cancel. Outside edit mode it first asks
            // a Yes/No question defaulting to No, then makes the same Exit(true) call as the
            // cancel button; in edit mode it exits at once with Exit(false).
            if (Wizard.CannotGoBack())
            {
                if (!Wizard.EditMode)
                {
                    if (MessageBox.Show(MessageResource.MessageCancelUncertaintyCalc,
                        MessageResource.HeadingCancelUncertaintyCalc,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        Wizard.Exit(true);
                    }

                }
                else
                {
                    Wizard.Exit(false);
                }
            }
            else
            {
                Wizard.TurnPreviousPage();
            }
        }

        /// <summary>
        /// Finishes from any page, not only the last.
        /// </summary>
        private void btnSaveCL_Click(object sender, EventArgs e)
        {
            if (Wizard.EditMode)
                Wizard.Exit(false);
            else
                Wizard.ExitAndAdd();
        }

        private void btnCancelCL_Click(object sender, EventArgs e)
        {
            Wizard.Exit(true);
        }

        /// <summary>
        /// Format for short dates.
        /// </summary>
        /// <param name="formatting"></param>
        protected static void ShortFormDateFormat(DataGridViewCellFormattingEventArgs formatting)
        {
            // A null value is left untouched; otherwise the value's text is parsed and rewritten
            // with the current culture's short date pattern "d".
            if (formatting.Value != null)
            {
                try
                {
                    DateTime dt = DateTime.Parse(formatting.Value.ToString());
                    formatting.Value = dt.ToString("d");
                    formatting.FormattingApplied = true;
                }
                catch (FormatException)
                {
                    // Unparseable text keeps its value, and the grid applies its own formatting.
                    formatting.FormattingApplied = false;
                }
            }
        }

        /// <summary>
        /// A flag to know wheter this page
        /// is active and reachable.
        /// </summary>
        public bool IsActive
        {
            // Set false by the constructor; SetPath shows only active pages as links.
            get;
            set;

        }

        /// <summary>
        /// The window is shown modally with language change disabled; FormClosed fires before
        /// ShowDialog returns, so SettingsChanged is raised before the using block disposes the
        /// window.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (SettingsWindow sw = new SettingsWindow())
            {
                sw.AllowLanguageChange = false;
                sw.FormClosed += new FormClosedEventHandler(sw_FormClosed);
                sw.ShowDialog();
            }
        }
        private void sw_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SettingsChanged != null)
                SettingsChanged(this, new EventArgs());
        }
    }
}
