/*
 * Shows the final wizard page: a short Nordtest report rendered as HTML in a browser control, plus
 * a free-text comments box. The report is rebuilt when the page is entered, when settings change
 * while the wizard is on its last page, and when the comments box is validated. Typed comments go
 * to the solver's AdditionalInformation on every keystroke, so the rendered report reads them from
 * there.
 */
using System;
using SolmeRenReports;
using System.Windows.Forms;
using System.IO;
using SolmeRenReports.NordtestReport;
using System.Diagnostics;
using SolmeRenCalculator;
using GarnoRa.Components;

namespace GarnoRa
{
    public partial class SummaryPage : WizardPage
    {
        public SummaryPage(UncertaintySolverBase uS, Wizard wizard)
            : base(uS, wizard)
        {

            InitializeComponent();
            // The page is always valid; it has nothing the user must fill in.
            Valid = true;
            this.SettingsChanged += SummaryPage_SettingsChanged;

        }
        void SummaryPage_SettingsChanged(object sender, EventArgs e)
        {
            // Renders again only while this last page is showing, not on every settings change.
            if (this.Wizard.IsOnLastPage())
            {
                DisplayHtml();
            }
        }

        public override void ComesToThisPage()
        {
            BindData();
            base.ComesToThisPage();
        }


        private void SummaryPage_Load(object sender, System.EventArgs e)
        {
        }

        private void DisplayHtml()
        {
            Method method = UncertaintySolver.Method;

            // Render the Nordtest report

            NordtestReport report = new NordtestReport(method, UncertaintySolver, System.Threading.Thread.CurrentThread.CurrentUICulture,
                Properties.Settings.Default.DecimalPlaces,
                Properties.Settings.Default.ExpUncDecimalPlaces,
                Properties.Settings.Default.ExpUncAlwaysUp,
                Properties.Settings.Default.ConcMaxDecimalPlaces,
                GetImagePath(),
                Properties.Settings.Default.CompanyName
                );
            report.IsShortVersion = true;
            string res = report.RenderHtml();
            // The HTML is passed as a string, so image references rely on the absolute folder from
            // GetImagePath.
            this.torbenexWebBrowser1.NavigateToString(res);

        }
        private string GetImagePath()
        {
            string result;
            if (Debugger.IsAttached)
            {
                // Under a debugger the StaticResources folder is taken from two directories above
                // the startup folder; otherwise it is beside the executable. Both results end with
                // a directory separator.
                result = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "StaticResources")) + Path.DirectorySeparatorChar;
            }
            else
            {
                result = Path.Combine(Application.StartupPath, "StaticResources") + Path.DirectorySeparatorChar;
            }
            return result;

        }


        public void BindData()
        {
            DisplayHtml();
            // Setting Text raises TextChanged, which writes the same value back to the solver.
            this.tbComments.Text = UncertaintySolver.AdditionalInformation;
        }

        private void tbComments_TextChanged(object sender, EventArgs e)
        {
            UncertaintySolver.AdditionalInformation = this.tbComments.Text;
        }

        private void tbComments_Validated(object sender, EventArgs e)
        {
            // Re-renders once when the box is left, not on every keystroke.
            DisplayHtml();
        }
    }
}
