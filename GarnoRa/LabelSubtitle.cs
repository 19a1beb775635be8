/*
 * A label that sizes itself to its text and uses a bold 11-point generic sans-serif font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    /// <summary>
    /// Heading below a LabelTitle.
    /// </summary>
    public class LabelSubtitle : Label
    {
        public LabelSubtitle()
        {
            this.AutoSize = true;
            this.Font = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Bold);
        }
    }
}
