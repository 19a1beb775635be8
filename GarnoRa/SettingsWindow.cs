/*
 * Copies Settings.Default into controls built in code, and copies them back only when OK is
 * pressed; Cancel closes without touching the stored settings. The controls must exist before
 * BindSettings fills them, so the constructor calls InitializeComponent first. On load, numbers
 * are clamped into each control's range. Units are kept one per line, the LIMS method is stored as
 * one of two codes that map to the list index, and the language is stored as a culture name. A
 * language change switches the current thread's UI culture, is saved with everything else, and is
 * then announced through LanguageChanged.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarnoRa.Properties;
using GarnoRa.Resources;

namespace GarnoRa
{
    /// <summary>
    /// Edits the application settings: report decimals and company name, the unit list, the LIMS
    /// connection and the language. OK saves them all; Cancel and closing the window keep the
    /// stored settings.
    /// </summary>
    public class SettingsWindow : FormStyled
    {
        /// <summary>
        /// LIMSMethod value that selects the ODBC reader; any other value selects the web service.
        /// </summary>
        private const string LimsMethodOdbc = "ODBC";
        /// <summary>
        /// This code is stored for index 1 of drpLimsMethod; when loading, any stored value other
        /// than LimsMethodOdbc selects that entry.
        /// </summary>
        private const string LimsMethodWebService = "WS";

        /// <summary>
        /// Raised after OK when another language was chosen, once the UI culture is set and the
        /// language is saved, so that listeners can reload their texts.
        /// </summary>
        public event EventHandler LanguageChanged;

        private TabControl tabControl1;
        private TextBox txtCompanyName;
        private NumericUpDown numDecimalPlaces;
        private NumericUpDown numExpUncDecimalPlaces;
        private NumericUpDown numConcMaxDecimalPlaces;
        private CheckBox chkExpUncAlwaysUp;
        private ComboBox drpLanguage;
        private TextBox txtUnits;
        private ComboBox drpLimsMethod;
        private TextBox txtOdbcDsn;
        private TextBox txtOdbcUsername;
        private TextBox txtOdbcPassword;
        private TextBox txtSqlAnalysis;
        private TextBox txtSqlTests;
        private TextBox txtSqlAnalysisControl;
        private TextBox txtSqlTestsControl;
        private TextBox txtWsUrl;
        private TextBox txtWsUsername;
        private TextBox txtWsPassword;
        private CheckBox chkWsAllowUncertifiedCertificate;
        private NumericUpDown numLimsMaxCount;
        private NumericUpDown numLimsStartYear;
        private ButtonStyled btnOk;
        private ButtonStyled btnCancel;

        public SettingsWindow()
        {
            InitializeComponent();
            // Each new window reads the stored values again, so edits that were cancelled earlier
            // do not carry over.
            BindSettings();
        }

        /// <summary>
        /// False keeps the language as it is; the other settings stay editable.
        /// </summary>
        public bool AllowLanguageChange
        {
            // This reads and writes the list's Enabled flag directly. SaveSettings checks the same
            // flag, so a disabled list never changes the language.
            get { return drpLanguage.Enabled; }
            set { drpLanguage.Enabled = value; }
        }

        private void BindSettings()
        {
            Settings s = Settings.Default;

            txtCompanyName.Text = s.CompanyName;
            SetNumber(numDecimalPlaces, s.DecimalPlaces);
            SetNumber(numExpUncDecimalPlaces, s.ExpUncDecimalPlaces);
            SetNumber(numConcMaxDecimalPlaces, s.ConcMaxDecimalPlaces);
            chkExpUncAlwaysUp.Checked = s.ExpUncAlwaysUp;

            // A language other than the listed ones (or a culture such as "fi-FI") is shown as the
            // listed language it falls back to.
            string language = s.Language ?? "";
            // Example: a stored "fi-FI" fails both tests for "en" and matches "fi" through the
            // "fi-" prefix, so Suomi is selected. A null or unknown value selects the first item,
            // English.
            drpLanguage.SelectedItem = drpLanguage.Items.Cast<ListItem<string>>().FirstOrDefault(
                li => language == li.BindedObject || language.StartsWith(li.BindedObject + "-"))
                ?? drpLanguage.Items[0];

            // If the unit list is missing, the box is simply empty.
            txtUnits.Lines = s.Units == null ? new string[0] : s.Units.Cast<string>().ToArray();

            // Any value other than "ODBC", including null, selects the web service entry.
            drpLimsMethod.SelectedIndex = s.LIMSMethod == LimsMethodOdbc ? 0 : 1;
            txtOdbcDsn.Text = s.LIMSODBCDriverName;
            txtOdbcUsername.Text = s.LIMSODBCUsername;
            txtOdbcPassword.Text = s.LIMSODBCPassword;
            txtSqlAnalysis.Text = s.LIMSODBCSQLAnalysis;
            txtSqlTests.Text = s.LIMSODBCSQLTests;
            txtSqlAnalysisControl.Text = s.LIMSODBCSQLAnalysisControl;
            txtSqlTestsControl.Text = s.LIMSODBCSQLTestsControl;
            txtWsUrl.Text = s.LIMSWSUrl;
            txtWsUsername.Text = s.LIMSWSUsername;
            txtWsPassword.Text = s.LIMSWSPassword;
            chkWsAllowUncertifiedCertificate.Checked = s.LIMSWSAllowUncertifiedCertificate;
            SetNumber(numLimsMaxCount, s.LIMSMaxCount);
            SetNumber(numLimsStartYear, s.LIMSStartYear);
        }

        private static void SetNumber(NumericUpDown num, int value)
        {
            // Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values are
            // clamped first. For example, 20 decimal places shows as 15, and -1 shows as 0.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        private void SaveSettings()
        {
            Settings s = Settings.Default;

            s.CompanyName = txtCompanyName.Text;
            // These controls keep the default of zero decimal places, so the casts lose nothing.
            // numLimsMaxCount's maximum is int.MaxValue, so its cast cannot overflow.
            s.DecimalPlaces = (int)numDecimalPlaces.Value;
            s.ExpUncDecimalPlaces = (int)numExpUncDecimalPlaces.Value;
            s.ConcMaxDecimalPlaces = (int)numConcMaxDecimalPlaces.Value;
            s.ExpUncAlwaysUp = chkExpUncAlwaysUp.Checked;

            // One unit a line; blank lines are left out.
            StringCollection units = new StringCollection();
            // Example: the lines "mg/l", "  " and " g/l " are stored as "mg/l" and "g/l".
            // Duplicates are kept.
            units.AddRange(txtUnits.Lines.Select(u => u.Trim()).Where(u => u != "").ToArray());
            s.Units = units;

            // Index 0 is the ODBC entry, matching the item order set in InitializeComponent.
            s.LIMSMethod = drpLimsMethod.SelectedIndex == 0 ? LimsMethodOdbc : LimsMethodWebService;
            s.LIMSODBCDriverName = txtOdbcDsn.Text;
            s.LIMSODBCUsername = txtOdbcUsername.Text;
            s.LIMSODBCPassword = txtOdbcPassword.Text;
            s.LIMSODBCSQLAnalysis = txtSqlAnalysis.Text;
            s.LIMSODBCSQLTests = txtSqlTests.Text;
            s.LIMSODBCSQLAnalysisControl = txtSqlAnalysisControl.Text;
            s.LIMSODBCSQLTestsControl = txtSqlTestsControl.Text;
            s.LIMSWSUrl = txtWsUrl.Text;
            s.LIMSWSUsername = txtWsUsername.Text;
            s.LIMSWSPassword = txtWsPassword.Text;
            s.LIMSWSAllowUncertifiedCertificate = chkWsAllowUncertifiedCertificate.Checked;
            s.LIMSMaxCount = (int)numLimsMaxCount.Value;
            s.LIMSStartYear = (int)numLimsStartYear.Value;

            // BindSettings always selects an item, so this cast has a ListItem to work on.
            string language = ((ListItem<string>)drpLanguage.SelectedItem).BindedObject;
            // Example: if "fi-FI" was stored, BindSettings shows Suomi, whose value is "fi".
            // Because "fi" differs from "fi-FI", pressing OK counts as a change: it sets the
            // culture, saves "fi" and raises the event.
            bool blnLanguageChanged = drpLanguage.Enabled && language != s.Language;
            if (blnLanguageChanged)
            {
                // The culture changes before Save and before the event, so handlers that reload
                // their texts read resources in the new language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                s.Language = language;
            }

            // Save runs on every OK, whether or not anything was edited.
            s.Save();

            if (blnLanguageChanged && LanguageChanged != null)
                LanguageChanged(this, new EventArgs());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // DialogResult is set before Close so that a caller using ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Layout

        /// <summary>
        /// A two-column table of labels and fields that grows down the tab page.
        /// </summary>
        private static TableLayoutPanel NewTable(TabPage page)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // The label column sizes to its widest label, and the field column takes the remaining
            // width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.Padding = new Padding(6);
            // The table is docked to the top and sizes itself, so AutoScroll is what lets the page
            // scroll once rows no longer fit, as can happen with the fourteen LIMS rows.
            page.AutoScroll = true;
            page.Controls.Add(table);
            return table;
        }

        private static void AddRow(TableLayoutPanel table, string title, Control field)
        {
            Label label = new Label();
            label.Text = title;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            label.Margin = new Padding(3, 6, 3, 6);
            // Text fields take the width of the window; numbers, lists and check boxes keep
            // their own.
            if (field is TextBox)
                field.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            else
                field.Anchor = AnchorStyles.Left;
            // RowCount starts at zero and is raised before the controls are added, so RowCount - 1
            // is the new row's index. The label goes in column 0 and the field in column 1 of that
            // row.
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(label, 0, table.RowCount - 1);
            table.Controls.Add(field, 1, table.RowCount - 1);
        }

        private static TextBox NewTextBox(string name, bool password)
        {
            TextBox textBox = new TextBox();
            textBox.Name = name;
            // Password fields show the system mask character instead of the typed text.
            textBox.UseSystemPasswordChar = password;
            return textBox;
        }

        private static TextBox NewSqlTextBox(string name)
        {
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            // The height takes effect only because the box is multiline; a single-line TextBox
            // sizes to its font.
            textBox.Height = 60;
            return textBox;
        }

        private static NumericUpDown NewNumber(string name, int min, int max)
        {
            NumericUpDown num = new NumericUpDown();
            num.Name = name;
            num.Width = 100;
            num.Minimum = min;
            num.Maximum = max;
            return num;
        }

        /// <summary>
        /// Builds every control in code: the fields first, then the rows in display order, then the
        /// tab pages in the tab control, then the buttons in a right-to-left flow. Cancel is added
        /// first, so it sits at the right edge with OK to its left. The two language items carry
        /// the culture names that BindSettings and SaveSettings compare against. The LIMS list must
        /// stay in the order ODBC then web service. Enter and Escape trigger OK and Cancel through
        /// AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabControl1.Name = "tabControl1";
            TabPage tabGeneral = new TabPage(Resource.SettingsGeneral);
            TabPage tabUnits = new TabPage(Resource.Units);
            TabPage tabLims = new TabPage("LIMS");

            this.txtCompanyName = NewTextBox("txtCompanyName", false);
            this.numDecimalPlaces = NewNumber("numDecimalPlaces", 0, 15);
            this.numExpUncDecimalPlaces = NewNumber("numExpUncDecimalPlaces", 0, 15);
            this.numConcMaxDecimalPlaces = NewNumber("numConcMaxDecimalPlaces", 0, 15);
            this.chkExpUncAlwaysUp = new CheckBox() { Name = "chkExpUncAlwaysUp", AutoSize = true };
            this.drpLanguage = new ComboBox() { Name = "drpLanguage", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            this.drpLanguage.Items.Add(new ListItem<string>("English", "en"));
            this.drpLanguage.Items.Add(new ListItem<string>("Suomi", "fi"));

            TableLayoutPanel tableGeneral = NewTable(tabGeneral);
            AddRow(tableGeneral, Resource.CompanyName, txtCompanyName);
            AddRow(tableGeneral, Resource.DecimalPlaces, numDecimalPlaces);
            AddRow(tableGeneral, Resource.ExpUncDecimalPlaces, numExpUncDecimalPlaces);
            AddRow(tableGeneral, Resource.ExpUncAlwaysUp, chkExpUncAlwaysUp);
            AddRow(tableGeneral, Resource.ConcMaxDecimalPlaces, numConcMaxDecimalPlaces);
            AddRow(tableGeneral, Resource.Language, drpLanguage);

            // Units: one a line.
            this.txtUnits = new TextBox();
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Multiline = true;
            this.txtUnits.AcceptsReturn = true;
            this.txtUnits.ScrollBars = ScrollBars.Vertical;
            this.txtUnits.Dock = DockStyle.Fill;
            Label lblUnits = new Label() { Text = Resource.UnitsOneALine, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(3) };
            tabUnits.Padding = new Padding(6);
            tabUnits.Controls.Add(this.txtUnits);
            tabUnits.Controls.Add(lblUnits);

            this.drpLimsMethod = new ComboBox() { Name = "drpLimsMethod", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            this.drpLimsMethod.Items.AddRange(new object[] { "ODBC", Resource.WebService });
            this.txtOdbcDsn = NewTextBox("txtOdbcDsn", false);
            this.txtOdbcUsername = NewTextBox("txtOdbcUsername", false);
            this.txtOdbcPassword = NewTextBox("txtOdbcPassword", true);
            this.txtSqlAnalysis = NewSqlTextBox("txtSqlAnalysis");
            this.txtSqlTests = NewSqlTextBox("txtSqlTests");
            this.txtSqlAnalysisControl = NewSqlTextBox("txtSqlAnalysisControl");
            this.txtSqlTestsControl = NewSqlTextBox("txtSqlTestsControl");
            this.txtWsUrl = NewTextBox("txtWsUrl", false);
            this.txtWsUsername = NewTextBox("txtWsUsername", false);
            this.txtWsPassword = NewTextBox("txtWsPassword", true);
            this.chkWsAllowUncertifiedCertificate = new CheckBox() { Name = "chkWsAllowUncertifiedCertificate", AutoSize = true };
            this.numLimsMaxCount = NewNumber("numLimsMaxCount", 0, int.MaxValue);
            this.numLimsStartYear = NewNumber("numLimsStartYear", 0, 9999);

            TableLayoutPanel tableLims = NewTable(tabLims);
            AddRow(tableLims, Resource.LimsConnection, drpLimsMethod);
            AddRow(tableLims, Resource.OdbcDataSource, txtOdbcDsn);
            AddRow(tableLims, Resource.OdbcUsername, txtOdbcUsername);
            AddRow(tableLims, Resource.OdbcPassword, txtOdbcPassword);
            AddRow(tableLims, Resource.SqlAnalyses, txtSqlAnalysis);
            AddRow(tableLims, Resource.SqlTests, txtSqlTests);
            AddRow(tableLims, Resource.SqlControlAnalyses, txtSqlAnalysisControl);
            AddRow(tableLims, Resource.SqlControlTests, txtSqlTestsControl);
            AddRow(tableLims, Resource.WebServiceUrl, txtWsUrl);
            AddRow(tableLims, Resource.WebServiceUsername, txtWsUsername);
            AddRow(tableLims, Resource.WebServicePassword, txtWsPassword);
            AddRow(tableLims, Resource.AllowUncertifiedCertificate, chkWsAllowUncertifiedCertificate);
            AddRow(tableLims, Resource.MostResults, numLimsMaxCount);
            AddRow(tableLims, Resource.StartYear, numLimsStartYear);

            this.tabControl1.TabPages.AddRange(new TabPage[] { tabGeneral, tabUnits, tabLims });
            this.tabControl1.Dock = DockStyle.Fill;

            this.btnOk = new ButtonStyled() { Text = Resource.Ok, AutoSize = true, Name = "btnOk" };
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.btnCancel = new ButtonStyled() { Text = Resource.Cancel, AutoSize = true, Name = "btnCancel" };
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            FlowLayoutPanel flowButtons = new FlowLayoutPanel();
            flowButtons.FlowDirection = FlowDirection.RightToLeft;
            flowButtons.Dock = DockStyle.Bottom;
            flowButtons.AutoSize = true;
            flowButtons.Controls.Add(this.btnCancel);
            flowButtons.Controls.Add(this.btnOk);

            // 
            // SettingsWindow
            // 
            this.SuspendLayout();
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(640, 680);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(flowButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resource.Settings;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
