/*
 * Holds a list of test series and derives statistics over their averages: Avg is their mean, AbsSd
 * is their sample standard deviation, and Sd is that deviation as a percentage of Avg. Avg and Sd
 * are computed on first read and cached until the list is replaced through TestSeriesArray.
 * Matrix, unit, additional information and the date range are plain metadata stored through
 * CheckPropertyChanged. Together with the list they are the serialized members; the derived
 * statistics are not serialized.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion2 {
  [DataContract(Namespace = "http://fi-torbenex/testserieslist")]
  [KnownType(typeof(TestSeries))]
  [KnownType(typeof(TestSeriesResult))]
  public class TestSeriesList : IReplicateSamples, IControlSamples {
    
    /// <summary>
    /// The empty list is made first, then Init sets the metadata and caches to null; Init is called
    /// only here.
    /// </summary>
    public TestSeriesList() {
      _lstTestSeries = new BindingList<ITestSeries>();
      Init();
    }
    
    [DataMember()]
    public BindingList<ITestSeries> TestSeriesArray {
      get {
        return _lstTestSeries;
      }
      set {
        _lstTestSeries = value;
        // A new list clears all cached statistics.
        _dblAvg = null;
        _dblSd = null;
      }
    }
    void Init() {
      _dtDateTimeFrom = null; _dtDateTimeTo = null;
      _dblSd = null;
      _dblAvg = null;
      _strAdditionalInformation = null;
      _strUnit = null;
      _strMatrix = null;
    }
    private double SolveAvg() {
      // Average of the series averages; each series throws if it has no tests.
      return TorbenexMath.Avg(_lstTestSeries.Select(test => test.Avg).ToArray());
    }
    private double SolveAbsSd() {
      return TorbenexMath.StandardDeviation(_lstTestSeries.Select(test => test.Avg).ToArray());
    }
    private double SolveSd(double avg) {
      // Relative standard deviation in percent: averages 9, 10, 11 have sd 1 and mean 10, giving
      // 10.
      return SolveAbsSd() / avg * 100;
    }

    public double? Sd {
      get {
        // With one series the variance is 0/0, so AbsSd and Sd come out NaN, and an empty list
        // gives NaN too. An Avg of 0 makes Sd infinite or NaN. NaN is still cached, because
        // HasValue is true for it.
        if(!_dblSd.HasValue) {
          // Avg is cached first and reused as the divisor.
          _dblSd = SolveSd(Avg.Value);
        }
        return _dblSd.Value;
      }
    }
    /// <summary>
    /// Standard deviation of the series averages in measured units; not cached.
    /// </summary>
    public double? AbsSd {
      get {
        return SolveAbsSd();
      }
    }
    public double? Avg {
      get {
        if(!_dblAvg.HasValue) {
          _dblAvg = SolveAvg();
        }
        return _dblAvg.Value;
      }
    }

    /// <summary>
    /// Never null: this is the list's live count, read each time and not cached.
    /// </summary>
    public int? Count {
      get {
        return _lstTestSeries.Count;
      }
      
    }
    string _strMatrix;
    [DataMember(Order = 1)]
    public string Matrix {
      get { return _strMatrix; }
      set {
        CheckPropertyChanged("Matrix", ref _strMatrix, ref value);
      }
    }
    string _strAdditionalInformation;
    [DataMember(Order = 2)]
    public string AddInfo {
      get {
        return _strAdditionalInformation;
      }
      set {
        CheckPropertyChanged("AddInfo", ref _strAdditionalInformation, ref value);
      }
    }
    string _strUnit;
    [DataMember(Order = 3)]
    public string Unit {
      get {
        return _strUnit;
      }
      set {
        CheckPropertyChanged("Unit", ref _strUnit, ref value);
      }
    }
    DateTime? _dtDateTimeFrom;
    [DataMember(Order = 4)]
    public DateTime? DateTimeFrom {
      get {
        return _dtDateTimeFrom;
      }
      set {
        CheckPropertyChanged("DateTimeFrom", ref _dtDateTimeFrom, ref value);
      }
    }
    DateTime? _dtDateTimeTo;
    [DataMember(Order = 5)]
    public DateTime? DateTimeTo {
      get {
        return _dtDateTimeTo;
      }
      set {
        CheckPropertyChanged("DateTimeTo", ref _dtDateTimeTo, ref value);
      }
    }
    double? _dblSd, _dblAvg;
    BindingList<ITestSeries> _lstTestSeries;
    #region Different Methods
    
    /// <summary>
    /// Returns whether the field was assigned, raises no event, and every setter here discards the
    /// result. Clearing a set value to null, or to "" when it held text, is assigned.
    /// </summary>
    private bool CheckPropertyChanged<T>(string propertyName, ref T oVal,ref T nVal) {
      // Setting an empty string over null counts as no change.
      if((oVal == null && nVal == null) || (nVal as string != null && nVal as string == "" && oVal == null))
        return false;
      // Only an actual change assigns the field.
      if((oVal == null && nVal != null) || !oVal.Equals(nVal)) {
        oVal = nVal;
        return true;
      }
      return false;
    }
    #endregion

    /// <summary>
    /// Appends without clearing the cached Avg and Sd, so values read before this call stay cached.
    /// </summary>
    public void Add(ITestSeries its) {
      _lstTestSeries.Add(its);
    }
  }
}
