/*
 * Button whose background is always one fixed color, whatever color code or the designer assigns.
 */
using System.Drawing;
using System.Windows.Forms;


namespace GarnoRa
{
    public class ButtonStyled : Button
    {
        public ButtonStyled()
        {
            // Without this, the system visual style paints the background and the overridden color
            // would not show.
            this.UseVisualStyleBackColor = false;
        }
       
        public override Color BackColor
        {
            get
            {
                return Color.FromArgb(165, 170, 198);
            }
            // Assigned colors are discarded.
            set { }
        }
    }
}
