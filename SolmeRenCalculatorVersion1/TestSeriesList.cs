/*
 * Aggregates test series, either full TestSeries or stored TestSeriesResult items, both declared
 * as known types for data-contract serialization. From them it derives between-series statistics:
 * the mean of series averages, its relative standard deviation in percent, the mean relative range
 * in percent, and a standard deviation estimated from that range. The four derived values are
 * cached in nullable fields and cleared, with a PropertyChanged for TestSeriesArray, whenever the
 * BindingList raises ListChanged. Descriptive fields such as Matrix, Unit and the date span are
 * set through CheckPropertyChanged, which notifies only when the stored value actually changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion1 {
  [DataContract(Namespace = "http://fi-torbenex/testserieslist")]
  [KnownType(typeof(TestSeries))]
  [KnownType(typeof(TestSeriesResult))]
  public class TestSeriesList : IReplicateSamples, IControlSamples, INotifyPropertyChanged {
    
    public TestSeriesList(IList<ITestSeries> lst) {
      // The BindingList wraps the given list instead of copying it, so edits made through this
      // instance also reach the caller's list, while edits made directly on that list raise no
      // ListChanged here.
      _lstTestSeries = new BindingList<ITestSeries>(lst);
      Init();
    }
    public TestSeriesList() {
      _lstTestSeries = new BindingList<ITestSeries>();
      Init();
    }
    public void ChangeTestSeriesArrayContents(IList<ITestSeries> lst) {
      // Going through the setter moves the ListChanged handler to the new list and resets the
      // caches.
      TestSeriesArray = new BindingList<ITestSeries>(lst);
    }
    
    [DataMember()]
    public BindingList<ITestSeries> TestSeriesArray {
      get {
        return _lstTestSeries;
      }
      set {
        // The old list can be null when the object was built by the data-contract serializer,
        // which does not run constructors.
        if(_lstTestSeries != null)
          _lstTestSeries.ListChanged -= TestSeriesList_ListChanged;
        _lstTestSeries = value;
        // The handler moves from the old list to the new one; the Reset below clears all cached
        // statistics.
        _lstTestSeries.ListChanged += TestSeriesList_ListChanged;
        TestSeriesList_ListChanged(this,new ListChangedEventArgs(ListChangedType.Reset,0));
      }
    }
    void Init() {
      _dtDateTimeFrom = null; _dtDateTimeTo = null;
      _dblSd = null;
      _dblAvg = null;
      _dblAvgRange = null;
      _dblSdFromAvgRange = null;
      _strAdditionalInformation = null;
      _strUnit = null;
      _strMatrix = null;
      // Init must run after _lstTestSeries is assigned, because it subscribes to that list.
      _lstTestSeries.ListChanged += new ListChangedEventHandler(TestSeriesList_ListChanged);
    }
    void TestSeriesList_ListChanged(object sender, ListChangedEventArgs e) {
      _dblAvg = null;
      _dblSd = null;
      _dblAvgRange = null;
      _dblSdFromAvgRange = null;
      if(PropertyChanged != null)
        PropertyChanged(this,new PropertyChangedEventArgs("TestSeriesArray"));
    }
    public void GenerateDatesFromData(out DateTime? min, out DateTime? max) {
      // LINQ Min and Max over DateTime? skip null dates and return null when the list is empty or
      // no series has a date.
      min = _lstTestSeries.Select(t => t.Date).Min();
      max = _lstTestSeries.Select(t => t.Date).Max();
    }
    private double SolveAvg() {
      return TorbenexMath.Avg(_lstTestSeries.Select(test => test.Avg).ToArray());
    }
    private double SolveSd(double avg) {
      double[] values = _lstTestSeries.Select(test => test.Avg).ToArray();
      // The result is the relative standard deviation in percent: series averages 9, 10 and 11
      // give avg 10 and sample sd 1, so 10.
      return (TorbenexMath.StandardDeviation(values)) / avg * 100;
    }

    public double? Sd {
      get {
        return SdValue;
      }
    }
    public double? SdFromAvgRange {
      get {
        return SdFromAvgRangeValue;
      }
    }

    public double SdValue {
      get {
        if(!_dblSd.HasValue) {
          // Reading Avg first computes and caches the mean that the ratio divides by.
          _dblSd = SolveSd(Avg.Value);
        }
        return _dblSd.Value;
      }
    }
    public double SdFromAvgRangeValue {
      get {
        if(!_dblSdFromAvgRange.HasValue) {
          _dblSdFromAvgRange = SolveSdFromAvgRange(AvgRange);
        }
        return _dblSdFromAvgRange.Value;
      }
    }
    public double? Avg {
      get {
        if(!_dblAvg.HasValue) {
          _dblAvg = SolveAvg();
        }
        // On an empty list TorbenexMath.Avg divides 0 by 0, so NaN is cached instead of an
        // exception being thrown.
        return _dblAvg.Value;
      }
    }

    public double AvgRange {
      get {
        if(!_dblAvgRange.HasValue) {
          _dblAvgRange = SolveAvgRange();
        }
        return _dblAvgRange.Value;
      }
    }
    public TestSeries[] ToTestSeriesArray() {
      // OfType filters by runtime type, so TestSeriesResult entries are left out here and
      // TestSeries entries in the next method.
      return _lstTestSeries.OfType<TestSeries>().ToArray();
    }
    public TestSeriesResult[] ToTestSeriesResultArray() {
      return _lstTestSeries.OfType<TestSeriesResult>().ToArray();
    }
    protected double SolveSdFromAvgRange(double _dblAvgRange) {
      if(Count == 0)
        throw new ApplicationException("Cannot count sd from range for no results");
      TestSeries[] tss = _lstTestSeries.OfType<TestSeries>().ToArray();
      // The replicate count for the factor lookup comes from the first full TestSeries only; with
      // no TestSeries in the list, indexing the empty array throws.
      int testsCount = tss[0].Count;
      return TorbenexMath.SdFromAvgRange(_dblAvgRange, testsCount);
    }

    protected double SolveAvgRange() {
      if(Count == 0)
        throw new ApplicationException("Cannot count from avg range from no results");

      // Each series contributes Range / Avg: ranges 2 and 1 with averages of 10 give 0.2 and 0.1,
      // mean 0.15, result 15. Cast throws InvalidCastException if any entry is not a TestSeries.
      return TorbenexMath.Avg(_lstTestSeries.Cast<TestSeries>().Select(ts => (ts.Range / ts.Avg)).ToArray()) * 100;
    }
    
    public double? Min {
      get {
        // Recomputed on every read; an empty list returns double.MaxValue here, and Max below
        // returns double.MinValue.
        return TorbenexMath.Min(_lstTestSeries.Select((t) => t.Avg));
      }
    }
    public double? Max {
      get {
        return TorbenexMath.Max(_lstTestSeries.Select((t) => t.Avg));
      }
    }
    public int? ParallellCount {
      get {
        if(Count < 1)
          return null;
        // The test count of the first series stands for the replicate count of the whole list.
        return _lstTestSeries[0].Count;
      }
    }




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
    double? _dblSd, _dblAvg, _dblAvgRange, _dblSdFromAvgRange;
    BindingList<ITestSeries> _lstTestSeries;
    #region Different Methods
    
    private bool CheckPropertyChanged<T>(string propertyName, ref T oVal,ref T nVal) {
      // Returns false without notifying when both values are null, or when the old value is null
      // and the new one is an empty string.
      if((oVal == null && nVal == null) || (nVal as string != null && nVal as string == "" && oVal == null))
        return false;
      // A non-null old value replaced by null also takes this branch, because Equals(null) is
      // false.
      if((oVal == null && nVal != null) || !oVal.Equals(nVal)) {
        oVal = nVal;
        NotifyPropertyChange(propertyName);
        return true;
      }
      return false;
    }
    private void NotifyPropertyChange(string propertyName) {
      if(PropertyChanged != null)
        PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    public ITestSeries[] ToArray() {
      return _lstTestSeries.ToArray();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public void Add(ITestSeries its) {
      // Adding raises ListChanged, which clears the cached statistics through the handler.
      _lstTestSeries.Add(its);
    }
  }
}
