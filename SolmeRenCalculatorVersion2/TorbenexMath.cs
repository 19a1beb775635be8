using System;
using System.Collections.Generic;

namespace SolmeRenCalculatorVersion2 {
  /// <summary>
  /// Contains most of mathematic functions used
  /// </summary>
  public static class TorbenexMath {
    //Kahan summation algorithm: http://en.wikipedia.org/wiki/Kahan_summation_algorithm
    private static double KahanSum(double[] inputArray) {
      // Kahan compensated summation: c carries the low-order bits lost when adding a small y to a
      // large sum, and the next element pays them back.
      double sum = 0;
      double c = 0;
      double t, y;
      for(int i = 0; i < inputArray.Length; i++)
      {
        y = inputArray[i] - c;
        t = sum + y;
        // The order of operations here must stay as written; algebraically this is zero, and an
        // optimising rewrite would lose the compensation.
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
        // Summing squared deviations from a fixed centre keeps the terms small, which avoids the
        // cancellation of sum(x*x) minus sum(x)^2.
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
        // Ideally this is zero when staticValue is the exact mean; what remains is rounding error,
        // used as a correction term.
        y = inputArray[i] - staticValue - c;
        t = sum + y;
        c = (t - sum) - y;
        sum = t;
      }
      return sum;
    }
    //Kahan Compensated Version 2: Variance: Sum((X-E[X])^2) / N = ( sum(X*X) - (sum(X)*sum(X)) / N ) / (N - 1)
    private static double CompensatedTwoPassVariance(double[] inputArray) {
      // Two passes: first the mean, then the deviations from it.
      double avg = Avg(inputArray);
      double sqsum = KahanSquareSumDifference(inputArray, avg);
      double sum = KahanSumDifference(inputArray, avg);
      double size = inputArray.Length;
      // Subtracting sum*sum/N removes the error left in the mean; with an exact mean, sum is 0 and
      // this is just sqsum.
      double intermediateResult = sqsum - sum * sum / size;
      // Sample variance (divide by N-1). One element gives 0/0 = NaN; an empty array gives NaN
      // from the mean.
      return intermediateResult / (size - 1);
    }
    //End Kahan summation algorithm

    public static double Max(IEnumerable<double> inputArray) {
      // Starts at double.MinValue, so an empty sequence returns double.MinValue rather than
      // throwing.
      double max = double.MinValue;
      foreach(double d in inputArray)
        max = Math.Max(max,d);
      return max;
    }
    public static double Min(IEnumerable<double> inputSeq) {
      // An empty sequence returns double.MaxValue rather than throwing.
      double min = double.MaxValue;
      foreach(double d in inputSeq)
        min = Math.Min(min,d);
      return min;
    }
    public static double Avg(double[] inputArray) {
      // An empty array gives 0/0, which is NaN.
      return Sum(inputArray) / inputArray.Length;
    }
    //Kahan summation algorithm: http://en.wikipedia.org/wiki/Kahan_summation_algorithm
    public static double Sum(double[] inputArray) {
      return KahanSum(inputArray);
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
  }
}
