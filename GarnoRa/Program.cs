/*
 * The Program constructor sets the UI culture, enables visual styles and runs MainWindow's message
 * loop, returning only when that window closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using GarnoRa.Properties;

namespace GarnoRa
{
    class Program
    {
        MainWindow _mainWindow;
        public Program()
        {
            // Set before any window exists so its resources load in the saved language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            _mainWindow = new MainWindow();
            Application.Run(_mainWindow);
        }

        [STAThread]
        static void Main()
        {
            Program mp = new Program();
        }
    }
}
