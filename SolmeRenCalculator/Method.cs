using System.Runtime.Serialization;
using System;
using System.ComponentModel;

namespace SolmeRenCalculator
{
    /// <summary>
    /// This class represents an endpoint(National environment agency) measuring method in TorbenexCalculator. 
    /// It contains all informations determined/chosen in step X1 (TorbenexCalculator UserGuide, 2017)
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/method")]
    public class Method : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Each concentration level is a separate uncertainty solver.
        /// </summary>
        private BindingList<UncertaintySolverBase> _lstConcentrationLevels;
        private string _strName;
        private string _strOtherInfo;
        private string _strPreparation;
        private string _strMatrix;
        private string _strAnalyte;
        private string _strAnalysisMethod;
        private string _strUnit;



        public Method()
            : base()
        {
            // Assigned through the property so the ListChanged handler is attached.
            ConcentrationLevels = new BindingList<UncertaintySolverBase>();
        }


        private void _lstConcentrationLevels_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Item changes within the list surface as a change of ConcentrationLevels itself.
            NotifyPropertyChange("ConcentrationLevels");
        }

        /// <summary>
        /// Name of the measurement method in National Environment Agency.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _strName;
            }
            set
            {                
                CheckPropertyChanged("Name", ref _strName, ref value);
            }
        }

        /// <summary>
        /// Automatically stated information pertaining to the measurement, added when the .torbenex is saved.
        /// </summary>
        [DataMember]
        public string AdditionalInformation
        {
            get
            {
                return _strOtherInfo;
            }
            set
            {                
                CheckPropertyChanged("AdditionalInformation", ref _strOtherInfo, ref value);
            }
        }

        /// <summary>
        /// Preparation procedures applied before measurement
        /// </summary>
        [DataMember]
        public string Preparation
        {
            get
            {
                return _strPreparation;
            }
            set
            {
                CheckPropertyChanged("Preparation", ref _strPreparation, ref value);
            }
        }

        /// <summary>
        /// The matrix which will be measured of the sample
        /// </summary>
        [DataMember]
        public string Matrix
        {
            get
            {
                return _strMatrix;
            }
            set
            {
                CheckPropertyChanged("Matrix", ref _strMatrix, ref value);
            }
        }

        /// <summary>
        /// The analyte which will be measured of the sample
        /// </summary>
        [DataMember]
        public string Analyte
        {
            get
            {
                return _strAnalyte;
            }
            set
            {
                CheckPropertyChanged("Analyte", ref _strAnalyte, ref value);
            }
        }

        /// <summary>
        /// Analysis metod used in measurement
        /// </summary>
        [DataMember]
        public string AnalysisMethod
        {
            get
            {
                return _strAnalysisMethod;
            }
            set
            {
                CheckPropertyChanged("AnalysisMethod", ref _strAnalysisMethod, ref value);
            }
        }

        /// <summary>
        /// Unit of measurement
        /// </summary>
        [DataMember]
        public string Unit
        {
            get
            {
                return _strUnit;
            }
            set
            {
                // Pushes the unit to every concentration level, but only on a real change. An
                // empty string replacing null does not propagate.
                if (CheckPropertyChanged("Unit", ref _strUnit, ref value))
                {
                    foreach (var level in ConcentrationLevels)
                        level.Unit = this._strUnit;
                }
            }
        }

       /// <summary>
       /// Because the method must be able to make measurements on different concentration values, the method contains the 
       /// inforamation relating to concentration levels. There MUST be at least one concentration level.
       /// </summary>
        [DataMember]
        public BindingList<UncertaintySolverBase> ConcentrationLevels
        {
            get
            {
                return _lstConcentrationLevels;
            }
            set
            {
                // The serializer sets the list through this setter. The handler leaves the old list
                // and is attached to the new list only when it is not null.
                if (_lstConcentrationLevels != null)
                {
                    _lstConcentrationLevels.ListChanged -= _lstConcentrationLevels_ListChanged;
                }
                _lstConcentrationLevels = value;
                if (value != null)
                {
                    _lstConcentrationLevels.ListChanged += _lstConcentrationLevels_ListChanged;
                }
                NotifyPropertyChange("ConcentrationLevels");
            }
        }
    }
}
