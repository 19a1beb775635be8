/*
 * Computes a combined and expanded measurement uncertainty from two parts: a reproducibility part
 * taken from control and replicate sample statistics, and a bias part taken from a bias
 * contributor. Each input is attached through a property setter. The setter moves the change
 * subscription from the old object to the new one and clears the matching cached results. The
 * getters then re-solve a part lazily the next time it is read. The interfaces describe what those
 * input objects must expose, and the data contract lists extra serializable series types so they
 * can travel inside a solver.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(Namespace = "http://fi-torbenex/uncertaintysolver")]
    [KnownType(typeof(RecoveryTestSeries))]
    [KnownType(typeof(InterlaboratoryComparisonSeries))]
    [KnownType(typeof(CrmSeries))]
    [KnownType(typeof(TestSeriesList))]
    [KnownType(typeof(TestSeriesListResults))]
    public class UncertaintySolver : BaseNotifyPropertyChanged
    {
        private ReproducibilityType _reproducibilityType;
        private BiasType _biasType;
        private string _strUnit;

        /// <summary>
        /// Source of the bias figures. It is subscribed through BiasHasChanged only by the
        /// BiasContributor setter.
        /// </summary>
        private IBiasContributor _biasContributor;
        /// <summary>
        /// Required input for reproducibility; its Sd is squared into the result.
        /// </summary>
        private IControlSamples _controlSamples;
        /// <summary>
        /// Optional input for reproducibility; when present, its SdFromAvgRange is added in
        /// quadrature.
        /// </summary>
        private IReplicateSamples _replicateSamples;

        private string _strAdditionalInformation;

        private double? _dblLimitLow;
        private double? _dblLimitHigh;

        /// <summary>
        /// Cached results, where null means not solved yet or cleared by a change. They are data
        /// members under the names given, so a serialized solver carries its cached values along
        /// with its inputs.
        /// </summary>
        [DataMember(Name = "Bias")] private double? _dblStdBias;
        [DataMember(Name = "StdCref")] private double? _dblStdCref;
        [DataMember(Name = "RMSBias")] private double? _dblRMSBias;
        [DataMember(Name = "StdReproducibility")] private double? _dblStdReproducibility;

        /// <summary>
        /// Every cache starts null, so the first read of a result always solves it.
        /// </summary>
        public UncertaintySolver()
        {
            _dblStdBias = null;
            _dblStdCref = null;
            _dblRMSBias = null;
            _dblStdReproducibility = null;
            _strUnit = "";

            LimitHigh = null;
            LimitLow = null;

            this.IsReady = false;

            // Assigned through the properties rather than the fields, so CheckPropertyChanged runs
            // for both.
            BiasType = BiasTypes.NotSelected;
            ReproducibilityType = ReproducibilityTypes.NotSelected;

            // Written to the field directly, bypassing the setter, so nothing is subscribed and
            // BiasChanged is not raised here.
            _biasContributor = null;
        }

        /// <summary>
        /// Clears all three bias-related caches but leaves reproducibility alone. It always raises
        /// "BiasContributor", whichever object sent the event.
        /// </summary>
        public void BiasChanged(object sender, EventArgs e)
        {
            _dblStdBias = null;
            _dblRMSBias = null;
            _dblStdCref = null;

            this.NotifyPropertyChange("BiasContributor");
        }

        public UncertaintySolver DeepClone()
        {
            return ObjectCopier.Clone(this);
        }

        /// <summary>
        /// The property name is chosen by comparing the sender with ControlSamples. Any other
        /// sender, including the solver itself as passed by the ReplicateSamples setter, is
        /// reported as "ReplicateSamples".
        /// </summary>
        public void ReproducibilityChanged(object sender, PropertyChangedEventArgs e)
        {
            _dblStdReproducibility = null;
            this.NotifyPropertyChange(sender == this.ControlSamples ? "ControlSamples" : "ReplicateSamples");
        }

        /// <summary>
        /// Control samples combined with ordinary replicates
        /// </summary>
        private double SolveStdReproducibility()
        {
            // Missing control data throws instead of yielding zero. Reading StdReproducibility,
            // and with it CombinedUncertainty, therefore fails until control samples with an Sd
            // are attached.
            if (this._controlSamples == null) throw new ApplicationException("Cannot solve Reproducibility without control sample results!");
            if (!this._controlSamples.Sd.HasValue) throw new ApplicationException("Cannot solve Reproducibility without control sample standard deviation!");

            // Replicates are optional, but once attached they must carry SdFromAvgRange or solving
            // throws.
            if (this._replicateSamples != null)
            {
                if (!this._replicateSamples.SdFromAvgRange.HasValue) throw new ApplicationException("Cannot solve Reproducibility without replicate sample standard deviation from range!");
            }

            // The result is the square root of the sum of the variances. For example, control Sd 3
            // and replicate Sd 4 give sqrt(9 + 16) = 5. With no replicates the result equals the
            // control Sd.
            double dblReturn = this._controlSamples.Sd.Value * this._controlSamples.Sd.Value;

            if (this._replicateSamples != null)
            {
                dblReturn = dblReturn + (this._replicateSamples.SdFromAvgRange.Value * this._replicateSamples.SdFromAvgRange.Value);
            }

            return Math.Sqrt(dblReturn);
        }

        public double StdReproducibility
        {
            get
            {
                // Solved only on first read after a clear. ReproducibilityChanged resets the cache
                // to null whenever either sample source changes or is replaced.
                if ((_dblStdReproducibility == null))
                {
                    _dblStdReproducibility = this.SolveStdReproducibility();
                }

                if ((_dblStdReproducibility == null)) return 0;

                return (double)_dblStdReproducibility;
            }
        }

        public double StdBias
        {
            get
            {
                // With no contributor the getter returns 0 and leaves the cache null, so attaching
                // a contributor later lets it solve on the next read.
                if ((_dblStdBias == null) && this.BiasContributor != null)
                {
                    this._dblStdBias = this.BiasContributor.SolveUBias();
                }

                if ((this._dblStdBias != null)) return (double)this._dblStdBias;

                return 0;
            }
        }

        public double StdCref
        {
            get
            {
                if ((_dblStdCref == null) && this.BiasContributor != null)
                {
                    this._dblStdCref = this.BiasContributor.SolveUCref();
                }

                if ((this._dblStdCref != null)) return (double)this._dblStdCref;

                return 0;
            }
        }

        public double RMSBias
        {
            get
            {
                // RMSBias is cached and exposed here but does not enter CombinedUncertainty.
                if ((_dblRMSBias == null) && this.BiasContributor != null)
                {
                    this._dblRMSBias = this.BiasContributor.SolveRMSBias();
                }

                if ((this._dblRMSBias != null)) return (double)this._dblRMSBias;

                return 0;
            }
        }

        /// <summary>
        /// Coverage factor 2. For example, a combined uncertainty of 5 gives 10.
        /// </summary>
        public double ExpandedUncertainty
        {
            get
            {
                return this.CombinedUncertainty * 2;
            }
        }

        public double CombinedUncertainty
        {
            // The root sum of squares of reproducibility and bias; StdCref is not part of it. For
            // example, reproducibility 3 and bias 4 give 5.
            get { return Math.Sqrt(this.StdReproducibility * this.StdReproducibility + this.StdBias * this.StdBias); }
        }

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
            set
            {
                // The new unit is pushed to the inputs only when CheckPropertyChanged returns
                // true. Inputs attached later are not updated by this setter.
                if (this.CheckPropertyChanged("Unit", ref _strUnit, ref value))
                {
                    if (this.ControlSamples != null)
                        this.ControlSamples.Unit = _strUnit;

                    if (this.ReplicateSamples != null)
                        this.ReplicateSamples.Unit = _strUnit;

#pragma warning disable 660,661

                    // Only a CrmSeries contributor gets its items updated; any other contributor
                    // keeps its own unit.
                    if (this.BiasContributor is CrmSeries)
                        foreach (Crm variabel in (CrmSeries)this.BiasContributor)
                            variabel.Unit = _strUnit;
                }
#pragma warning restore 660,661
            }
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

        [DataMember] public IReplicateSamples ReplicateSamples
        {
            get { return _replicateSamples; }
            set
            {
                // The previous value is unsubscribed before the new one is subscribed.
                if (_replicateSamples != null)
                    _replicateSamples.PropertyChanged -= new PropertyChangedEventHandler(this.ReproducibilityChanged);
                _replicateSamples = value;
                if (_replicateSamples != null)
                    _replicateSamples.PropertyChanged += new PropertyChangedEventHandler(this.ReproducibilityChanged);
                // Called even when the same object is assigned again, so the reproducibility cache
                // is always cleared.
                this.ReproducibilityChanged(this, new PropertyChangedEventArgs(""));
            }
        }

        [DataMember]
        public IControlSamples ControlSamples
        {
            get { return _controlSamples; }
            set
            {
                if (_controlSamples != null)
                    _controlSamples.PropertyChanged -= new PropertyChangedEventHandler(this.ReproducibilityChanged);
                _controlSamples = value;
                if (_controlSamples != null)
                    _controlSamples.PropertyChanged += new PropertyChangedEventHandler(this.ReproducibilityChanged);
                // The new control samples are passed as the sender so ReproducibilityChanged
                // reports "ControlSamples". When the value is null and ControlSamples is therefore
                // null, the comparison still matches.
                this.ReproducibilityChanged(_controlSamples, new PropertyChangedEventArgs("All"));
            }
        }

        [DataMember]
        public IBiasContributor BiasContributor
        {
            get { return _biasContributor; }
            set
            {
                // Detaching the old contributor first keeps its later BiasHasChanged events from
                // clearing this solver's caches.
                if (_biasContributor != null)
                    _biasContributor.BiasHasChanged -= new EventHandler(this.BiasChanged);
                _biasContributor = value;
                if (value != null)
                    _biasContributor.BiasHasChanged += new EventHandler(this.BiasChanged);
                // Runs even when the value is null, so the bias caches are emptied and the bias
                // getters fall back to 0.
                this.BiasChanged(_biasContributor, new EventArgs());
            }
        }

        /// <summary>
        /// Set false by the constructor; nothing in this class reads it.
        /// </summary>
        [DataMember] public bool IsReady { get; set; }
    }


    /// <summary>
    /// Solver-side contract for bias. BiasHasChanged is what makes the solver drop its three cached
    /// bias figures.
    /// </summary>
    public interface IBiasContributor
    {
        event EventHandler BiasHasChanged;

        /// <summary>
        /// Standard uncertainty
        /// </summary>
        double SolveUBias();

        /// <summary>
        /// Standard uncertainty
        /// </summary>
        double SolveUCref();

        /// <summary>
        /// Read lazily by RMSBias and cached until BiasHasChanged fires.
        /// </summary>
        double SolveRMSBias();
    }
    /// <summary>
    /// Per-item bias figures: one variable's Cref uncertainty and its bias.
    /// </summary>
    public interface IBiasVariable
    {
        double SolveUCref();
        double SolveBias();
    }

    /// <summary>
    /// Control sample statistics. The solver reads only Sd for its calculation, and it writes Unit
    /// when its own Unit changes.
    /// </summary>
    public interface IControlSamples
    {
        /// <summary>
        /// Raising this makes the solver clear its reproducibility cache.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
        double? Sd
        {
            get;
        }
        double? Min
        {
            get;
        }
        double? Max
        {
            get;
        }
        double? Avg
        {
            get;
        }
        int? Count
        {
            get;
        }
        int? ParallellCount
        {
            get;
        }
        DateTime? DateTimeFrom
        {
            get;
            set;
        }
        DateTime? DateTimeTo
        {
            get;
            set;
        }

        string Unit
        {
            get;
            set;
        }
        string AddInfo
        {
            get;
            set;
        }

        string Matrix
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Replicate statistics. The solver reads SdFromAvgRange and writes Unit.
    /// </summary>
    public interface IReplicateSamples
    {
        event PropertyChangedEventHandler PropertyChanged;
        double? SdFromAvgRange
        {
            get;
        }
        double? Min
        {
            get;
        }
        double? Max
        {
            get;
        }
        double? Avg
        {
            get;
        }
        int? Count
        {
            get;
        }
        int? ParallellCount
        {
            get;
        }

        DateTime? DateTimeFrom
        {
            get;
            set;
        }
        DateTime? DateTimeTo
        {
            get;
            set;
        }

        string AddInfo
        {
            get;
            set;
        }
        string Unit
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Summary of one test series: count, average, extremes and range, with optional date and
    /// bounds.
    /// </summary>
    public interface ITestSeries
    {
        int Count
        {
            get;
        }
        string Name
        {
            get;
        }
        DateTime? Date
        {
            get;
        }
        double Avg
        {
            get;
        }
        double? Min
        {
            get;
        }
        double? Max
        {
            get;
        }
        double Range
        {
            get;
        }
    }

    /// <summary>
    /// Explicit values 1 and 2 with EnumMember, so both names are part of the serialized contract.
    /// </summary>
    [DataContract]
    public enum TestSeriesListResultsType
    {
        [EnumMember]
        ForControlSamples = 1,
        [EnumMember]
        ForReplicateSamples = 2
    }
}
