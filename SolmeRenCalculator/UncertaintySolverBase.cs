/*
 * Abstract base for uncertainty solvers. It owns the routine, control and CRM sample managers, the
 * bias contributor and descriptive settings, and combines reproducibility and bias into combined
 * and expanded uncertainty. Subclasses supply the bias figures, the reproducibility calculation,
 * the absolute-or-relative flag and cloning. Bias results are cached and cleared whenever the
 * contributor is replaced or raises BiasHasChanged, while reproducibility stays cached until
 * ReproducibilityChanged is called. A Unit change is pushed to every sample manager and, depending
 * on the contributor type, to its items.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace SolmeRenCalculator
{
[DataContract(Namespace = "http://fi-torbenex/uncertaintysolverbase")]
[KnownType(typeof (UncertaintySolver))]
[KnownType(typeof (UncertaintySolverAbsolute))]
[KnownType(typeof (TestSeriesList))]
[KnownType(typeof (TestSeriesListResults))]
[KnownType(typeof (RecoveryTestSeries))]
[KnownType(typeof (CrmSeries))]
[KnownType(typeof (InterlaboratoryComparisonSeries))]
public abstract class UncertaintySolverBase : BaseNotifyPropertyChanged
{
    private ReproducibilityType _reproducibilityType;
    private BiasType _biasType;
    private string _strUnit;
    protected IBiasContributor _biasContributor;
    private string _strAdditionalInformation;
    private double? _dblLimitLow;
    private double? _dblLimitHigh;

    /// <summary>
    /// The cached results are serialized under these names, so a deserialized solver returns the
    /// stored values without recomputing them.
    /// </summary>
    [DataMember(Name = "Bias")] protected double? _dblStdBias;
    [DataMember(Name = "StdCref")] protected double? _dblStdCref;
    [DataMember(Name = "RMSBias")] protected double? _dblRMSBias;
    [DataMember(Name = "StdReproducibility")] protected double? _dblStdReproducibility;

    /// <summary>
    /// Summerar användv.inst. bidraget och metodbidraget med eget tillämpat av kontrollerna
    /// u_RMS_R_I_u_RMS_R_M_u_R
    /// </summary>
    public abstract double StdBias { get; }

    /// <summary>
    /// Skapa en summering av cref för kontrollerna (u_CertKontroll-(sdK+bM)) <- sdk och bM.
    /// </summary>
    public abstract double StdCref { get; }

    public abstract double RMSBias { get; }

    protected abstract double SolveStdReproducibility();
    public abstract UncertaintySolverBase DeepClone();
    public abstract bool IsAbsolute { get; }

    #region Constructores
    /// <summary>
    /// Starts with no cached values, unselected bias and reproducibility types, no contributor and
    /// three new, empty sample managers.
    /// </summary>
    public UncertaintySolverBase()
    {
        _dblStdBias = null;
        _dblStdCref = null;
        _dblRMSBias = null;
        _dblStdReproducibility = null;
        _strUnit = "";
        LimitHigh = null;
        LimitLow = null;
        IsReady = false;
        BiasType = BiasTypes.NotSelected;
        ReproducibilityType = ReproducibilityTypes.NotSelected;
        _biasContributor = null;
        RoutineSampleManager = new SampleManager(new RoutineSampleCalculator(new TestSeriesReplicateDictionary()));
        ControlSampleManager = new SampleManager(new ControlSampleCalculator(new TestSeriesReplicateDictionary()));
        CrmSampleManager = new SampleManager(new CrmSampleCalculator(new TestSeriesReplicateDictionary()));
    }

    #endregion


    /// <summary>
    /// Clears the three bias caches so the next read asks the contributor again, then notifies
    /// under the name BiasContributor.
    /// </summary>
    public void BiasChanged(object sender, EventArgs e)
    {
        _dblStdBias = null;
        _dblRMSBias = null;
        _dblStdCref = null;
        NotifyPropertyChange("BiasContributor");
    }

    /// <summary>
    /// Only clears the cached value. No change notification is raised.
    /// </summary>
    public void ReproducibilityChanged()
    {
        _dblStdReproducibility = null;
    }

    /// <summary>
    /// Computed once through the subclass's SolveStdReproducibility, then reused until
    /// ReproducibilityChanged clears it or deserialization replaces it.
    /// </summary>
    public double StdReproducibility
    {
        get
        {
            if (!_dblStdReproducibility.HasValue)
                _dblStdReproducibility = SolveStdReproducibility();
            if (!_dblStdReproducibility.HasValue)
                return 0;
            return _dblStdReproducibility.Value;
        }
    }

    /// <summary>
    /// Coverage factor 2 on the combined uncertainty, so a combined value of 5 gives 10.
    /// </summary>
    public double ExpandedUncertainty
    {
        get { return CombinedUncertainty*2; }
    }

    /// <summary>
    /// Root-sum-of-squares of reproducibility and StdBias: 3 and 4 give 5. RMSBias and StdCref do
    /// not enter this sum.
    /// </summary>
    public double CombinedUncertainty
    {
        get
        {
            double rep = StdReproducibility;
            double bias = StdBias;
            return Math.Sqrt(rep * rep + bias * bias);
        }

    }

    [DataMember]
    public string AdditionalInformation
    {
        get { return _strAdditionalInformation; }
        set { CheckPropertyChanged("AdditionalInformation", ref _strAdditionalInformation, ref value); }
    }

    [DataMember]
    public double? LimitLow
    {
        get { return _dblLimitLow; }
        set { CheckPropertyChanged("LimitLow", ref _dblLimitLow, ref value); }
    }

    [DataMember]
    public double? LimitHigh
    {
        get { return _dblLimitHigh; }
        set { CheckPropertyChanged("LimitHigh", ref _dblLimitHigh, ref value); }
    }

    /// <summary>
    /// Se till att enheten kopplas till varje sample i både routine, crm och control. Samt testserien från crm
    /// </summary>
    [DataMember]
    public string Unit
    {
        get { return _strUnit; }
        set
        {
            // The unit is propagated only when the value actually changed. CRM items receive it in
            // both modes, interlaboratory comparison items only in absolute solvers.
            if (CheckPropertyChanged("Unit", ref _strUnit, ref value))
            {
                ControlSampleManager.Unit = _strUnit;
                RoutineSampleManager.Unit = _strUnit;
                CrmSampleManager.Unit = _strUnit;
                if (BiasContributor is CrmSeries)
                {
                    foreach (Crm crm in (CrmSeries) BiasContributor)
                    {
                        crm.Unit = _strUnit;
                    }
                }
                if (IsAbsolute && BiasContributor is InterlaboratoryComparisonSeries)
                {
                    foreach (InterlaboratoryComparison comparison in (InterlaboratoryComparisonSeries) BiasContributor)
                    {
                        comparison.Unit = _strUnit;
                    }
                }
            }
        }
    }

    [DataMember]
    public ReproducibilityType ReproducibilityType
    {
        get { return _reproducibilityType; }
        set { CheckPropertyChanged("ReproducibilityType", ref _reproducibilityType, ref value); }
    }

    [DataMember]
    public BiasType BiasType
    {
        get { return _biasType; }
        set { CheckPropertyChanged("BiasType", ref _biasType, ref value); }
    }

    /// <summary>
    /// manager which contains the routine samples and there associated testseries
    /// These can be from 1 or several series, That is kontrolled automatically when
    /// the function PoolSd() is called. PoolSd is also responsible for the calculation od SdPooled.
    /// Since this is always needed, it can't be lazy evaluated
    /// </summary>
    [DataMember]
    public SampleManager RoutineSampleManager { get; private set; }

    /// <summary>
    /// Holds the control sample test series, and also control testseries.
    /// </summary>
    [DataMember]
    public SampleManager ControlSampleManager { get; private set; }

    /// <summary>
    /// Holds the different crm test series
    /// </summary>
    [DataMember]
    public SampleManager CrmSampleManager { get; private set; }

    [DataMember]
    public IBiasContributor BiasContributor
    {
        get { return _biasContributor; }
        set
        {
            // The handler leaves the previous contributor before it is attached to the new one.
            if (_biasContributor != null)
                _biasContributor.BiasHasChanged -= new EventHandler(BiasChanged);
            _biasContributor = value;
            if (value!=null)
                _biasContributor.BiasHasChanged += new EventHandler(BiasChanged);
            // Runs on every assignment, including null or the same contributor, so the caches are
            // always cleared and listeners told.
            BiasChanged(_biasContributor, new EventArgs());
        }
    }

    [DataMember]
    public bool IsReady { get; set; }

    /// <summary>
    /// Carries no DataMember attribute, so data-contract serialization leaves it out.
    /// </summary>
    public Method Method { get; set; }

    /// <summary>
    /// Replaces all three managers at once but leaves a cached reproducibility in place; call
    /// ReproducibilityChanged to force a recomputation.
    /// </summary>
    public void SetSampleManagers(SampleManager routineSampleManager, SampleManager controlSampleManager,
        SampleManager crmSampleManager)
    {
        RoutineSampleManager = routineSampleManager;
        ControlSampleManager = controlSampleManager;
        CrmSampleManager = crmSampleManager;
    }
}
}
