/*
 * A 1000 by 700 start page with a title and two buttons that do no work themselves. Each click is
 * raised again as StartedNewCalculation or StartedLoadCalculation, with this page as the sender,
 * so the window that owns the page decides what happens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarnoRa.Resources;

namespace GarnoRa
{
    /// <summary>
    /// First page of the main window: starts a new calculation or opens a saved one.
    /// </summary>
    public class WelcomePage : UserControlStyled
    {
        public event EventHandler StartedNewCalculation;
        public event EventHandler StartedLoadCalculation;

        public WelcomePage()
        {
            this.Size = new Size(1000, 700);

            var title = new LabelTitle { Text = Resource.Title, Location = new Point(40, 40) };
            var btnNew = new ButtonStyled { Text = Resource.NewCalculation, Size = new Size(220, 40), Location = new Point(40, 110) };
            var btnOpen = new ButtonStyled { Text = Resource.OpenCalculation, Size = new Size(220, 40), Location = new Point(40, 170) };
            // The null check skips the event when nobody has subscribed; the original click
            // arguments are passed on.
            btnNew.Click += (sender, e) => { if (StartedNewCalculation != null) StartedNewCalculation(this, e); };
            btnOpen.Click += (sender, e) => { if (StartedLoadCalculation != null) StartedLoadCalculation(this, e); };

            Controls.Add(title);
            Controls.Add(btnNew);
            Controls.Add(btnOpen);
        }
    }
}
