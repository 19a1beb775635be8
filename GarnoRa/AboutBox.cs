/*
 * Builds a fixed-size dialog that shows the title, a version line with the running product version
 * and an OK button. Every control is placed at absolute coordinates, and the client width must be
 * set before the button is placed because the button's position is taken from that width.
 */
using System.Drawing;
using System.Windows.Forms;
using GarnoRa.Resources;

namespace GarnoRa
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class AboutBox : FormStyled
    {
        public AboutBox()
        {
            this.Text = Resource.Title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;

            var title = new LabelTitle { Text = Resource.Title, Location = new Point(20, 20) };
            // Wide enough for the whole title.
            this.ClientSize = new Size(System.Math.Max(360, title.PreferredWidth + 40), 160);
            var version = new Label { Text = Resource.Version + " " + Application.ProductVersion, AutoSize = true, Location = new Point(20, 65) };
            // The x position follows the client width. A width of 360 puts the button at 260, and
            // a wider title moves it right with the edge.
            var ok = new ButtonStyled { Text = Resource.Ok, DialogResult = DialogResult.OK, Location = new Point(ClientSize.Width - 100, 115) };

            Controls.Add(title);
            Controls.Add(version);
            Controls.Add(ok);
            // With AcceptButton set, Enter presses OK, and the button's DialogResult closes the
            // dialog.
            this.AcceptButton = ok;
        }
    }
}
