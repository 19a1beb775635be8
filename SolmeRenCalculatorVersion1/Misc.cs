using System;
using System.Globalization;

namespace SolmeRenCalculatorVersion1
{
    /// <summary>
    /// Little helper for Parsing stuff
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// Expects day.month.year, so "31.12.2010" gives 31 December 2010; any failure returns
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime ConvertToDateTime(string strDateInOne)
        {
            try
            {
                string[] dParts = strDateInOne.Split('.');
                return new DateTime(
                    Int32.Parse(dParts[2]),
                    Int32.Parse(dParts[1]),
                    Int32.Parse(dParts[0]));
            }
            catch
            {
                return new DateTime();
            }
        }

        /// <summary>
        /// Accepts a comma or a point as decimal separator and parses with the invariant culture;
        /// "1,5" gives 1.5.
        /// </summary>
        public static double Parse(string s)
        {
            try
            {
                return Double.Parse(s.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            catch
            {
                // Theres no need to display messages here, the methods that use Parse should catch potential errors.
                throw;
            }
        }
    }
}
