using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    /// <summary>
    ///  Class implements measurements (Tests) in TorbenexCalculator. This class is used in validation only.
    ///  
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/test")]
    public class Test : BaseNotifyPropertyChanged
    {

        private int? _iReplicateNr;
        private double _dblConc;


        /// <summary>
        /// The default constructor is replicate 1 with concentration 0.
        /// </summary>
        public Test() : this(1, 0) { }

        /// <summary>
        /// Constructor requires ReplicateNr and result value i.e. concentration
        /// </summary>
        /// <param name="replicateNr"></param>
        /// <param name="result"></param>
        public Test(Int32 replicateNr,double result)
        {
            this._dblConc = result;
            this._iReplicateNr = replicateNr;
        }

        public Test(double result)
        {
            this._dblConc = result;
            this._iReplicateNr = 1;
        }

        /// <summary>
        /// revisited 26.04.2010
        /// Gets or sets replicate Number which is an number starting at one (1) and increased after
        /// each test. So if we have three tests in test series, replicate numbers for them are 1, 2 and 3.
        /// </summary>
        [DataMember(Order = 1)]
        public int? ReplNo
        {
            get
            {
                return _iReplicateNr;

            }
            set
            {
                // TestSeries listens only for "Conc", so it ignores this one.
                CheckPropertyChanged("ReplNo", ref _iReplicateNr, ref value);
            }
        }

        /// <summary>
        /// revisited 26.04.2010
        /// Gets or sets the Result of the specific test. Result is current measurement result i.e. concentration.
        /// </summary>
        [DataMember(Order = 2)]
        public double Conc
        {
            get
            {
                return _dblConc;
            }
            set
            {
                // A "Conc" change clears the owning TestSeries cache through t_PropertyChanged.
                CheckPropertyChanged("Conc", ref _dblConc, ref value);
            }
        }
    }
}
