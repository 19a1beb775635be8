using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    /// <summary>
    /// Heading of a group of fields.
    /// </summary>
    public class LabelSubSubtitle : Label
    {
        public LabelSubSubtitle()
        {
            this.AutoSize = true;
            this.Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
        }
    }
}
