using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    /// <summary>
    /// Heading of a page or window.
    /// </summary>
    public class LabelTitle : Label
    {
        public LabelTitle()
        {
            this.AutoSize = true;
            this.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
        }
    }
}
