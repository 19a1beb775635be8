/*
 * Stores a named, dated list of concentration tests and derives average, minimum, maximum and
 * range from them, caching the first three. The tests are serialized as an array through Tests;
 * assigning that array rebuilds the internal BindingList and clears the caches. The statistic
 * getters throw ApplicationException on an empty series.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion2 {
  [DataContract(Namespace = "http://fi-torbenex/testseries")]
  public class TestSeries : ITestSeries {
    /// <summary>
    /// Tests from the constructor start empty.
    /// </summary>
    public TestSeries(string name, DateTime? date) {
      _strName = name;
      _dtDateTime = date;
      _lstTests = new BindingList<Test>();
    }

    /// <summary>
    /// Only the Tests setter calls this; Add leaves the cached values as they are.
    /// </summary>
    void TestSeriesValuesChanged() {
      _dblAvg = null; _dblMin = null; _dblMax = null;
    }
    /// <summary>
    /// Not serialized directly; the Tests property carries its contents.
    /// </summary>
    BindingList<Test> _lstTests;
    [DataMember(Order = 3)]
    public Test[] Tests {
      get {
        // Returns a new array on each call, so adding to or removing from that array does not
        // change the series.
        return _lstTests.ToArray();
      }
      set {
        // Deserialisation sets this property without running the constructor, so the list is
        // rebuilt here.
        _lstTests = new BindingList<Test>(value);
        // The cached statistics of the replaced list are dropped.
        TestSeriesValuesChanged();
      }
    }

    public void Add(Test test) {
      _lstTests.Add(test);
    }
    public int Count {
      get {
        return _lstTests.Count;
      }
    }

    string _strName;
    [DataMember(Order=1)]
    public string Name {
      get {
        // A null name reads back as "TestSeries", while the field itself stays null.
        return _strName ?? "TestSeries";
      }
      set {
        _strName = value;
      }
    }
    DateTime? _dtDateTime;
    [DataMember(Order=2)]
    public DateTime? Date {
      get {
        return _dtDateTime;
      }
      set {
        _dtDateTime = value;
      }
    }
    public double Avg {
      get {
        // An empty series throws here instead of returning the NaN that TorbenexMath.Avg would
        // give.
        if(_lstTests.Count < 1)
          throw new ApplicationException("Average cannot be evaluated from a nonexisting series!");
        if(!_dblAvg.HasValue) {
          _dblAvg = TorbenexMath.Avg(_lstTests.Select(test => test.Conc).ToArray());
        }
        return _dblAvg.Value;
      }
    }
    public double? Min {
      get {
        if(_lstTests.Count < 1)
          throw new ApplicationException("Min cannot be evaluated from a nonexisting series!");
        if(!_dblMin.HasValue) {
          // Cached after the first read, just as the average is.
          _dblMin = TorbenexMath.Min(_lstTests.Select(test => test.Conc));
        }
        return _dblMin.Value;
      }
    }
    public double? Max {
      get {
        if(_lstTests.Count < 1)
          throw new ApplicationException("Min cannot be evaluated from a nonexisting series!");
        if(!_dblMax.HasValue) {
          _dblMax = TorbenexMath.Max(_lstTests.Select(test => test.Conc).ToArray());
        }
        return _dblMax.Value;
      }
    }

    public double Range {
      get {
        // Example: concentrations 2.0, 3.5 and 5.0 give Max 5.0, Min 2.0 and Range 3.0; on an
        // empty series, Max throws before the check finishes.
        if(Max.HasValue && Min.HasValue)
          return Max.Value - Min.Value;
        return 0;
      }
    }

    double? _dblAvg, _dblMin, _dblMax;
  }
}
