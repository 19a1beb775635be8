#region Using directives

using System;
using System.ComponentModel;
using System.Runtime.Serialization;

#endregion

namespace SolmeRenCalculator
{
    /// <summary>
    /// Base for notifying data objects. Its namespace is part of every derived contract.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/notifypropertychanged")]
    public abstract class BaseNotifyPropertyChanged : INotifyPropertyChanged
    {
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        protected void NotifyPropertyChange(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }

        /// <summary>
        /// This method checks if value is changed and calls NotifyPropertyChange if value is changed.
        /// In case value is changed, this method change the old value of the reference parameter to be 
        /// the new value.
        /// </summary>
        /// <typeparam name="T">The type of the object which is a nullable or a string</typeparam>
        /// <param name="propertyName">the name of the modified property</param>
        /// <param name="oVal">the old value</param>
        /// <param name="nVal">the new value</param>
        /// <returns>true if the value was changed, else false</returns>
        protected bool CheckPropertyChanged<T>(String propertyName, ref T oVal, ref T nVal)
        {
            //If the value of the current property has not changed, return false
            if ((oVal == null && nVal == null) || (nVal is string && (nVal as string) + "" == "" && oVal == null))
            {

                // Setting an empty string on a null field counts as no change, so clearing an
                // unset text box raises no event.
                return false;
            }

            //If the value of the current property is null, and the new value is not null -> update the old value to the new value.   
            //If the value of the current property is not the same as the new, update the old value to the new value.   
            if ((oVal == null && nVal != null) || oVal.Equals(nVal) == false)
            {
                // For value types the null checks never hold, so comparison always goes through
                // Equals.
                oVal = nVal;
                //Call the method which notifies property changed.
                NotifyPropertyChange(propertyName);
                return true;
            }

            return false;

        }

        #endregion
    }
}
