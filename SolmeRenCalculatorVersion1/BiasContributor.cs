/*
 * Bindable list of bias variables that forwards every ListChanged as BiasHasChanged and combines
 * its elements' SolveBias and SolveUCref results into one bias uncertainty.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion1
{
    public class BiasContributor<T> :
       BindingList<T>, IBiasContributor
           where T : IBiasVariable
    {
        public event EventHandler BiasHasChanged;

        public BiasContributor()
        {
            this.ListChanged += new ListChangedEventHandler(this.BiasContributor_ListChanged);
        }

        private void BiasContributor_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (this.BiasHasChanged != null)
                this.BiasHasChanged(sender, e);
        }

        /// <summary>
        /// Returns sqrt(RMSBias squared + UCref squared), e.g. 3 and 4 give 5, but only for two or
        /// more elements; with 0 or 1 it returns 0. Both parts are computed before the count check,
        /// so an element's exception still surfaces.
        /// </summary>
        public virtual double SolveUBias()
        {
            double RMSBias = this.SolveRMSBias();
            double UCref = SolveUCref();
            if (Count > 1)
            {
                return Math.Sqrt(RMSBias * RMSBias + UCref * UCref);
            }
            return 0;
        }

        public virtual double SolveUCref()
        {
            if (Count > 0)
            {
                // Average of each element's own UCref, taken by TorbenexMath.Avg.
                double[] bias = this.Select(b => b.SolveUCref()).ToArray<double>();
                return TorbenexMath.Avg(bias);
            }
            return 0;
        }

        public virtual double SolveRMSBias()
        {
            if (Count > 0)
            {
                double[] bias = this.Select(b => b.SolveBias()).ToArray<double>();
                return TorbenexMath.RMS(bias);
            }
            return 0;
        }

        protected void NotifyChange()
        {
            if (this.BiasHasChanged != null)
                this.BiasHasChanged(this, new EventArgs());
        }
    }
}
