/*
 * Holds one replicate result, made of a replicate number and a concentration; both are serialised
 * and raise a property-change notification through the base helper when they change.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace SolmeRenCalculatorVersion1 {
  [DataContract(Namespace = "http://fi-torbenex/test")]
  public class Test : BaseNotifyPropertyChanged{
    /// <summary>
    /// The default is replicate 1 with concentration 0.
    /// </summary>
    public Test() : this(1,0) { }
    public Test(int replicateNr, double result) {
      _dblConc = result;
      _iReplicateNr = replicateNr;
    }
    /// <summary>
    /// The single-value form sets the replicate number to 1, the same as Test(1, result).
    /// </summary>
    public Test(double result) {
      _dblConc = result;
      _iReplicateNr = 1;
    }

    /// <summary>
    /// Nullable, so a deserialised test may have no replicate number, although every constructor
    /// sets one.
    /// </summary>
    int? _iReplicateNr;
    [DataMember(Order = 1)]
    public int? ReplNo {
      get {
        return _iReplicateNr;
      }
      set {
        CheckPropertyChanged("ReplNo", ref _iReplicateNr, ref value);
      }
    }
    double _dblConc;
    [DataMember(Order = 2)]
    public double Conc {
      get {
        return _dblConc;
      }
      set {
        // TestSeries listens for "Conc" exactly to drop its cached statistics.
        CheckPropertyChanged("Conc", ref _dblConc, ref value);
      }
    }
  }
}
