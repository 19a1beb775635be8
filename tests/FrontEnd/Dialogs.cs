using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests.FrontEnd
{
    /// <summary>
    /// Answers the next modal window the code under test opens (a MessageBox, a dialog), as a
    /// user would, from a timer on the UI thread.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// The next window that opens after the call and is not one of those already open gets
        /// <paramref name="act"/> (e.g. clicking a button), then is closed with
        /// <paramref name="result"/> if it is still open.
        /// </summary>
        public static void Answer(DialogResult result, Action<Form> act = null)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (form == null && ++ticks < 200) return;
                timer.Stop();
                timer.Dispose();
                if (form == null) return;
                if (act != null) act(form);
                if (!form.IsDisposed && form.Visible)
                {
                    form.DialogResult = result;
                    form.Close();
                }
            };
            timer.Start();
        }
    }
}
