using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    /// <summary>
    /// Base of the program's pages and composite controls: the same background as FormStyled.
    /// </summary>
    public class UserControlStyled : UserControl
    {
        public UserControlStyled()
        {
            this.BackColor = Color.White;
        }
    }
}
