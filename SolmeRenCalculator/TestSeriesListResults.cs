/*
 * Stores the statistics that TestSeriesList computes from its series (averages, deviations,
 * ranges, counts, dates and descriptive text) as separate nullable fields that are set from
 * outside and serialised directly. Both classes implement IControlSamples and IReplicateSamples,
 * so either one can supply these values through those interfaces. Nothing here is derived from
 * anything else: setting Avg leaves Sd, Min, Max and the rest unchanged, so callers must keep the
 * values consistent themselves. Every setter passes its own property name to the inherited
 * CheckPropertyChanged.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace SolmeRenCalculator
{
    /// <summary>
    /// Holds statistics as plain stored values rather than computing them, so they can be set and
    /// serialised directly.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/testserieslistresults")]
    public class TestSeriesListResults : SolmeRenCalculator.BaseNotifyPropertyChanged, IControlSamples, IReplicateSamples
    {
        /// <summary>
        /// In TestSeriesList the Abs variants are in measured units, while Sd and SdFromAvgRange
        /// are percent of the average. These fields carry no unit of their own, so the setter
        /// decides which meaning they hold.
        /// </summary>
        private double? _dblAbsSdfromAvgRange;
        private double? _dblAbsSd;
        private double? _dblSd;
        private double? _dblAvg;
        private string _strAdditionalInformation;
        private string _strUnit;
        private double? _dblMin;
        private double? _dblMax;
        /// <summary>
        /// Count holds the number of series. ParallellCount holds the replicates per series, which
        /// TestSeriesList reads from its first series only.
        /// </summary>
        private int? _iCount;
        private int? _iParallellCount;
        private double? _dblSdFromAvgRange;
        private string _strMatrix;
        private DateTime? _datetimeFrom;
        private DateTime? _datetimeTo;


        /// <summary>
        /// All fields start as null, meaning no value has been entered yet.
        /// </summary>
        public TestSeriesListResults()
        {
            _dblAbsSdfromAvgRange = null;
            _dblAbsSd = null;
            _dblSd = null;
            _dblAvg = null;
            _strAdditionalInformation = null;
            _strUnit = null;
            _dblMin = null;
            _dblMax = null;
            _iCount = null;
            _datetimeFrom = null;
            _datetimeTo = null;
            _iParallellCount = null;
            _dblSdFromAvgRange = null;
            _strMatrix = null;
        }


        #region IControlSamples Members
        /// <summary>
        /// The DataMember Order values fix the sequence of elements in serialised data. Changing or
        /// renumbering them changes the contract that existing data must match.
        /// </summary>
        [DataMember(Order = 1)]
        public double? Sd
        {
            get { return _dblSd; }
            // The name string must match the property name exactly, because listeners such as
            // TestSeries identify the changed property by that string.
            set { CheckPropertyChanged("Sd", ref _dblSd, ref value); }
        }

        [DataMember(Order = 2)]
        public double? SdFromAvgRange
        {
            get { return _dblSdFromAvgRange; }
            set { CheckPropertyChanged("SdFromAvgRange", ref _dblSdFromAvgRange, ref value); }
        }

        [DataMember(Order = 3)]
        public string Matrix
        {
            get { return _strMatrix; }
            set { CheckPropertyChanged("Matrix", ref _strMatrix, ref value); }
        }

        [DataMember(Order = 4)]
        public string AddInfo
        {
            get { return _strAdditionalInformation; }
            set { CheckPropertyChanged("AddInfo", ref _strAdditionalInformation, ref value); }
        }

        [DataMember(Order = 5)]
        public string Unit
        {
            get { return _strUnit; }
            set { CheckPropertyChanged("Unit", ref _strUnit, ref value); }
        }

        [DataMember(Order = 6)]
        public double? Avg
        {
            get { return _dblAvg; }
            set { CheckPropertyChanged("Avg", ref _dblAvg, ref value); }
        }

        [DataMember(Order = 7)]
        public double? Min
        {
            get { return _dblMin; }
            set { CheckPropertyChanged("Min", ref _dblMin, ref value); }
        }

        [DataMember(Order = 8)]
        public double? Max
        {
            get { return _dblMax; }
            set { CheckPropertyChanged("Max", ref _dblMax, ref value); }
        }

        [DataMember(Order = 9)]
        public int? Count
        {
            get { return _iCount; }
            set { CheckPropertyChanged("Count", ref _iCount, ref value); }
        }
        [DataMember(Order = 10)]
        public DateTime? DateTimeFrom
        {
            get { return _datetimeFrom; }
            set { CheckPropertyChanged("DateTimeFrom", ref _datetimeFrom, ref value); }
        }

        [DataMember(Order = 11)]
        public DateTime?  DateTimeTo
        {
            get { return _datetimeTo; }
            set { CheckPropertyChanged("DateTimeTo", ref _datetimeTo, ref value); }
        }




        [DataMember(Order = 12)]
        public int? ParallellCount
        {
            get { return _iParallellCount; }
            // This is set independently of Count. A series count of zero with a nonzero
            // ParallellCount is not rejected here.
            set { CheckPropertyChanged("ParallellCount", ref _iParallellCount, ref value); }
        }

        [DataMember(Order = 13)]
        public double? AbsSdFromAvgRange
        {
            get { return _dblAbsSdfromAvgRange; }
            // The notification name follows the property, AbsSdFromAvgRange, not the differently
            // cased field name.
            set { CheckPropertyChanged("AbsSdFromAvgRange", ref _dblAbsSdfromAvgRange, ref value); }
        }

        [DataMember(Order = 14)]
        public double? AbsSd
        {
            get { return _dblAbsSd; }
            set { CheckPropertyChanged("AbsSd", ref _dblAbsSd, ref value); }
        }



        #endregion
    }
}
