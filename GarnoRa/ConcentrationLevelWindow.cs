using System;
using System.Windows.Forms;
using SolmeRenCalculator;
using GarnoRa.Resources;

namespace GarnoRa
{
    /// <summary>
    /// Window for adding or editing one concentration level. It hosts the wizard's pages, one
    /// shown at a time and filling the window, and tells its owner through ExitConcentrationWindow
    /// what to keep when it closes.
    /// </summary>
    public class ConcentrationLevelWindow : FormStyled
    {
        public delegate void ExitConcentrationWindowEventHandler(UncertaintySolverBase uncertaintySolver);

        /// <summary>
        /// Raised once, when the window closes: the level on finish or save, null on cancel (also
        /// when the window is closed from its title bar).
        /// </summary>
        public event ExitConcentrationWindowEventHandler ExitConcentrationWindow;

        private Method _method;
        private Wizard _wizard;
        private bool _blnExited;

        public ConcentrationLevelWindow(Method method, UncertaintySolverBase uncertaintySolver)
        {
            _method = method;
            _blnExited = false;

            // A level already in the method is being edited. The pages work on a copy, so that
            // cancelling leaves the level as it was; the owner replaces the level with the copy
            // when the changes are kept.
            bool editMode = method.ConcentrationLevels.Contains(uncertaintySolver);
            if (editMode)
            {
                uncertaintySolver = uncertaintySolver.DeepClone();
            }
            else if (method.Unit != null)
            {
                // A new level measures in the method's unit.
                uncertaintySolver.Unit = method.Unit;
            }
            // Not kept by the copy, and the summary's report reads the method from the level.
            uncertaintySolver.Method = method;

            InitializeComponent();

            _wizard = new Wizard(uncertaintySolver, editMode);
            _wizard.PageChanged += new Wizard.PageChangedEventHandler(wizard_PageChanged);
            _wizard.Exited += new Wizard.ExitedEventHandler(wizard_Exited);
            _wizard.Start();
        }

        /// <summary>
        /// A page is added the first time it is shown and afterwards only hidden, so that it
        /// loads once. Pages the wizard no longer has (a bias page of another type) are removed.
        /// </summary>
        private void wizard_PageChanged(WizardPage page)
        {
            SuspendLayout();
            foreach (Control c in new System.Collections.ArrayList(Controls))
            {
                if (c is WizardPage && !_wizard.Pages.Contains((WizardPage)c))
                    Controls.Remove(c);
            }

            bool blnNew = !Controls.Contains(page);
            if (blnNew)
            {
                page.Dock = DockStyle.Fill;
                Controls.Add(page);
            }
            page.Visible = true;
            page.BringToFront();
            foreach (Control c in Controls)
            {
                if (c != page)
                    c.Visible = false;
            }
            ResumeLayout(true);
            // On Mono a page added while the window is shown is laid out at its top level only,
            // leaving the contents of its panels on top of each other; the panels are laid out
            // here once, as the window's first showing does for the first page.
            if (blnNew)
                LayOut(page);
        }

        private static void LayOut(Control c)
        {
            foreach (Control child in c.Controls)
                LayOut(child);
            c.PerformLayout();
        }

        private void wizard_Exited(UncertaintySolverBase uncertaintySolver)
        {
            Exit(uncertaintySolver);
            Close();
        }

        private void Exit(UncertaintySolverBase uncertaintySolver)
        {
            if (_blnExited)
                return;
            _blnExited = true;
            if (ExitConcentrationWindow != null)
                ExitConcentrationWindow(uncertaintySolver);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Closing without finishing, saving or cancelling keeps nothing.
            Exit(null);
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ConcentrationLevelWindow
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(1000, 740);
            MinimizeBox = false;
            Name = "ConcentrationLevelWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resource.ConcentrationLevel;
            ResumeLayout(false);
        }
    }
}
