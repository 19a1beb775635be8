/*
 * Declares the interface for a named, optionally dated test series with read-only count and
 * summary statistics.
 */
using System;

namespace SolmeRenCalculator {
    public interface ITestSeries {
        int Count { get; }
        string Name { get; }
        DateTime? Date { get; }

        /// <summary>
        /// Avg and Range are non-nullable, unlike Min and Max.
        /// </summary>
        double  Avg { get; }
        double? Min { get; }
        double? Max { get; }
        double Range { get; }

    } //interface ITestSeries
} //namespace SolmeRenCalculator
