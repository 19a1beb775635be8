/*
 * Provides the numeric routines used by the test-series classes: string rounding helpers, and
 * Kahan-compensated sums feeding the mean, sample variance and standard deviation. It also has
 * simple min and max scans, root mean square, and conversion of a mean range to a standard
 * deviation through a table of d factors keyed by replicate count. Every member is static, and the
 * only state is the FactorD table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolmeRenCalculatorVersion1 {
  /// <summary>
  /// Contains most of mathematic functions used
  /// </summary>
  public static class TorbenexMath {
    /// <summary>
    /// Rounds value to string and sets proper amounts of decimals
    /// </summary>
    /// <param name="value">value to round</param>
    /// <param name="decimalPlaces">Amount of decimal places</param>
    /// <returns>Correctly rounded value represented in string</returns>
    public static string RoundToString(double value, int decimalPlaces) {
      // Midpoints round away from zero, so 0.125 with 2 places gives "0.13"; the F format then
      // pads to exactly that many decimals.
      return Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero).ToString("F" + decimalPlaces.ToString());
    }

    public static string RoundToStringUp(double value, int decimalPlaces) {
      double power = Math.Pow(10, decimalPlaces);
      // Ceiling rounds toward positive infinity: 1.231 with 2 places becomes 124 / 100, "1.24",
      // while -1.239 becomes "-1.23".
      value = Math.Ceiling(value * power) / power;
      return value.ToString("F" + decimalPlaces.ToString());
    }

    public static string RoundToStringIfOverDecimalPlaces(double value, int decimalPlaces) {
      // Values that already fit keep their default ToString form without padding, so 1.5 with 2
      // places stays "1.5", while 1.23456 becomes "1.23".
      if(Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero) == value)
        return value.ToString();
      return RoundToString(value, decimalPlaces);
    }

    //Kahan summation algorithm: http://en.wikipedia.org/wiki/Kahan_summation_algorithm
    private static double KahanSum(double[] inputArray) {
      double sum = 0;
      double c = 0;
      double t, y;
      for(int i = 0; i < inputArray.Length; i++)
      {
        // c carries the low-order bits lost when y was added to sum, and subtracting it from the
        // next term puts them back; the other Kahan helpers below use the same step.
        y = inputArray[i] - c;
        t = sum + y;
        c = (t - sum) - y;
        sum = t;
      }
      return sum;
    }
    private static double KahanSquareSum(double[] inputArray) {
      double sum = 0;
      double c = 0;
      double t, y;
      for(int i = 0; i < inputArray.Length; i++)
      {
        y = inputArray[i] * inputArray[i] - c;
        t = sum + y;
        c = (t - sum) - y;
        sum = t;
      }
      return sum;
    }
    private static double KahanSquareSumDifference(double[] inputArray,double staticValue) {
      double sum = 0;
      double c = 0;
      double t, y,diff;
      for(int i = 0; i < inputArray.Length; i++) {
        diff = inputArray[i] - staticValue;
        y = diff * diff - c;
        t = sum + y;
        c = (t - sum) - y;
        sum = t;
      }
      return sum;
    }
    private static double KahanSumDifference(double[] inputArray, double staticValue) {
      double sum = 0;
      double c = 0;
      double t, y;
      for(int i = 0; i < inputArray.Length; i++) {
        // Deviations from the exact mean sum to zero, so the residue left here measures the
        // rounding error in avg.
        y = inputArray[i] - staticValue - c;
        t = sum + y;
        c = (t - sum) - y;
        sum = t;
      }
      return sum;
    }
    //Kahan Compensated Version 2: Variance: Sum((X-E[X])^2) / N = ( sum(X*X) - (sum(X)*sum(X)) / N ) / (N - 1)
    private static double CompensatedTwoPassVariance(double[] inputArray) {
      double avg = Avg(inputArray);
      double sqsum = KahanSquareSumDifference(inputArray, avg);
      double sum = KahanSumDifference(inputArray, avg);
      double size = inputArray.Length;
      // Subtracting sum squared over N removes that error from the squared deviations; for {1, 2,
      // 3}, avg 2, sqsum 2 and sum 0 give variance 2 / 2 = 1. A single value gives 0 / 0, NaN.
      double intermediateResult = sqsum - sum * sum / size;
      return intermediateResult / (size - 1);
    }
    //End Kahan summation algorithm

    public static double Max(IEnumerable<double> inputArray) {
      // Starting from double.MinValue means an empty sequence returns double.MinValue instead of
      // throwing; Min below mirrors this with double.MaxValue.
      double max = double.MinValue;
      foreach(double d in inputArray)
        max = Math.Max(max,d);
      return max;
    }
    public static double Min(IEnumerable<double> inputSeq) {
      double min = double.MaxValue;
      foreach(double d in inputSeq)
        min = Math.Min(min,d);
      return min;
    }
    public static double Avg(double[] inputArray) {
      // An empty array yields 0 / 0, which is NaN.
      return Sum(inputArray) / inputArray.Length;
    }
    //Kahan summation algorithm: http://en.wikipedia.org/wiki/Kahan_summation_algorithm
    public static double Sum(double[] inputArray) {
      return KahanSum(inputArray);
    }
    public static double SquareSum(double[] inputArray) {
      return KahanSquareSum(inputArray);
    }
    public static double Variance(double[] inputArray) {
      return CompensatedTwoPassVariance(inputArray);
    }
    //End Kahan summation algorithm
    //http://www.eetimes.com/design/signal-processing-dsp/4016221/The-trouble-with-one-pass-variance
    //var (÷ N-1) 
    //the compensated two-pass variance (with division operation) being the most accurate(!). all of these summations are compensated summation (Kahan).
    public static double StandardDeviation(double[] inputArray) {
      return Math.Sqrt(Variance(inputArray));
    }
    public static double RMSSquared(double[] inputArray) {
      // Mean of the squares; RMS takes its square root, so {3, 4} gives 12.5 and about 3.54.
      return SquareSum(inputArray) / inputArray.Length;
    }

    //http://en.wikipedia.org/wiki/Root_mean_square
    public static double RMS(double[] inputArray) {
      return Math.Sqrt(RMSSquared(inputArray));
    }
    /// <summary>
    /// Keys are replicate counts 2 to 10; SdFromAvgRange divides a mean range by the matching
    /// factor.
    /// </summary>
    public static Dictionary<int, double> FactorD = new Dictionary<int, double>()
    {
        {2,1.128},
        {3,1.693},
        {4,2.059},
        {5,2.326},
        {6,2.534},
        {7,2.704},
        {8,2.847},
        {9,2.970},
        {10,3.078}
    };
    /// <summary>
    /// CounterD is used for EN-12340 Avg= d/fi
    /// </summary>
    public static double SdFromAvgRange(double avgRange, int replicatesAmount) {
      // Counts outside the table throw; a mean range of 15 with 2 replicates gives 15 / 1.128,
      // about 13.30.
      if(!FactorD.ContainsKey(replicatesAmount))
        throw new ApplicationException("Illegal n for d-value. Keep between range: " + FactorD.Keys.Min() + " - " + FactorD.Keys.Max());
      return avgRange / FactorD[replicatesAmount];
    }
  }
}
