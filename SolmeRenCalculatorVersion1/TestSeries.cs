/*
 * Holds one named, optionally dated series of Test measurements and serves their average, minimum
 * and maximum concentration from lazily filled caches. The three cached values are cleared
 * whenever the backing BindingList raises ListChanged, or when a test attached through Add or the
 * Tests setter reports a change to Conc. After that, the next read recomputes them through
 * TorbenexMath. ToTestSeriesResult copies the computed statistics into a TestSeriesResult
 * snapshot.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ComponentModel;

namespace SolmeRenCalculatorVersion1 {
  [DataContract(Namespace = "http://fi-torbenex/testseries")]
  public class TestSeries : ITestSeries {
    /// <summary>
    /// The list starts empty; tests come in through Add or the Tests setter, the two places that
    /// subscribe to a test's PropertyChanged.
    /// </summary>
    public TestSeries(string name, DateTime? date) {
      _strName = name;
      _dtDateTime = date;
      _lstTests = new BindingList<Test>();
      _lstTests.ListChanged += new ListChangedEventHandler(TestSeries_ListChanged);
    }

    void TestSeries_ListChanged(object sender, ListChangedEventArgs e) {
      TestSeriesValuesChanged();
    }
    /// <summary>
    /// Nulling the fields is the whole invalidation step: Avg, Min and Max each refill their field
    /// on the next read.
    /// </summary>
    void TestSeriesValuesChanged() {
      _dblAvg = null; _dblMin = null; _dblMax = null;
    }
    BindingList<Test> _lstTests;
    [DataMember(Order = 3)]
    public Test[] Tests {
      get {
        return _lstTests.ToArray();
      }
      set {
        // A new list carries none of the old handlers, so the ListChanged and per-test
        // subscriptions are set up again here; a null value makes ToList throw
        // ArgumentNullException.
        _lstTests = new BindingList<Test>(value.ToList());
        _lstTests.ListChanged += new ListChangedEventHandler(TestSeries_ListChanged);
        foreach(Test t in _lstTests)
          t.PropertyChanged += t_PropertyChanged;
        // A Reset event clears the caches, since the values now come from a different set of
        // tests.
        TestSeries_ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset,0));
      }
    }

    void t_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      // Only a concentration change invalidates the statistics; other property changes leave the
      // caches intact.
      if(e.PropertyName == "Conc") {
        TestSeriesValuesChanged();
      }
    }
    public void Add(Test test) {
      test.PropertyChanged += t_PropertyChanged;
      _lstTests.Add(test);
    }
    public Test this[uint index] {
      get {
        // The uint index is cast to int; an index at or past Count throws from the BindingList.
        return _lstTests[(int)index];
      }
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
        // A null name reads back as the fixed default, while the field itself stays null.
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
        // Range is Max minus Min, so concentrations 4.0, 5.5 and 6.0 give 2.0; both getters throw
        // on an empty series.
        if(Max.HasValue && Min.HasValue)
          return Max.Value - Min.Value;
        return 0;
      }
    }

    double? _dblAvg, _dblMin, _dblMax;


    public TestSeriesResult ToTestSeriesResult() {
      // Avg is read first, so an empty series throws here before any field is copied.
      TestSeriesResult tsr = new TestSeriesResult(this.Avg,this.Count);
      tsr.Date = this.Date;
      tsr.Max = this.Max;
      tsr.Min = this.Min;
      tsr.Name = this.Name;
      return tsr;
    }
  }
}
