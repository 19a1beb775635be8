using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion1
{
    /// <summary>
    /// Provides a default implementation for the INotifyPropertyChanged interface.
    /// This should be inherited. If there are problems with serialization, implement it again.
    /// </summary>
    [DataContract(
         Namespace = "http://fi-torbenex/notifypropertychanged"
     )]
    public abstract class BaseNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies posseccive methods that a property changed
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        protected void NotifyPropertyChange(string propertyName)
        {
            // Raised only when there are subscribers.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Check if a property changed and retuns true if its changed.
        /// </summary>
        /// <typeparam name="T">Type of the property for comparison</typeparam>
        /// <param name="propertyName">The name of the property been changed.</param>
        /// <param name="oVal">ByRef values to check with it's new values vor changes</param>
        /// <param name="nVal">ByRef values to check with it's old values vor changes</param>
        /// <returns>Return true if property changed, false if its equal to the given argument</returns>
        protected bool CheckPropertyChanged<T>(string propertyName, ref T oVal, ref T nVal)
        {
            //A C# String is a special class so oVal and nVal are not treated as system.string, but they are equal
            //http://stackoverflow.com/questions/7314304/c-sharp-string-equality-surprise
            if (oVal == null && nVal == null)
                return false;

            // An empty string replacing null counts as no change, so a cleared text box raises
            // nothing.
            if (nVal is string && (nVal as string) == "" && oVal == null)
                return false;

            // Assigns the new value through the ref field and notifies only on a real change.
            if (((oVal == null) && (nVal != null)) || ((oVal != null) &&  !(oVal.Equals(nVal))))
            {
                oVal = nVal;
                this.NotifyPropertyChange(propertyName);
                return true;
            }
            return false;
        }
    }
}
