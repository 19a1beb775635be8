/*
 * Holds the summary statistics of a test series as nullable values and exposes them for
 * data-contract serialization and change notification. Because it implements both sample
 * interfaces, one instance can serve as either the control samples or the replicate samples of an
 * UncertaintySolver. The solver subscribes to PropertyChanged, so any setter that changes a value
 * clears the solver's cached reproducibility.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace SolmeRenCalculatorVersion1 {
  /// <summary>
  /// The namespace and the Order values fix the serialized element names and their order, so
  /// changing either alters the format that stored data must match.
  /// </summary>
  [DataContract(Namespace = "http://fi-torbenex/testserieslistresults")]
  public class TestSeriesListResults : BaseNotifyPropertyChanged, IControlSamples, IReplicateSamples {
    public TestSeriesListResults() {
      // Every field starts null; this class only stores results and computes nothing.
      _dblSd = null;
      _dblAvg = null;
      _strAdditionalInformation = null;
      _strUnit = null;
      _dblMin = null;
      _dblMax = null;
      _iCount = null;
      _dtFirst = null;
      _dtLast = null;
      _iParallellCount = null;
      _dblSdFromAvgRange = null;
      _strMatrix = null;
    }

    /// <summary>
    /// When this object is the solver's control samples, a null Sd makes the reproducibility solve
    /// throw.
    /// </summary>
    double? _dblSd;
    [DataMember(Order = 1)]
    public double? Sd {
      get { return _dblSd; }
      set {
        // Setters notify only when the value actually changes, through the CheckPropertyChanged of
        // the base class.
        CheckPropertyChanged("Sd", ref _dblSd, ref value);
      }
    }
    /// <summary>
    /// When this object is the solver's replicate samples, this value must be set or the
    /// reproducibility solve throws. Its square is added to the square of the control Sd.
    /// </summary>
    double? _dblSdFromAvgRange;
    [DataMember(Order = 2)]
    public double? SdFromAvgRange {
      get { return _dblSdFromAvgRange; }
      set {
        CheckPropertyChanged("SdFromAvgRange", ref _dblSdFromAvgRange, ref value);
      }
    }
    string _strMatrix;
    [DataMember(Order = 3)]
    public string Matrix {
      get { return _strMatrix; }
      set {
        CheckPropertyChanged("Matrix", ref _strMatrix, ref value);
      }
    }
    string _strAdditionalInformation;
    [DataMember(Order = 4)]
    public string AddInfo {
      get {
        return _strAdditionalInformation;
      }
      set {
        CheckPropertyChanged("AddInfo", ref _strAdditionalInformation, ref value);
      }
    }
    /// <summary>
    /// UncertaintySolver writes its own unit here whenever its Unit changes, so this value follows
    /// the solver's unit.
    /// </summary>
    string _strUnit;
    [DataMember(Order = 5)]
    public string Unit {
      get {
        return _strUnit;
      }
      set {
        CheckPropertyChanged("Unit", ref _strUnit, ref value);
      }
    }
    double? _dblAvg;
    [DataMember(Order = 6)]
    public double? Avg {
      get {
        return _dblAvg;
      }
      set {
        CheckPropertyChanged("Avg", ref _dblAvg, ref value);
      }
    }
    double? _dblMin;
    [DataMember(Order = 7)]
    public double? Min {
      get {
        return _dblMin;
      }
      set {
        CheckPropertyChanged("Min", ref _dblMin, ref value);
      }
    }
    double? _dblMax;
    [DataMember(Order = 8)]
    public double? Max {
      get {
        return _dblMax;
      }
      set {
        CheckPropertyChanged("Max", ref _dblMax, ref value);
      }
    }
    int? _iCount;
    [DataMember(Order = 9)]
    public int? Count {
      get {
        return _iCount;
      }
      set {
        CheckPropertyChanged("Count", ref _iCount, ref value);
      }
    }
    /// <summary>
    /// Unlike the statistics, which the interfaces only expose for reading, the date range can also
    /// be set through both interfaces.
    /// </summary>
    DateTime? _dtFirst;
    [DataMember(Order = 10)]
    public DateTime? DateTimeFrom {
      get {
        return _dtFirst;
      }
      set {
        CheckPropertyChanged("DateTimeFrom", ref _dtFirst, ref value);
      }
    }
    DateTime? _dtLast;
    [DataMember(Order = 11)]
    public DateTime? DateTimeTo {
      get {
        return _dtLast;
      }
      set {
        CheckPropertyChanged("DateTimeTo", ref _dtLast, ref value);
      }
    }
    int? _iParallellCount;
    [DataMember(Order = 12)]
    public int? ParallellCount {
      get {
        return _iParallellCount;
      }
      set {
        CheckPropertyChanged("ParallellCount", ref _iParallellCount, ref value);
      }
    }
  }
}
