/*
 * Holds an analysis method's descriptive text and a bindable list of concentration-level solvers,
 * and raises change notifications through the inherited helpers. Each text property goes through
 * CheckPropertyChanged, which stores the value and notifies only when it actually differs. Any
 * ListChanged event from the level list is forwarded as a ConcentrationLevels property change.
 * Setting Unit copies the new unit to the levels present at that moment; this setter does not
 * touch levels added later.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion1
{
    /// <summary>
    /// Analysis method with descriptive text and a list of concentration levels, each with its own
    /// solver.
    /// </summary>
    [DataContract(
         Namespace="http://fi-torbenex/method"
     )]
    public class Method : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Gets its ListChanged handler only in the ConcentrationLevels setter, which the
        /// constructor calls.
        /// </summary>
        private BindingList<UncertaintySolver> _lstConcentrationLevels;

        private string _strName;
        private string _strOtherInfo;
        private string _strPreparation;
        private string _strMatrix;
        private string _strAnalyte;
        private string _strAnalysisMethod;
        private string _strUnit;

        public Method()
        {
            // Goes through the setter so the change handler is attached.
            this.ConcentrationLevels = new BindingList<UncertaintySolver>();
        }

        /// <summary>
        /// Turns every list event, such as an add, remove or reset, into one ConcentrationLevels
        /// notification so that bindings to the property refresh.
        /// </summary>
        void _lstConcentrationLevels_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.NotifyPropertyChange("ConcentrationLevels");
        }

        [DataMember]
        public string Name
        {
            get { return this._strName; }
            set { CheckPropertyChanged("Name", ref this._strName, ref value); }
        }

        [DataMember]
        public string AdditionalInformation
        {
            get { return _strOtherInfo; }
            set { CheckPropertyChanged("AdditionalInformation", ref this._strOtherInfo, ref value); }
        }

        [DataMember]
        public string Preparation
        {
            get { return this._strPreparation; }
            set { CheckPropertyChanged("Preparation", ref this._strPreparation, ref value); }
        }

        [DataMember]
        public string Matrix
        {
            get { return _strMatrix; }
            set { CheckPropertyChanged("Matrix", ref this._strMatrix, ref value); }
        }

        [DataMember]
        public string Analyte
        {
            get { return _strAnalyte; }
            set { CheckPropertyChanged("Analyte", ref this._strAnalyte, ref value); }
        }

        [DataMember]
        public string AnalysisMethod
        {
            get { return _strAnalysisMethod; }
            set { CheckPropertyChanged("AnalysisMethod", ref this._strAnalysisMethod, ref value); }
        }

        [DataMember]
        public string Unit
        {
            get { return _strUnit; }
            set
            {
                // The unit is passed to every level only when it actually changed.
                if (CheckPropertyChanged("Unit", ref this._strUnit, ref value))
                {
                    // Each level receives the value that CheckPropertyChanged has just stored in
                    // the field.
                    foreach (UncertaintySolver solver in this.ConcentrationLevels)
                    {
                        solver.Unit = this._strUnit;
                    }
                }
            }
        }
        /// <summary>
        /// Data contract deserialisation does not run the constructor, so the setter is the only
        /// place where a deserialised list gets its handler.
        /// </summary>
        [DataMember]
        public BindingList<UncertaintySolver> ConcentrationLevels
        {
            get { return this._lstConcentrationLevels; }
            set
            {
                // A newly set list gets the handler; changes to the list raise
                // ConcentrationLevels.
                this._lstConcentrationLevels = value;
                // With null, no handler is attached, but the notification below still fires.
                if (value != null)
                    this._lstConcentrationLevels.ListChanged += new ListChangedEventHandler(_lstConcentrationLevels_ListChanged);
                this.NotifyPropertyChange("ConcentrationLevels");
            }
        }
    }
}
