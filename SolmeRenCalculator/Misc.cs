#region Using directives

using System;
#endregion

namespace SolmeRenCalculator
{
    /// <summary>
    /// Parsing helpers that accept both comma and dot as the decimal separator.
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// Converts Date for CDM file i.e. 08.05.2008 to valid DateTime object
        /// </summary>
        public static DateTime ConvertToDateTime(string strDateInOne)
        {
            try
            {
                // Expects day.month.year order. Example: "08.05.2008" is 8 May 2008.
                string[] arrDate = strDateInOne.Split('.');
                return new DateTime(int.Parse(arrDate[2]), int.Parse(arrDate[1]), int.Parse(arrDate[0]));

            }
            catch
            {
                // Any failure (null input, missing parts, invalid date) yields default(DateTime),
                // i.e. DateTime.MinValue, instead of an exception.
                return new DateTime();
            }


        }

        /// <summary>
        /// Parses double for any system language settings. Method thrwos exception if string is not double
        /// </summary>
        public static double Parse(string s)
        {
            try
            {
                // Commas become dots before invariant parsing, so "1,5" reads as 1.5 regardless of
                // system culture.
                return Double.Parse(s.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Tries to parse string to double an returns result as Nullable type
        /// </summary>
        /// <param name="text">Inout string</param>
        /// <returns>null if text cannot be converted to double</returns>
        public static double? TryParseDouble(string text)
        {
            if (text == null) { return null; }            
            // After the replacement, a comma thousands separator becomes a second dot. For
            // example, "1,000.5" fails and returns null.
            text = text.Replace(',', '.');
            double dbl = 0;
            if (Double.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl))
            {
                return dbl;
            }
            else
            {
                return null;
            }
        }


    }

}
