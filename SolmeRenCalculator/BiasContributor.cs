/*
 * Keeps a bindable list of bias variables and combines their per-item results into totals. It
 * produces the RMS of the biases, the average reference uncertainty, and the root sum of squares
 * of the two, each in a relative and an absolute form. List changes are passed on through
 * BiasHasChanged so that listeners can recompute.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace SolmeRenCalculator
{
    public class BiasContributor<T> : BindingList<T>, IBiasContributor where T : IBiasVariable
    {
        public event EventHandler BiasHasChanged;

        public BiasContributor() :
            base()
        {
            // Hooking ListChanged in the constructor makes adds, removes and resets of the list
            // raise BiasHasChanged, with the list as sender.
            this.ListChanged += new ListChangedEventHandler(BiasContributor_ListChanged);
        }

        private void BiasContributor_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (BiasHasChanged != null)
            {
                BiasHasChanged(sender, e);
            }
        }

        public virtual double SolveUBias()
        {
            double rmsBias = SolveRMSBias();
            double ucref = SolveUCref();
            // The parts combine as sqrt(rms² + ucref²), so 3 and 4 give 5. With one item or none
            // the result is 0, even if the parts are not.
            return Count > 1 ? Math.Sqrt(rmsBias * rmsBias + ucref * ucref) : 0;
        }

        public virtual double SolveUCref()
        {
            return Count > 0 ? TorbenexMath.Avg(this.Select(b => b.SolveUCref()).ToArray()) : 0;
        }

        public virtual double SolveRMSBias()
        {
            return Count > 0 ? TorbenexMath.RMS(this.Select(b => b.SolveBias()).ToArray()) : 0;
        }

        /// <summary>
        /// Lets subclasses raise BiasHasChanged for changes the list itself does not report.
        /// </summary>
        protected void NotifyChange()
        {
            if (BiasHasChanged != null)
            {
                BiasHasChanged(this, new EventArgs());
            }
        }

        public virtual double SolveAbsUBias()
        {
            double rmsBias = SolveAbsRMSBias();
            double ucref = SolveAbsUCref();
            return Count > 1 ? Math.Sqrt(rmsBias * rmsBias + ucref * ucref) : 0;
        }

        public virtual double SolveAbsUCref()
        {
            return Count > 0 ? TorbenexMath.Avg(this.Select(b => b.SolveAbsUCref()).ToArray()) : 0;
        }

        public virtual double SolveAbsRMSBias()
        {
            return Count > 0 ? TorbenexMath.RMS(this.Select(b => b.SolveAbsBias()).ToArray()) : 0;
        }        
    }
}
