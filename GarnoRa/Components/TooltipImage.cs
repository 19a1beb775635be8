using System.Windows.Forms;

namespace GarnoRa.Components
{
    /// <summary>
    /// A small image that shows Message as a tooltip when the mouse is over it.
    /// </summary>
    public class TooltipImage : PictureBox
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _strMessage;

        public TooltipImage()
        {
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }

        public string Message
        {
            get { return _strMessage; }
            set
            {
                _strMessage = value;
                _toolTip.SetToolTip(this, value);
            }
        }
    }
}
