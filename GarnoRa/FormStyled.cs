using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    /// <summary>
    /// Base of the program's windows: one background colour for all of them.
    /// </summary>
    public class FormStyled : Form
    {
        public FormStyled()
        {
            this.BackColor = Color.White;
        }
    }
}
