#region

using System;
using System.Linq;
using System.Collections.Generic;

#endregion

namespace SolmeRenCalculator
{
    /// <summary>
    /// Numeric helpers. Sums use Kahan compensation so that validation results are reproduced.
    /// </summary>
    public static class TorbenexMath
    {

        /// <summary>
        /// This dictionary maps replicate count to d-factor values (i.e. replicate count -> d-factor value).
        /// d-factors would be read usually from a table. D-factors are needed mainly for uncertainty calculation. 
        /// In TorbenexCalculator, d-factors are needed only up to 10  replicates.
        /// </summary>
        public static Dictionary<int, double> FactorD = 
            new Dictionary<int, double>() {
            {1, 1.000},
            {2, 1.128},
            {3, 1.693},
            {4, 2.059},
            {5, 2.326},
            {6, 2.534},
            {7, 2.704},
            {8, 2.847},
            {9, 2.970},
            {10, 3.078}};

        #region Rounding


        /// <summary>
        /// Tests (replicate) value are originally in double format, but when doing and printing calculation
        /// results values will be formatted to string, so program rounds and converts deciamal numbers
        /// to string
        /// </summary>
        /// <param name="value">Initial double value which is rounded and converted to string</param>
        /// <param name="decimalPlaces">How many decimal places are rounded and displayed</param>
        /// <returns>String value of rounded decimal number</returns>
        public static string RoundToString(this double value, int decimalPlaces)
        {
            // Midpoints round away from zero. Example: 2.345 to 2 places gives "2.35", where the
            // default banker's rounding would give "2.34".
            return Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero).ToString("F" + decimalPlaces);

        }


        /// <summary>
        /// Because SANTE requires on one instance that a number must in some cases be rounded up, we also need
        /// a method to round up.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalPlaces"></param>
        /// <returns></returns>
        public static string RoundToStringUp(double value, int decimalPlaces)
        {
            // Always rounds toward positive infinity. Example: 1.231 to 2 places gives "1.24", and
            // -1.239 gives "-1.23".
            double pow = Math.Pow(10, decimalPlaces);
            value = Math.Ceiling(value * pow) / pow;
            return value.ToString("F" + decimalPlaces);
        }

        /// <summary>
        /// Unlike RoundToString where zero values are displayed as zeros with decimal places
        /// (0.0 is displayed instead of 0), RoundToStringIfOverDecimalPlaces will show zero
        /// as '0'. But '0.1234' (when number of decimal places is set to three) will be shown as
        /// '0.123'.    
        /// </summary>
        /// <param name="value">Initial double value which is rounded and converted to string</param>
        /// <param name="decimalPlaces">How many decimal places are rounded and displayed</param>
        /// <returns>String value of rounded decimal number</returns>
        public static string RoundToStringIfOverDecimalPlaces(double value, int decimalPlaces)
        {
            // Values already within the precision use default formatting. Example: 0 gives "0" and
            // 0.1234 to 3 places gives "0.123".
            return Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero) == value ? value.ToString() : Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero).ToString("F" + decimalPlaces);
        }
        #endregion

        #region Summation

        /// <summary>
        /// Summation: Kahan Summation with Compensation
        /// </summary>
        /// <param name="inputArray">Sum of rounded array elements</param>
        /// <returns></returns>
        private static double KahanSum(double[] inputArray)
        {
            var summa = 0.0;
            var korjaus = 0.0;

            foreach (var luku in inputArray)
            {
                // Subtracts the low-order error lost in the previous addition before adding.
                var korjattuLuku = luku - korjaus;
                var uusiSumma = summa + korjattuLuku;
                // Recovers the part of korjattuLuku that did not fit into uusiSumma. It must be
                // computed before summa is overwritten.
                korjaus = uusiSumma - summa - korjattuLuku;
                summa = uusiSumma;
            }

            return summa;

        }

        /// <summary>
        /// Squared Summation: Kahan Summation with Compensation
        /// </summary>
        /// <param name="inputArray">Sum of squared rounded array elements</param>
        /// <returns></returns>
        private static double KahanSquareSum(double[] inputArray)
        {
            
                var summa = 0.0;
                var korjaus = 0.0;

                foreach (var luku in inputArray)
                {
                    // Same compensation, applied to each square.
                    var korjattuLuku = (luku * luku) - korjaus;
                    var uusiSumma = summa + korjattuLuku;
                    korjaus = uusiSumma - summa - korjattuLuku;
                    summa = uusiSumma;
                }

                return summa;
            
        }


        /// <summary>
        /// Squared Sum Difference: Squared sum of (number - static value). This must also be done by using
        /// KAHAN Summation with Compensation!
        /// </summary>
        /// <param name="inputArray"> Sum of squared difference of each element and a static value</param>
        /// <param name="staticValue"></param>
        /// <returns></returns>
        private static double KahanSquareSumDifference(double[] inputArray, double staticValue)
        {
   
                var summa = 0.0;
                var korjaus = 0.0;

                foreach (var luku in inputArray)
                {

                    // Deviation from staticValue is squared before compensation.
                    var korjattuLuku = ((luku - staticValue) * (luku - staticValue)) - korjaus;
                    var uusiSumma = summa + korjattuLuku;
                    korjaus = uusiSumma - summa - korjattuLuku;
                    summa = uusiSumma;
                }

                return summa;

          
        }

        /// <summary>
        /// Sum Difference: sum of (number minus static value). Must be done by using KAHAN Summation
        /// with Compensation
        /// </summary>
        /// <param name="inputArray"></param>
        /// <param name="staticValue"></param>
        /// <returns></returns>
        private static double KahanSumDifference(double[] inputArray, double staticValue)
        {
            var summa = 0.0;
            var korjaus = 0.0;


            foreach (var luku in inputArray)
            {
                // Ideally this sum is 0 when staticValue is the mean. Its remainder corrects
                // rounding in the squared sum.
                var korjattuLuku = luku - staticValue - korjaus;
                var uusiSumma = summa + korjattuLuku;
                korjaus = uusiSumma - summa - korjattuLuku;
                summa = uusiSumma;
            }

            return summa;


        }

        /// <summary>
        /// *It is very important that calculations are done by using Kahan Summation with Compensation!
        /// Otherwise the validation is not satisfactory*
        /// 
        /// Variance is calculated by using the Correction of Two-Pass Variance method. This means 
        /// the calculation of Sum is compensated with Kahan Summation with Compensation.
        /// 
        /// Variance is given by the formula:
        /// (Squared sum of numbers - (Sum of (number - the average of numbers))^2 / Count of numbers ) / (Count of numbers - 1)
        /// where also the calculation of Sum of (number - the average of numbers) is compensated.
        /// </summary>
        /// <param name="inputArray"></param>
        /// <returns></returns>
        private static double CompensatedTwoPassVariance(double[] inputArray)
        {
            // Pass one finds the mean. Pass two sums the deviations.
            var keskiarvo = TorbenexMath.Avg(inputArray);
            var neliolukujenSumma = KahanSquareSumDifference(inputArray, keskiarvo);
            var luvunHajonnanSumma = KahanSumDifference(inputArray, keskiarvo);
            var n = inputArray.Length;
            // Subtracting (sum of deviations)^2 / n removes the error left by an inexact mean.
            // Example: values 1, 2, 3 have mean 2, squared deviations 2, and sum 0, so the
            // variance is 2 / 2 = 1.
            var numerator = neliolukujenSumma - luvunHajonnanSumma * luvunHajonnanSumma / n;
            // n = 1 gives 0 / 0, i.e. NaN. An empty array also gives NaN.
            var hajonta = numerator / (n - 1);
            return hajonta;
        }

        #endregion


        /// <summary>
        /// Calculates the maximum value of input collection.
        /// </summary>
        /// <param name="inputArray"> Collection of double elements </param>
        /// <returns> Maximum element value </returns>
        public static double Max(IEnumerable<double> inputArray)
        {
            // An empty input returns Double.MinValue.
            double max = Double.MinValue;
            foreach (var d in inputArray)
            {
                max = Math.Max(max, d);
            }
            return max;
        }

        /// <summary>
        /// Calculates the minimum value of input collection.
        /// </summary>
        /// <param name="inputSeq"> Collection of double elements </param>
        /// <returns> Minimum element value </returns>
        public static double Min(IEnumerable<double> inputSeq)
        {
            // An empty input returns Double.MaxValue.
            double min = Double.MaxValue;
            foreach (var d in inputSeq)
            {
                min = Math.Min(min, d);
            }
            return min;
        }

        /// <summary>
        /// Calculates the average of the array.
        /// </summary>
        /// <param name="inputArray"></param>
        /// <returns></returns>
        public static double Avg(double[] inputArray)
        {
            // An empty array gives 0 / 0, i.e. NaN.
            return TorbenexMath.Sum(inputArray) / inputArray.Length;
        }

        /// <summary>
        /// Calculates the sum of each element of array. This method will automatically use Kahan
        /// Summation with Compensation to decrease effects of floating point arithmetics to the
        /// calculation error.
        /// </summary>
        /// <param name="inputArray">Array of doubles</param>
        /// <returns></returns>
        public static double Sum(double[] inputArray)
        {
            return KahanSum(inputArray);
        }

        /// <summary>
        /// The square sum = sum x^2 of the elements of the array.
        /// This is an adaptation of the Compensated Kahan Sum
        /// </summary>
        /// <param name="inputArray"></param>
        /// <returns></returns>
        public static double SquareSum(double[] inputArray)
        {
            return KahanSquareSum(inputArray);
        }


        /// <summary>
        /// Calculates the variance of the array by using Compensated Two-Pass Variance method.
        /// This means that the calculation of the sum of values is compensated by Kahan Summation with Compensation.
        /// 
        /// Variance is given by the formula:
        /// (Squared sum of numbers - (Sum of (number - the average of numbers))^2 / Count of numbers ) / (Count of numbers - 1)
        /// This is important:
        /// WE MUST use the compensated calculations to obtain successful validation results.
        /// A simple sum of rounded results is not sufficient.
        /// </summary>
        /// <param name="inputArray"></param>
        /// <returns></returns>
        public static double Variance(double[] inputArray)
        {
            return CompensatedTwoPassVariance(inputArray);
        }

        /// <summary>
        /// Calculates the Standard Deviation of the array by using of compensated method!
        /// 
        /// Standard Deviation is given by the formula:
        /// SQRT( (Squared sum of numbers - (Sum of (number - the average of numbers))^2 / Count of numbers ) / (Count of numbers - 1) )
        /// This is important:
        /// WE MUST use the compensated calculations to obtain successful validation results.
        /// A simple sum of rounded results is not sufficient.
        /// </summary>
        /// <param name="inputArray"></param>
        /// <returns></returns>
        public static double StandardDeviation(double[] inputArray)
        {
            return Math.Sqrt(TorbenexMath.Variance(inputArray));
        }

        /// <summary>
        /// Calculates the mean squared (sum of squares of each value / count) by using sum with compensation. This method
        /// is required when calculating RMS (Root Mean Squared)
        /// </summary>
        /// <param name="inputArray">Collection of values</param>
        /// <returns></returns>
        public static double RMSSquared(double[] inputArray)
        {
            // Example: 3 and 4 give (9 + 16) / 2 = 12.5.
            return SquareSum(inputArray) / inputArray.Length;
        }

        /// <summary>
        /// Calculates RMS
        /// </summary>
        /// <param name="inputArray">Collection of values</param>
        /// <returns></returns>
        public static double RMS(double[] inputArray)
        {
            // Example: RMS of 3 and 4 is sqrt(12.5), about 3.536.
            return Math.Sqrt(TorbenexMath.RMSSquared(inputArray));
        }

        /// <summary>
        /// Solves the d-factor from the average range and the replication count by using the d-factor table.
        /// In this version, only table which has d-factor values for 1-10 replicates is used.
        /// </summary>
        /// <param name="avgRange">The average range of replicates</param>
        /// <param name="replicateCount">The number of replicates of the average range which d-factor value will be solved from</param>
        /// <returns></returns>
        public static double SdFromAvgRange(double avgRange, int replicateCount)
        {
            // Example: an average range of 2.256 over 2 replicates gives 2.256 / 1.128 = 2. Counts
            // outside the table keys (1 to 10) throw.
            if (FactorD.ContainsKey(replicateCount))
                return avgRange / FactorD[replicateCount];
            else
                throw new ApplicationException("Illegal n for d-value. Keep between range: " + FactorD.Keys.Min() + " - " + FactorD.Keys.Max());
        }

        
    }
}
