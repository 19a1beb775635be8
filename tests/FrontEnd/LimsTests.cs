/*
 * Runs LIMS imports end to end. Each test points the application settings either at an ODBC data
 * source built from a SQLite script or at a separately started web-service process. It then opens
 * a routine or control worksheet, clicks Import from LIMS and works LimsWindow through
 * Dialogs.Answer, before checking the rows brought into the worksheet or the error box shown
 * instead. The constructor and Dispose bracket every test: the settings listed in LimsSettings and
 * the ODBCINI variable are saved and restored, the server is stopped, open forms are disposed and
 * the temporary directory is removed. Since loading happens in the background, WaitFor pumps the
 * message loop until a condition holds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarnoRa;
using GarnoRa.Properties;
using GarnoRa.Resources;
using SolmeRenCalculator;
using Xunit;

namespace Tests.FrontEnd
{
    /// <summary>
    /// Import from LIMS in the worksheets, through LimsWindow, against the stand-ins in stubs/:
    /// the SQLite database behind the ODBC DSN LimsStub and the LIMS web-service program.
    /// </summary>
    public class LimsTests : IDisposable
    {
        /// <summary>
        /// Every setting the tests may overwrite; Dispose puts each one back.
        /// </summary>
        static readonly string[] LimsSettings = { "LIMSMethod", "LIMSODBCDriverName", "LIMSODBCSQLAnalysis", "LIMSODBCSQLTests",
            "LIMSODBCSQLAnalysisControl", "LIMSODBCSQLTestsControl", "LIMSODBCUsername", "LIMSMaxCount", "LIMSStartYear",
            "LIMSWSUrl", "LIMSWSUsername", "LIMSWSPassword" };

        /// <summary>
        /// Field initializers run before the constructor body, so the snapshot holds the values
        /// from before the constructor changes them.
        /// </summary>
        readonly Dictionary<string, object> _saved = LimsSettings.ToDictionary(n => n, n => Settings.Default[n]);
        /// <summary>
        /// May be null; restoring null in Dispose removes the variable again.
        /// </summary>
        readonly string _odbcIni = Environment.GetEnvironmentVariable("ODBCINI");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a directory of its own.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "limstests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set only when UseWebService starts a server.
        /// </summary>
        Process _server;

        public LimsTests()
        {
            Directory.CreateDirectory(_dir);
            // The expected rows assume the year 2021 as the start and a maximum count of 1000;
            // MostResultsCountsWholeSeries lowers the count to 4.
            Settings.Default.LIMSStartYear = 2021;
            Settings.Default.LIMSMaxCount = 1000;
        }

        public void Dispose()
        {
            foreach (var s in _saved) Settings.Default[s.Key] = s.Value;
            Environment.SetEnvironmentVariable("ODBCINI", _odbcIni);
            // Waits after Kill, so the process and its port are gone before the next test starts.
            if (_server != null) { _server.Kill(); _server.WaitForExit(); }
            // Copied with ToList first, because disposing a form removes it from OpenForms while
            // it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Directory.Delete(_dir, true);
        }

        static string RepoFile(string path)
        {
            // Climbs from the test binaries' folder toward the root until the path exists. If it
            // is never found, Parent becomes null and the loop throws NullReferenceException.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        static Process Run(string file, string args)
        {
            // Redirecting the standard streams needs UseShellExecute set to false.
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        }

        /// <summary>The SQLite database built from lims.sql, as DSN LimsStub, with the README's queries.</summary>
        void UseOdbc()
        {
            // sqlite3 reads the script from standard input. Closing that input ends the program,
            // and the wait ensures the database is complete before anything connects to it.
            var sqlite = Run("sqlite3", Path.Combine(_dir, "lims.db"));
            sqlite.StandardInput.Write(File.ReadAllText(RepoFile("stubs/Lims/lims.sql")));
            sqlite.StandardInput.Close();
            sqlite.WaitForExit();
            // Defines the DSN LimsStub with the SQLite3 driver on the new database.
            File.WriteAllText(Path.Combine(_dir, "odbc.ini"), "[LimsStub]\nDriver=SQLite3\nDatabase=" + Path.Combine(_dir, "lims.db") + "\n");
            // unixODBC reads the file named by ODBCINI at each connect.
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(_dir, "odbc.ini"));
            Settings.Default.LIMSMethod = "ODBC";
            Settings.Default.LIMSODBCDriverName = "LimsStub";
            Settings.Default.LIMSODBCUsername = "";
            Settings.Default.LIMSODBCSQLAnalysis = "SELECT DISTINCT Name, AddInfo FROM analyses WHERE Kind='replicates'";
            Settings.Default.LIMSODBCSQLAnalysisControl = "SELECT DISTINCT Name, AddInfo FROM analyses WHERE Kind='controls'";
            // The inner query picks at most @MaxCount series names, in order of their first row,
            // and the outer query returns every replicate of those series. The limit therefore
            // counts whole series, not result rows.
            Settings.Default.LIMSODBCSQLTests = "SELECT Name, Date, ReplNo, Result FROM replicates WHERE AnalysisName=@AnalysisName AND Yr>=@StartYear AND Name IN (SELECT Name FROM replicates WHERE AnalysisName=@AnalysisName AND Yr>=@StartYear GROUP BY Name ORDER BY MIN(rowid) LIMIT @MaxCount)";
            // Here the limit applies to the result rows directly, one per control result.
            Settings.Default.LIMSODBCSQLTestsControl = "SELECT Name, Date, Result, ReplCount FROM controls WHERE AnalysisName=@AnalysisName AND Yr>=@StartYear LIMIT @MaxCount";
        }

        /// <summary>The web-service stand-in on a free loopback port (user anna, password secret), or a port nobody answers.</summary>
        void UseWebService(string password, bool start = true)
        {
            // Port 0 lets the system pick a free port. Stopping the listener leaves the port open
            // for the server to bind, or for nobody when start is false.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            if (start)
            {
                _server = Run("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LimsWebService.exe") + " " + port + " anna secret");
                // Reads the server's first output line, so the test goes on only once the server
                // is listening.
                Assert.StartsWith("Listening", _server.StandardOutput.ReadLine());
            }
            Settings.Default.LIMSMethod = "WS";
            Settings.Default.LIMSWSUrl = "http://127.0.0.1:" + port;
            Settings.Default.LIMSWSUsername = "anna";
            Settings.Default.LIMSWSPassword = password;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Unlike the helper in ConcentrationLevelWindowTests, Single also fails when two
            // controls share the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static void WaitFor(Func<bool> done)
        {
            // Up to 1000 rounds of 10 ms, about ten seconds plus the time DoEvents takes. DoEvents
            // lets queued window messages, such as the end of a background load, be handled
            // meanwhile.
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // A timeout makes the test fail instead of passing silently.
            Assert.True(done());
        }

        /// <summary>
        /// Clicks Import from LIMS in the worksheet and answers what opens: in LimsWindow, types
        /// the analysis name in its filter, selects the one analysis left, loads its series, lets
        /// <paramref name="filter"/> act on the series tab and clicks Bring. Returns the window
        /// (LimsWindow, or the message box shown instead).
        /// </summary>
        static Form Import(WorksheetForm worksheet, string analysis, Action<LimsWindow> filter = null)
        {
            Form shown = null;
            // Exceptions inside the callback are caught and checked after the window closes, so a
            // failed assertion there fails the test.
            Exception failure = null;
            Find<Button>(worksheet, "btnImportFromLims").PerformClick();
            Dialogs.Answer(DialogResult.OK, form =>
            {
                shown = form;
                var limsWindow = form as LimsWindow;
                // A message box is returned as it is, answered with OK.
                if (limsWindow == null) return;
                try
                {
                    Find<TextBox>(limsWindow, "txtAnalysisName").Text = analysis;
                    var analyses = Find<DataGridView>(limsWindow, "dgAnalysis");
                    // The filter must leave exactly one analysis, the one named.
                    Assert.Equal(new object[] { analysis }, analyses.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    analyses.Rows[0].Selected = true;
                    var select = Find<Button>(limsWindow, "btnSelectAnalysis");
                    select.PerformClick();
                    // The button comes back enabled once the series have loaded.
                    WaitFor(() => select.Enabled);
                    if (filter != null) filter(limsWindow);
                    Find<Button>(limsWindow, "btnBring").PerformClick();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            // Done once some window has been shown and no LoadingForm is open any more.
            WaitFor(() => shown != null && !Application.OpenForms.OfType<LoadingForm>().Any());
            Assert.Null(failure);
            return shown;
        }

        /// <summary>The worksheet's filled rows, each row's replicate cells.</summary>
        static string[][] Rows(WorksheetForm worksheet, int replicates)
        {
            // Keeps only rows whose first cell has text. Each cell is cast to string, so an empty
            // cell gives null.
            return Find<DataGridView>(worksheet, "dataGridView2").Rows.Cast<DataGridViewRow>()
                .Where(r => r.Cells[0].Value != null && r.Cells[0].Value.ToString() != "")
                .Select(r => Enumerable.Range(0, replicates).Select(c => (string)r.Cells[c].Value).ToArray()).ToArray();
        }

        static string[] SeriesShown(LimsWindow limsWindow)
        {
            // The first column holds the series names.
            return Find<DataGridView>(limsWindow, "dgTests").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        static WorksheetForm OpenWorksheet(bool controls)
        {
            var uS = new UncertaintySolver();
            // The same new UncertaintySolver feeds either its control sample or its routine sample
            // calculator.
            WorksheetForm worksheet = controls
                ? (WorksheetForm)new ControlSamplesWindow(uS, uS.ControlSampleManager.Calculator, false)
                : new RoutineSamplesWindow(uS, uS.RoutineSampleManager.Calculator, false);
            worksheet.Show();
            return worksheet;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReplicateSeriesAndControlResultsFillTheWorksheets(bool webService)
        {
            // Both access methods must bring the same data.
            if (webService) UseWebService("secret"); else UseOdbc();

            // From the start year 2021 on: Pb's six duplicate series, and its six control results.
            var routine = OpenWorksheet(false);
            Assert.IsType<LimsWindow>(Import(routine, "Pb"));
            var rows = Rows(routine, 2);
            Assert.Equal(6, rows.Length);
            Assert.Equal(new[] { "13.944", "13.639" }, rows[0]);
            Assert.Equal(new[] { "18.594", "18.564" }, rows[5]);

            var control = OpenWorksheet(true);
            Assert.IsType<LimsWindow>(Import(control, "Pb"));
            // Control results fill one cell per row, in the order the LIMS returns them.
            Assert.Equal(new[] { "9.591", "9.624", "10.448", "10.476", "9.79", "9.808" }, Rows(control, 1).Select(r => r[0]));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MostResultsCountsWholeSeries(bool webService)
        {
            if (webService) UseWebService("secret"); else UseOdbc();
            // At most four series, counted whole.
            Settings.Default.LIMSMaxCount = 4;
            // Cd from 2021: the first four series; Cd-2021-5 keeps its three replicates, so the
            // default count 2 hides it.
            Import(OpenWorksheet(false), "Cd", limsWindow =>
                Assert.Equal(new[] { "Cd-2021-4", "Cd-2021-6", "Cd-2023-7" }, SeriesShown(limsWindow)));
        }

        [Fact]
        public void FiltersNarrowTheSeriesBrought()
        {
            UseOdbc();
            var routine = OpenWorksheet(false);
            Import(routine, "Cd", limsWindow =>
            {
                // Cd from 2021: six series; Cd-2021-5, of three replicates, is hidden by the default count 2.
                Assert.Equal(new[] { "Cd-2021-4", "Cd-2021-6", "Cd-2023-7", "Cd-2023-8", "Cd-2023-9" }, SeriesShown(limsWindow));
                // Each filter narrows the series shown at once, before Bring.
                Find<CheckBox>(limsWindow, "cbFilterByDate").Checked = true;
                Find<DateTimePicker>(limsWindow, "dtpFrom").Value = new DateTime(2021, 1, 1);
                Find<DateTimePicker>(limsWindow, "dtpTo").Value = new DateTime(2021, 12, 31);
                Assert.Equal(new[] { "Cd-2021-4", "Cd-2021-6" }, SeriesShown(limsWindow));
                Find<InputField>(limsWindow, "inpResultMin").DoubleValue = 3.0;
                Assert.Equal(new[] { "Cd-2021-6" }, SeriesShown(limsWindow));
                Find<InputField>(limsWindow, "inpResultMax").DoubleValue = 3.2;
                Assert.Empty(SeriesShown(limsWindow));
                // Setting three replicates per series shows the one series of three.
                Find<NumericUpDown>(limsWindow, "numericUpDown1").Value = 3;
                Assert.Equal(new[] { "Cd-2021-5" }, SeriesShown(limsWindow));
            });
            // Bring copies only the series shown: one row of three cells.
            Assert.Equal(new[] { new[] { "3.015", "2.992", "3.031" } }, Rows(routine, 3));
        }

        /// <summary>
        /// An address without its scheme: the LIMS window cannot be built, and the error is shown.
        /// </summary>
        [Fact]
        public void AnUnusableLimsAddressShowsTheError()
        {
            UseWebService("secret", false);
            // Strips the scheme, leaving host and port only.
            Settings.Default.LIMSWSUrl = Settings.Default.LIMSWSUrl.Substring("http://".Length);
            Form shown = Import(OpenWorksheet(false), "Pb");
            Assert.Equal(MessageResource.HeadingError, shown.Text);
        }

        /// <summary>
        /// A window whose analyses could not be loaded shows the error, then closes as soon as it
        /// is shown.
        /// </summary>
        [Fact]
        public void AWindowWithoutAnalysesClosesWhenShown()
        {
            // Nothing listens on the port, so loading the analyses fails.
            UseWebService("secret", false);
            string caption = null;
            // Answers the error box and keeps its caption.
            Dialogs.Answer(DialogResult.OK, f => caption = f.Text);
            using (var limsWindow = new LimsWindow(false, new UncertaintySolver()))
            {
                limsWindow.ShowDialog();
                // ShowDialog returns with the window already hidden.
                Assert.False(limsWindow.Visible);
            }
            Assert.Equal(MessageResource.HeadingError, caption);
        }

        [Theory]
        [InlineData("wrong", true)]
        [InlineData("secret", false)]
        public void WrongPasswordOrSilentLimsShowsTheErrorInsteadOfData(string password, bool serverRuns)
        {
            // A wrong password with the server running, or the right one with nobody listening.
            UseWebService(password, serverRuns);
            var routine = OpenWorksheet(false);
            Form shown = Import(routine, "Pb");
            Assert.IsNotType<LimsWindow>(shown);
            Assert.Equal(MessageResource.HeadingError, shown.Text);
            // Nothing must reach the worksheet.
            Assert.Empty(Rows(routine, 2));
        }
    }
}
