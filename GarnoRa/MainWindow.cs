/*
 * Hosts one page at a time in the form, either a welcome page or a MethodPage for a Method, and
 * loads, saves and imports Method objects with DataContractSerializer. _ctrlCurrentMain holds the
 * shown page, and Open and InitWelcomePage remove it before adding the next one.
 * _blnMethodHasChanged is set by the shown method's PropertyChanged event and cleared after each
 * successful new, open, import or save. SaveChangesFirst reads that flag before any action that
 * would replace the method page or close the form. _strCurrentlyOpenedFile decides whether Save
 * writes in place or asks for a path, and recent paths are kept in user settings and rebuilt as
 * the Open submenu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using SolmeRenCalculator;
using SybeRen;
using GarnoRa.Resources;
using GarnoRa.Components;
using System.Collections.Specialized;

namespace GarnoRa
{
    public partial class MainWindow : FormStyled
    {
        /// <summary>
        /// The page currently docked in the form; it is null only before the first page is added.
        /// </summary>
        private Control _ctrlCurrentMain;
        /// <summary>
        /// Path the shown method was last read from or written to. An empty string means none,
        /// which sends Save to Save As and gives the save dialog no starting folder or name.
        /// </summary>
        private string _strCurrentlyOpenedFile;
        /// <summary>
        /// True once the shown method has raised PropertyChanged since it was last created, opened,
        /// imported or saved.
        /// </summary>
        private bool _blnMethodHasChanged;

        public MainWindow()
        {
            _blnMethodHasChanged = false;
            InitializeComponent();
            // This needs openToolStripMenuItem, so it must run after InitializeComponent.
            RefreshLatelyOpenedFiles();

            _strCurrentlyOpenedFile = "";
            // These stay disabled until Open shows a method; InitWelcomePage does not disable them
            // again.
            saveAsToolStripMenuItem.Enabled = saveToolStripMenuItem.Enabled = false;

            // Index 0 is the program path, so the first real argument is index 1. The file is
            // opened only if it exists and its text from the last '.' on equals "." plus the
            // configured extension, compared case-sensitively; e.g. calc.ext passes when the
            // setting is "ext".
            string[] parametres = Environment.GetCommandLineArgs();
            var parametre = parametres.Length > 1 ? parametres[1] : null;
            if (parametre != null &&
                File.Exists(parametre) &&
                parametre.LastIndexOf('.') >= 0 &&
                parametre.Substring(parametre.LastIndexOf('.')) == "." + Properties.Settings.Default.MUkitFileExtension)
            {                
                // OpenFile shows its own error message and returns without a page when reading
                // fails.
                OpenFile(parametre);
                // A file that could not be read leaves no page, so the welcome page is shown.
                if (_ctrlCurrentMain == null) InitWelcomePage();
            }
            else
            {
                InitWelcomePage();
            }
        }

        /// <summary>
        /// The parameterless constructor runs first, so a command-line file or the welcome page is
        /// built and then replaced by the given method; a null method leaves that page in place.
        /// </summary>
        public MainWindow(Method method) : this()
        {
            if (method != null) Open(method);
        }

        /// <summary>
        /// The welcome page's events go straight to New and OpenDialog without SaveChangesFirst,
        /// because no method is shown while it is up.
        /// </summary>
        private void InitWelcomePage()
        {
            var wp = new WelcomePage();
            wp.StartedNewCalculation += (sender, e) => { New(); };
            wp.StartedLoadCalculation += (sender, e) => { OpenDialog(); };
            wp.Dock = DockStyle.Bottom;

            // Removing the old page first keeps exactly one page in Controls.
            if (_ctrlCurrentMain != null) Controls.Remove(_ctrlCurrentMain);
            _ctrlCurrentMain = wp;
            Controls.Add(wp);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsWindow sw = new SettingsWindow();
            sw.LanguageChanged += sw_LanguageChanged;
            sw.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the current page so it picks up the new language, then reapplies the form's and
        /// the menus' resources. Open leaves the change flag and file path as they were.
        /// </summary>
        void sw_LanguageChanged(object sender, EventArgs e)
        {
            var calculationPage = _ctrlCurrentMain as MethodPage;
            if (calculationPage != null) Open(calculationPage.Method);
            else if (_ctrlCurrentMain is WelcomePage) InitWelcomePage();

            //store resources to ComponentResourceManager
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            // "$this" is the resource key the designer uses for the form itself.
            resources.ApplyResources(this, "$this");
            // menuStrip is a Control, so the Control overload runs and walks the strip's Items as
            // well.
            RecursiveLanguageChange(menuStrip, resources);
        }

        /// <summary>
        /// Applies the resources stored under the item's Name, then recurses into its submenu. The
        /// foreach casts every drop-down entry to ToolStripMenuItem, so an entry of another
        /// ToolStripItem type would throw InvalidCastException.
        /// </summary>
        void RecursiveLanguageChange(ToolStripMenuItem p, ComponentResourceManager resources)
        {
            resources.ApplyResources(p, p.Name);
            if (p.HasDropDownItems)
            {
                foreach (ToolStripMenuItem q in p.DropDownItems)
                {
                    RecursiveLanguageChange(q, resources);
                }
            }
        }

        /// <summary>
        /// Applies resources by control name and recurses into child controls; a MenuStrip's menu
        /// items are not in Controls, so they are walked separately through Items.
        /// </summary>
        void RecursiveLanguageChange(Control p, ComponentResourceManager resources)
        {

            resources.ApplyResources(p, p.Name);
            if (p.Controls != null && p.Controls.Count > 0)
            {
                foreach (Control c in p.Controls)
                {
                    RecursiveLanguageChange(c, resources);
                }
            }
            if (p is MenuStrip)
            {
                MenuStrip ms = (MenuStrip)p;
                if (ms.Items != null && ms.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem c in ms.Items)
                    {
                        RecursiveLanguageChange(c, resources);
                    }
                }
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On the welcome page there is no method to lose, so the prompt is skipped; otherwise
            // only Cancel (including a save that did not happen) stops the new calculation.
            if (_ctrlCurrentMain is WelcomePage || SaveChangesFirst() != DialogResult.Cancel)
            {
                New();
            }
        }

        /// <summary>
        /// The flag is cleared after Open so the blank method starts as unchanged, and the empty
        /// path makes its first Save ask for a location.
        /// </summary>
        private void New()
        {
            _strCurrentlyOpenedFile = "";
            Open(new Method());
            _blnMethodHasChanged = false;
        }

        /// <summary>
        /// Yes saves and then returns Yes; a save that did not happen (its dialog cancelled, or
        /// it failed) gives Cancel, as Cancel itself does, and stops the callers. No changes gives
        /// No.
        /// </summary>
        private DialogResult SaveChangesFirst()
        {
            if (_blnMethodHasChanged)
            {
                var result = MessageBox.Show(MessageResource.MessageDoYouWantToSaveTheChanges, Resource.Warning, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes) SaveDialog();
                // Only a successful save clears the flag.
                if (result == DialogResult.Yes && _blnMethodHasChanged) return DialogResult.Cancel;
                return result;
            }
            return DialogResult.No;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Only a shown method guards closing; answering Cancel, or a save that did not happen,
            // keeps the form open.
            if (_ctrlCurrentMain is MethodPage && SaveChangesFirst() == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Subscribes to the method's changes, enables saving and puts a new MethodPage in place of
        /// the current page. It sets neither the change flag nor the file path, so every caller
        /// sets those itself.
        /// </summary>
        private void Open(Method method)
        {
            method.PropertyChanged += method_PropertyChanged;
            saveAsToolStripMenuItem.Enabled = saveToolStripMenuItem.Enabled = true;
            MethodPage mp = new MethodPage(method);
            mp.Dock = DockStyle.Bottom;

            if (_ctrlCurrentMain != null) Controls.Remove(_ctrlCurrentMain);
            _ctrlCurrentMain = mp;
            Controls.Add(mp);
        }

        /// <summary>
        /// Any property change on the shown method, whichever property, marks it unsaved.
        /// </summary>
        void method_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _blnMethodHasChanged = true;
        }

        private void tietoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AboutBox().ShowDialog();
        }

        //gets the directory on which the file is stored
        private string GetDirectory(string filePath)
        {
            // Path.GetDirectoryName gives null for a root path such as C:\, which becomes "".
            return Path.GetDirectoryName(filePath) ?? "";
        }

        /// <summary>
        /// Returns the part after the last directory separator, or the whole string when there is
        /// none, e.g. /data/a.ext gives a.ext.
        /// </summary>
        private string GetFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDialog();
        }

        /// <summary>
        /// Does nothing unless a method page is shown; with a known path it overwrites that file,
        /// otherwise it goes through the Save As dialog.
        /// </summary>
        private void SaveDialog()
        {
            var calculationPage = _ctrlCurrentMain as MethodPage;
            if (calculationPage != null)
            {
                var methodCurrent = calculationPage.Method;

                if (_strCurrentlyOpenedFile != "")
                    SaveFile(_strCurrentlyOpenedFile, methodCurrent);
                else
                    SaveFileAs(methodCurrent);
            }
        }



        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the File menu before the save prompt or file dialog appears.
            fileToolStripMenuItem.HideDropDown();
            if (_ctrlCurrentMain is WelcomePage || SaveChangesFirst() != DialogResult.Cancel)
            {
                OpenDialog();
            }
        }

        private void OpenDialog()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter is one entry, a description then "|*.ext" built from the configured
            // extension, e.g. setting "ext" gives "Description|*.ext".
            ofd.Filter = Resource.SaveFileExtension + String.Format("|*.{0}", Properties.Settings.Default.MUkitFileExtension);
            ofd.Title = Resource.OpenFileDialogTitle;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    OpenFile(ofd.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MessageResource.OpenFileError + " " + ex.Message, MessageResource.HeadingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Keeps at most five paths, newest last. An existing path is moved to the end rather than
        /// listed twice, and a sixth entry pushes out index 0; e.g. [a,b,c,d,e] plus c gives
        /// [a,b,d,e,c], then plus f gives [b,d,e,c,f]. StringCollection.Contains compares
        /// case-sensitively.
        /// </summary>
        private void AddToLatelyOpenedFiles(string fileName)
        {
            // The setting is null until a list has been stored, so an empty collection is created
            // first.
            Properties.Settings.Default.RecentlyOpenedFiles = Properties.Settings.Default.RecentlyOpenedFiles != null ?
                Properties.Settings.Default.RecentlyOpenedFiles : new StringCollection();

            var files = Properties.Settings.Default.RecentlyOpenedFiles;

            if (files.Contains(fileName)) files.Remove(fileName);
            files.Add(fileName);
            if (files.Count > 5) files.RemoveAt(0);

            // Persists the list to user settings before the menu is rebuilt from it.
            Properties.Settings.Default.Save();
            RefreshLatelyOpenedFiles();
        }

        /// <summary>
        /// Rebuilds the Open submenu from the stored list, oldest entry on top, each showing the
        /// file name with the full path as its tooltip. A click runs the same save prompt as the
        /// Open item and then OpenFile, which moves that path to the end and rebuilds this menu.
        /// </summary>
        private void RefreshLatelyOpenedFiles()
        {
            openToolStripMenuItem.DropDownItems.Clear();
            if (Properties.Settings.Default.RecentlyOpenedFiles != null)
            {
                foreach (var file in Properties.Settings.Default.RecentlyOpenedFiles)
                {
                    var fileName = GetFileName(file);
                    var button = new FileToolStripButton(fileName, file,
                        (o,e) =>
                        {
                            if (_ctrlCurrentMain is WelcomePage || SaveChangesFirst() != DialogResult.Cancel)
                                OpenFile(((FileToolStripButton)o).FilePath);
                        });

                    openToolStripMenuItem.DropDownItems.Add(button);
                }                
            }            
        }

        //Calculation file save method
        private void SaveFile(string filePath, Method method)
        {
            // Raises Validating and Validated on the child controls before the method is
            // serialized.
            this.ValidateChildren();
            try
            {
                var serializer = new DataContractSerializer(typeof(Method));
                // FileMode.Create truncates an existing file or creates a new one.
                var fs = new FileStream(filePath, FileMode.Create);
                
                serializer.WriteObject(fs, method);
                fs.Close();
                
                // The path and flag change only after the write has finished; an exception leaves
                // the flag set, which SaveChangesFirst treats as a save that did not happen.
                AddToLatelyOpenedFiles(filePath);

                _strCurrentlyOpenedFile = filePath;
                _blnMethodHasChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.SaveFileError + " " + ex.Message, MessageResource.HeadingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Calculation file load method
        private void OpenFile(string filePath)
        {
            // FileMode.Open throws for a missing file, e.g. a stale recent-list entry, and any
            // exception here becomes a message. The recent list, path and page change only after a
            // successful read, so a failure leaves the current page as it was.
            try
            {
                var serializer = new DataContractSerializer(typeof(Method));
                Method method;
                using (var fs = new FileStream(filePath, FileMode.Open))
                    method = (Method)serializer.ReadObject(fs);

                AddToLatelyOpenedFiles(filePath);

                _strCurrentlyOpenedFile = filePath;
                Open(method);

                // Cleared after Open so the loaded method starts as unchanged.
                _blnMethodHasChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.OpenFileError + " " + ex.Message, MessageResource.HeadingError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike Save, always asks for a path even when one is known.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var calculationPage = _ctrlCurrentMain as MethodPage;
            if (calculationPage != null)
            {
                var methodCurrent = calculationPage.Method;
                SaveFileAs(methodCurrent);
            }
        }

        /// <summary>
        /// With a file open, the dialog starts in its folder with its name filled in. Cancelling
        /// writes nothing and leaves the change flag as it was.
        /// </summary>
        private void SaveFileAs(Method methodCurrent)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = Resource.SaveFileExtension + String.Format("|*.{0}", Properties.Settings.Default.MUkitFileExtension);
            sfd.Title = Resource.SaveFileDialogTitle;

            if (_strCurrentlyOpenedFile != "")
            {
                sfd.InitialDirectory = GetDirectory(_strCurrentlyOpenedFile);
                sfd.FileName = GetFileName(_strCurrentlyOpenedFile);
            }

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SaveFile(sfd.FileName, methodCurrent);
            }
        }

        private void importMUkit1FileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = Resource.SaveFileExtension + String.Format("|*.{0}", Properties.Settings.Default.MUkit1FileExtension);
            ofd.Title = Resource.ImportMUkit1File;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ImportMUkit1File(ofd.FileName);
            }
        }

        /// <summary>
        /// Reads a SolmeRenCalculatorVersion1 file and converts it in two steps, first to the
        /// version 2 Method and then to the current one, before showing it. The path is cleared so
        /// the first Save asks for a location, and the source is not added to the recent list.
        /// </summary>
        internal void ImportMUkit1File(string fileName)
        {
            try
            {
                var serializer = new DataContractSerializer(typeof(SolmeRenCalculatorVersion1.Method));
                SolmeRenCalculatorVersion1.Method mukit1;
                using (var fs = new FileStream(fileName, FileMode.Open))
                    mukit1 = (SolmeRenCalculatorVersion1.Method)serializer.ReadObject(fs);

                var mukit2 = Components.Misc.ConvertToMUkit2Method(mukit1);
                var mukit3 = Components.Misc.ConvertToMUkit3Method(mukit2);

                _strCurrentlyOpenedFile = "";
                Open(mukit3);
                _blnMethodHasChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.OpenFileError + " " + ex.Message, MessageResource.HeadingError);
            }
        }

        private void importMUkit2FileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = Resource.SaveFileExtension + String.Format("|*.{0}", Properties.Settings.Default.MUkit2FileExtension);
            ofd.Title = Resource.ImportMUkit2File;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ImportMUkit2File(ofd.FileName);
            }
        }

        /// <summary>
        /// Same as ImportMUkit1File but starting from a SolmeRenCalculatorVersion2 file, so only
        /// one conversion step is needed.
        /// </summary>
        internal void ImportMUkit2File(string fileName)
        {
            try
            {
                var serializer = new DataContractSerializer(typeof(SolmeRenCalculatorVersion2.Method));
                SolmeRenCalculatorVersion2.Method mukit2;
                using (var fs = new FileStream(fileName, FileMode.Open))
                    mukit2 = (SolmeRenCalculatorVersion2.Method)serializer.ReadObject(fs);

                var mukit3 = Components.Misc.ConvertToMUkit3Method(mukit2);

                _strCurrentlyOpenedFile = "";
                Open(mukit3);
                _blnMethodHasChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MessageResource.OpenFileError + " " + ex.Message, MessageResource.HeadingError);
            }
        }

        /// <summary>
        /// Opens ProfManager modally; the shown page, path and change flag are not touched.
        /// </summary>
        private void importComparisonsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var pm = new ProfManager();
            pm.ShowDialog();
        }
    }

    /// <summary>
    /// Recent-file menu entry that shows only the file name but keeps the full path in FilePath for
    /// its click handler.
    /// </summary>
    class FileToolStripButton : ToolStripMenuItem
    {
        public FileToolStripButton(string text, string filePath, EventHandler clicked)
        {
            this.Text = text;
            this.ToolTipText = filePath;
            this.FilePath = filePath;

            // The handler receives this item as sender, which is how the Open submenu's lambda
            // reads FilePath.
            this.Click += clicked;
        }

        public string FilePath { get; set; }
    }

}
