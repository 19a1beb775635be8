/*
 * Shows a borderless 240 by 60 window, centred on the screen and hidden from the taskbar, filled
 * by a loading indicator. The indicator's Loading method is called only when the form's Load event
 * fires.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    /// <summary>
    /// Shown while the LIMS window loads in the background.
    /// </summary>
    public class LoadingForm : FormStyled
    {
        public LoadingForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(240, 60);

            var indicator = new Components.AsyncLoadingIndicator { Dock = DockStyle.Fill };
            Controls.Add(indicator);
            Load += (sender, e) => indicator.Loading();
        }
    }
}
