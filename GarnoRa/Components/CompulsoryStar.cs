using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa.Components
{
    /// <summary>
    /// Marks a field: one red star for a compulsory field, two green stars for a field the
    /// Nordtest report needs, none otherwise.
    /// </summary>
    public class CompulsoryStar : Label
    {
        private int _iStarCount;

        public CompulsoryStar()
        {
            this.AutoSize = true;
            StarCount = 1;
        }

        public bool Compulsory { get; set; }

        public int StarCount
        {
            get { return _iStarCount; }
            set
            {
                _iStarCount = value;
                this.Text = new string('*', value);
                this.ForeColor = value == 2 ? Color.Green : Color.Red;
            }
        }
    }
}
