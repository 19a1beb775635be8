using System;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Base for bias sources; relays every list change as BiasHasChanged so the user interface can
    /// recalculate.
    /// </summary>
    public class BiasContributor<T> :
       BindingList<T>, IBiasContributor
    {
        public event EventHandler BiasHasChanged;

        public BiasContributor()
        {
            this.ListChanged += new ListChangedEventHandler(this.BiasContributor_ListChanged);
        }

        /// <summary>
        /// Forwards the original sender and ListChangedEventArgs, so handlers receive the list
        /// change details.
        /// </summary>
        private void BiasContributor_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (this.BiasHasChanged != null)
                this.BiasHasChanged(sender, e);
        }
    }
}
