/*
 * Abstract state for one concentration level: unit, limits, additional information,
 * reproducibility and bias types, and the control-sample, replicate-sample and bias-contributor
 * objects. Subclasses decide only IsAbsolute. The text, limit and type setters go through the base
 * class's CheckPropertyChanged, while the sample setters, the contributor setter and IsReady
 * assign directly. Every settable member is serialized; those without an Order follow the
 * data-contract default of alphabetical order.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion2
{
    /// <summary>
    /// Base for relative and absolute concentration levels. The known types let the serializer
    /// handle the concrete classes behind the base-typed and interface-typed members.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/uncertaintysolverbase")]
    [KnownType(typeof(UncertaintySolver))]
    [KnownType(typeof(UncertaintySolverAbsolute))]
    [KnownType(typeof(TestSeriesList))]
    [KnownType(typeof(TestSeriesListResults))]
    [KnownType(typeof(RecoveryTestSeries))]
    [KnownType(typeof(CrmSeries))]
    [KnownType(typeof(InterlaboratoryComparisonSeries))]
    public abstract class UncertaintySolverBase : BaseNotifyPropertyChanged
    {
        private ReproducibilityType _reproducibilityType;
        private BiasType _biasType;
        private string _strUnit;

        /// <summary>
        /// These slots are typed by interface, so any known type implementing it can fill them,
        /// such as TestSeriesList or TestSeriesListResults in the two sample slots.
        /// </summary>
        private IBiasContributor _biasContributor;
        private IControlSamples _controlSamples;
        private IReplicateSamples _replicateSamples;

        private string _strAdditionalInformation;

        private double? _dblLimitLow;
        private double? _dblLimitHigh;

        /// <summary>
        /// Unit starts as "" rather than null, and both type properties start at NotSelected
        /// through their setters. The serializer skips this constructor, so these starting values
        /// hold only for newly created objects.
        /// </summary>
        public UncertaintySolverBase()
        {
            _strUnit = "";

            LimitHigh = null;
            LimitLow = null;

            this.IsReady = false;

            BiasType = BiasTypes.NotSelected;
            ReproducibilityType = ReproducibilityTypes.NotSelected;

            _biasContributor = null;
        }

        /// <summary>
        /// True when the level's values are in measured units rather than relative.
        /// </summary>
        public abstract bool IsAbsolute { get; }

        [DataMember]
        public string AdditionalInformation
        {
            get { return _strAdditionalInformation; }
            set { this.CheckPropertyChanged("AdditionalInformation", ref _strAdditionalInformation, ref value); }
        }

        [DataMember]
        public double? LimitLow
        {
            get { return _dblLimitLow; }
            set { this.CheckPropertyChanged("LimitLow", ref _dblLimitLow, ref value); }
        }

        [DataMember]
        public double? LimitHigh
        {
            get { return _dblLimitHigh; }
            set { this.CheckPropertyChanged("LimitHigh", ref _dblLimitHigh, ref value); }
        }

        [DataMember] public string Unit
        {
            get { return _strUnit; }
            set { this.CheckPropertyChanged("Unit", ref _strUnit, ref value); }
        }

        [DataMember] public ReproducibilityType ReproducibilityType
        {
            get { return _reproducibilityType; }
            set { this.CheckPropertyChanged("ReproducibilityType", ref _reproducibilityType, ref value); }
        }

        [DataMember] public BiasType BiasType
        {
            get { return _biasType; }
            set { this.CheckPropertyChanged("BiasType", ref _biasType, ref value); }
        }

        /// <summary>
        /// Assigned directly, without CheckPropertyChanged, so replacing the replicate samples
        /// bypasses whatever that method does; the same holds for ControlSamples and
        /// BiasContributor.
        /// </summary>
        [DataMember] public IReplicateSamples ReplicateSamples
        {
            get { return _replicateSamples; }
            set
            {
                _replicateSamples = value;
            }
        }

        [DataMember]
        public IControlSamples ControlSamples
        {
            get { return _controlSamples; }
            set
            {
                _controlSamples = value;
            }
        }

        [DataMember]
        public IBiasContributor BiasContributor
        {
            get { return _biasContributor; }
            set
            {
                _biasContributor = value;
            }
        }

        /// <summary>
        /// Starts false in the constructor, and nothing in this class sets it, so it changes only
        /// from outside or from serialized data.
        /// </summary>
        [DataMember] public bool IsReady { get; set; }
    }
}
