/*
 * Renders the report HTML once, in the constructor, and keeps it in _strHtml, so the browser shows
 * exactly the text that Save writes. Changes to the method or settings made later appear only in a
 * newly built window. RenderHtml builds one full report for each concentration level, using the
 * current UI culture and the stored settings, and joins them in order. Save asks for a file name
 * and writes the cached string as UTF-8; if the write fails, it shows the exception's message
 * instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SolmeRenCalculator;
using SolmeRenReports.NordtestReport;
using GarnoRa.Components;
using GarnoRa.Resources;

namespace GarnoRa.ReportHtml
{
    /// <summary>
    /// Shows the full Nordtest report of every concentration level of a method, one level after
    /// another, and saves it as an HTML file.
    /// </summary>
    public class ReportWindow : FormStyled
    {
        private Method _method;
        private string _strHtml;

        private TorbenexWebBrowser torbenexWebBrowser1;
        private FlowLayoutPanel flowLayoutPanel1;
        private ButtonStyled btnSave;

        public ReportWindow(Method method)
        {
            _method = method;
            InitializeComponent();

            // This has to run after InitializeComponent, because that method creates the browser
            // field that receives the HTML.
            _strHtml = RenderHtml();
            torbenexWebBrowser1.NavigateToString(_strHtml);
        }

        /// <summary>
        /// The levels in the method's order, each a whole report with the settings the summary
        /// page uses.
        /// </summary>
        private string RenderHtml()
        {
            StringBuilder sb = new StringBuilder();
            // If ConcentrationLevels is empty, the result is an empty string and the page is
            // blank.
            foreach (UncertaintySolverBase uS in _method.ConcentrationLevels)
            {
                NordtestReport report = new NordtestReport(_method, uS, Thread.CurrentThread.CurrentUICulture,
                    Properties.Settings.Default.DecimalPlaces,
                    Properties.Settings.Default.ExpUncDecimalPlaces,
                    Properties.Settings.Default.ExpUncAlwaysUp,
                    Properties.Settings.Default.ConcMaxDecimalPlaces,
                    Components.Misc.GetImagePath(),
                    Properties.Settings.Default.CompanyName
                    );
                // Each report is built in its long form, not the short version.
                report.IsShortVersion = false;
                sb.Append(report.RenderHtml());
            }
            return sb.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = Resource.ReportFileExtension + "|*.html";
            sfd.Title = Resource.SaveReportDialogTitle;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // UTF-8 matches the charset that the report markup declares in its meta tag.
                    File.WriteAllText(sfd.FileName, _strHtml, Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    // On any failure, the error message is combined with the exception text, and
                    // the window stays open so the user can try another name.
                    MessageBox.Show(MessageResource.SaveFileError + " " + ex.Message, MessageResource.HeadingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void InitializeComponent()
        {
            this.torbenexWebBrowser1 = new GarnoRa.Components.TorbenexWebBrowser();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new GarnoRa.ButtonStyled();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // torbenexWebBrowser1
            // 
            this.torbenexWebBrowser1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.torbenexWebBrowser1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.torbenexWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.torbenexWebBrowser1.Name = "torbenexWebBrowser1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnSave);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = Resource.Save;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ReportWindow
            // 
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.torbenexWebBrowser1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "ReportWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Resource.ReportNordtest;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
