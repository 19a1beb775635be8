/*
 * Declares the read-only values a test series exposes: a count, a name, an optional date, an
 * average, a nullable minimum and maximum, and a range.
 */
using System;

namespace SolmeRenCalculatorVersion2
{
    public interface ITestSeries
    {
        int Count
        {
            get;
        }
        string Name
        {
            get;
        }
        DateTime? Date
        {
            get;
        }
        double Avg
        {
            get;
        }
        double? Min
        {
            get;
        }
        double? Max
        {
            get;
        }
        double Range
        {
            get;
        }
    }
}
