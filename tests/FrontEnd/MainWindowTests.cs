/*
 * Drives a real MainWindow through its menus, buttons and non-public methods, which are reached by
 * reflection, to check page switching, saving and reopening files, the recently opened list,
 * prompts about unsaved changes, switching the language, the about box and starting the program
 * with a file on the command line. xUnit makes a new instance of the class for each test, so every
 * test gets its own window and its own temporary folder. Modal dialogs are given their result
 * through Dialogs.Answer before the click that opens them, so no test waits for input. The
 * recently opened collection is read at construction and written back and saved in Dispose,
 * because OpenFile adds entries to the user's settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarnoRa;
using SolmeRenCalculator;
using Xunit;
using Settings = GarnoRa.Properties.Settings;

namespace Tests.FrontEnd
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A fresh window for each test; it starts on the welcome page, and later tests rely on
        /// that.
        /// </summary>
        private readonly MainWindow _window = new MainWindow();
        /// <summary>
        /// This is the collection object held by the settings at construction, not a copy of its
        /// entries; Dispose assigns it back and saves the settings.
        /// </summary>
        private readonly System.Collections.Specialized.StringCollection _recent = Settings.Default.RecentlyOpenedFiles;
        /// <summary>
        /// The GUID name gives each test its own folder, so files saved by different tests never
        /// share a path; Dispose deletes the folder with its contents.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            // The window is disposed before the settings are restored, so nothing the window does
            // afterwards can put its recent-file entries back into the saved settings.
            _window.Dispose();
            Settings.Default.RecentlyOpenedFiles = _recent;
            Settings.Default.Save();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// With a name, this searches the whole control tree and casts the first match, so a
        /// control of another type with that name throws on the cast; without a name, it looks only
        /// at direct children of type T. First throws when nothing matches.
        /// </summary>
        internal static T Find<T>(Control parent, string name = null) where T : Control
        {
            return (T)(name != null ? parent.Controls.Find(name, true).First()
                : parent.Controls.OfType<T>().First());
        }

        /// <summary>
        /// Calls a non-public instance method of MainWindow by name on this test's window; the
        /// arguments must match that method's parameters in order.
        /// </summary>
        private void Invoke(string method, params object[] args)
        {
            typeof(MainWindow).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_window, args);
        }

        /// <summary>
        /// Reads a designer-generated menu item field by its exact name, so the test can click it
        /// or read its state.
        /// </summary>
        private ToolStripMenuItem Menu(string name)
        {
            return (ToolStripMenuItem)typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_window);
        }

        [Fact]
        public void StartsOnTheWelcomePageAndNewShowsTheMethodPage()
        {
            _window.Show();
            Assert.Single(_window.Controls.OfType<WelcomePage>());
            Assert.False(Menu("saveToolStripMenuItem").Enabled);

            // The welcome page's first button starts a new calculation and replaces the welcome
            // page with a MethodPage.
            Find<Button>(Find<WelcomePage>(_window)).PerformClick();

            var page = Find<MethodPage>(_window);
            Find<TextBox>(page, "tbName").Text = "Lead in water";
            Find<ComboBox>(page, "drpUnits").Text = "mg/l";
            // Validation events run here, and the assertions on page.Method come only after this
            // step.
            _window.ValidateChildren();
            Assert.Equal("Lead in water", page.Method.Name);
            Assert.Equal("mg/l", page.Method.Unit);
            Assert.Empty(_window.Controls.OfType<WelcomePage>());
            // Save starts disabled and is enabled only once a calculation exists.
            Assert.True(Menu("saveToolStripMenuItem").Enabled);
        }

        [Fact]
        public void ASavedFileOpensAgainWithTheSameContentAndIsListedAsRecent()
        {
            // The file takes the extension from the settings, so the saved file has the extension
            // the program expects.
            var file = Path.Combine(_dir, "lead." + Settings.Default.MUkitFileExtension);
            var method = new Method { Name = "Lead", Unit = "mg/l" };
            method.ConcentrationLevels.Add(new UncertaintySolver { LimitLow = 1, LimitHigh = 10 });
            // SaveFile is given the path and the Method to write; it does not need a page to be
            // shown.
            Invoke("SaveFile", file, method);

            Invoke("OpenFile", file);
            var opened = Find<MethodPage>(_window).Method;
            Assert.Equal("Lead", opened.Name);
            Assert.Equal(10, opened.ConcentrationLevels.Single().LimitHigh);
            // Opening puts the full path at the end of the recent list, while the menu item added
            // under Open shows only the file name.
            Assert.Equal(file, Settings.Default.RecentlyOpenedFiles.Cast<string>().Last());
            var recent = Menu("openToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Last();
            Assert.Equal("lead." + Settings.Default.MUkitFileExtension, recent.Text);

            // Save As after Open proposes the opened file's folder and name; cancelling keeps it.
            Dialogs.Answer(DialogResult.Cancel);
            Menu("saveAsToolStripMenuItem").PerformClick();
            // After a cancelled Save As, the window's current path is still the file that was
            // opened.
            Assert.Equal(file, typeof(MainWindow).GetField("_strCurrentlyOpenedFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_window));
        }

        [Fact]
        public void AFileThatIsNoCalculationShowsTheErrorAndKeepsTheWelcomePage()
        {
            var file = Path.Combine(_dir, "broken." + Settings.Default.MUkitFileExtension);
            File.WriteAllText(file, "not a calculation");
            string caption = null;
            // The callback records the caption of the message box that opens, so the test can tell
            // an error box from other dialogs.
            Dialogs.Answer(DialogResult.OK, form => caption = form.Text);
            Invoke("OpenFile", file);
            Assert.Equal(GarnoRa.Resources.MessageResource.HeadingError, caption);
            // A failed open leaves the welcome page in place and shows no MethodPage.
            Assert.Single(_window.Controls.OfType<WelcomePage>());
        }

        /// <summary>
        /// With unsaved changes, File > Open and a recent file ask to save first; Cancel keeps the
        /// calculation.
        /// </summary>
        [Fact]
        public void OpeningAnotherFileAsksToSaveTheChangesFirst()
        {
            // Saving a file first puts an entry in the recent list, which gives the drop-down item
            // clicked below.
            Invoke("SaveFile", Path.Combine(_dir, "other." + Settings.Default.MUkitFileExtension), new Method { Name = "Other" });
            _window.Show();
            Find<Button>(Find<WelcomePage>(_window)).PerformClick();
            var method = Find<MethodPage>(_window).Method;
            // Changing the name gives the calculation unsaved changes, and the prompts below
            // depend on that.
            method.Name = "Edited";

            string caption = null;
            Dialogs.Answer(DialogResult.Cancel, form => caption = form.Text);
            Menu("openToolStripMenuItem").PerformClick();
            // The Warning caption shows that the save prompt appeared before any file dialog.
            Assert.Equal(GarnoRa.Resources.Resource.Warning, caption);

            caption = null;
            Dialogs.Answer(DialogResult.Cancel, form => caption = form.Text);
            // The last drop-down item under Open is the recent entry added by the save above.
            Menu("openToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
            Assert.Equal(GarnoRa.Resources.Resource.Warning, caption);
            // The same Method instance is still shown, so neither Cancel loaded a different
            // calculation.
            Assert.Same(method, Find<MethodPage>(_window).Method);
        }

        [Fact]
        public void ClosingStaysOpenWhenTheSaveAskedForIsCancelled()
        {
            _window.Show();
            Find<Button>(Find<WelcomePage>(_window)).PerformClick();
            Find<MethodPage>(_window).Method.Name = "Unsaved";
            // Yes to the prompt, then Cancel in the save dialog that follows.
            Dialogs.Answer(DialogResult.Yes, prompt => Dialogs.Answer(DialogResult.Cancel));
            _window.Close();
            // A cancelled save cancels the close as well, so the window is neither disposed nor
            // hidden.
            Assert.False(_window.IsDisposed);
            Assert.True(_window.Visible);
        }

        [Fact]
        public void ALanguageChosenInTheSettingsWindowRebuildsTheMethodPage()
        {
            // The saved language is restored in finally, together with the thread's UI culture,
            // because choosing a language changes both.
            var language = Settings.Default.Language;
            try
            {
                _window.Show();
                Find<Button>(Find<WelcomePage>(_window)).PerformClick();
                var page = Find<MethodPage>(_window);
                Dialogs.Answer(DialogResult.OK, form =>
                {
                    var drpLanguage = Find<ComboBox>(form, "drpLanguage");
                    // This flips between index 0 and 1 (0 gives 1, 1 gives 0), so it assumes the
                    // list has two languages and one of them is selected.
                    drpLanguage.SelectedIndex = 1 - drpLanguage.SelectedIndex;
                    Find<Button>(form, "btnOk").PerformClick();
                });
                Menu("settingsToolStripMenuItem").PerformClick();
                Assert.NotEqual(language, Settings.Default.Language);
                // The page is rebuilt as a new instance in the new language, but it holds the same
                // Method, so no data is lost.
                Assert.NotSame(page, Find<MethodPage>(_window));
                Assert.Same(page.Method, Find<MethodPage>(_window).Method);
            }
            finally
            {
                Settings.Default.Language = language;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
            }
        }

        /// <summary>
        /// The UI culture picks the texts: the Finnish satellite resources for fi, the neutral
        /// English ones for en.
        /// </summary>
        [Theory]
        [InlineData("fi", "&Tiedosto", "Uusi laskelma", "Lisää", "Pääparametrit", "Anna vähintään kaksi", "Pitoisuusalue")]
        [InlineData("en", "&File", "New calculation", "Add", "Main parameters", "At least two", "Concentration range")]
        public void TheUiCultureChoosesTheLanguageOfTheTexts(string culture, string file, string welcome, string add, string wizardStep, string message, string report)
        {
            // The current UI culture is kept so that finally can restore it for the tests that run
            // after this one.
            var ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            try
            {
                // The window is created after the culture is set, so its texts come from the
                // resources for that culture.
                using (var window = new MainWindow())
                {
                    window.Show();
                    Assert.Equal(file, ((ToolStripMenuItem)typeof(MainWindow).GetField("fileToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).Text);
                    Assert.Equal(welcome, Find<Button>(Find<WelcomePage>(window)).Text);
                    Find<Button>(Find<WelcomePage>(window)).PerformClick();
                    Assert.Equal(add, Find<Button>(Find<MethodPage>(window), "btnAdd").Text);
                }
                var level = new UncertaintySolver { Unit = "mg/l", LimitLow = 10, LimitHigh = 50 };
                // A wizard step page built directly, outside any window, shows that the culture
                // also applies to the wizard's resources.
                Assert.Equal(wizardStep, new MainParametersPage(level, new Wizard(level)).SubTitle);
                // Only the start of the message is compared, because the full text is longer than
                // the value given.
                Assert.StartsWith(message, GarnoRa.Resources.MessageResource.AtLeastTwoInterLabCompHasToBeGiven);
                // The short report prints the level's range as its limits followed by the method's
                // unit, which gives "10 - 50 mg/l" here.
                var html = new SolmeRenReports.NordtestReport.NordtestReport(new Method { Unit = "mg/l" }, level,
                    System.Threading.Thread.CurrentThread.CurrentUICulture, 2, 2, false, 2, "", "") { IsShortVersion = true }.RenderHtml();
                Assert.Contains(report + ": 10 - 50 mg/l", html);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Fact]
        public void TheAboutBoxOpensFromTheHelpMenu()
        {
            // The callback records the title of the form that the menu item opens.
            string title = null;
            Dialogs.Answer(DialogResult.OK, form => title = form.Text);
            Menu("tietoaToolStripMenuItem").PerformClick();
            Assert.Equal(GarnoRa.Resources.Resource.Title, title);
        }

        [Fact]
        public void ACalculationFileOnTheCommandLineOpens()
        {
            // The program itself is started with the file; it saves the file into its recent list.
            var file = Path.Combine(_dir, "cmd." + Settings.Default.MUkitFileExtension);
            // The file is saved before the program starts, so the program has a real calculation
            // to open.
            Invoke("SaveFile", file, new Method { Name = "From the command line" });
            // The executable is found by going four folders up from the test assembly's folder and
            // into the program's Debug build output.
            var exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainWindowTests).Assembly.CodeBase).LocalPath),
                "..", "..", "..", "..", "GarnoRa", "bin", "Debug", "net48", "GarnoRa.exe");
            var home = Directory.CreateDirectory(Path.Combine(_dir, "home")).FullName;
            // UseShellExecute must be false for EnvironmentVariables to apply; both paths are
            // quoted because they may contain spaces.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"") { UseShellExecute = false };
            // HOME and the XDG folders point to the temporary home, so the started program writes
            // its user.config there and not into the user's settings.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            start.EnvironmentVariables["XDG_DATA_HOME"] = home;
            using (var program = Process.Start(start))
            {
                // Checks the config files every 200 ms for up to 30 seconds until one of them
                // contains the file's path, which means the program has saved it as a recent file.
                var deadline = DateTime.Now.AddSeconds(30);
                while (DateTime.Now < deadline && !Directory.GetFiles(home, "user.config", SearchOption.AllDirectories)
                    .Any(c => File.ReadAllText(c).Contains(file)))
                    System.Threading.Thread.Sleep(200);
                // The program is still running while its window is open, so it is killed once the
                // wait ends.
                if (!program.HasExited) program.Kill();
            }
            // The check is repeated here so that a wait that ran out of time fails the test.
            Assert.Contains(Directory.GetFiles(home, "user.config", SearchOption.AllDirectories), c => File.ReadAllText(c).Contains(file));
        }
    }
}
