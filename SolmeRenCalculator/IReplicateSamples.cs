/*
 * Declares the interface for a group of replicate samples: read-only summary statistics, an
 * editable date range with notes and unit, and a PropertyChanged event.
 */
using System;
using System.ComponentModel;

namespace SolmeRenCalculator {
    public interface IReplicateSamples {
        event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every statistic is nullable, so an implementation can report no value at all.
        /// </summary>
        double? SdFromAvgRange { get; }
        double? AbsSdFromAvgRange { get; }
        double? Min { get; }
        double? Max { get; }
        double? Avg { get; }
        int? Count { get; }
        int? ParallellCount { get; }
        /// <summary>
        /// Only the date range, AddInfo and Unit have setters.
        /// </summary>
        DateTime? DateTimeFrom { get; set; }
        DateTime? DateTimeTo { get; set; }
        string AddInfo { get; set; }
        string Unit { get; set; }
    } //interface IReplicateSamples
} //namespace SolmeRenCalculator
