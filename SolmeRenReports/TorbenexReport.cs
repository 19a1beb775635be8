/*
 * Abstract base for reports that render themselves as HTML, holding formatting settings and an
 * optional signature that subclasses read through internal properties. The constructor stores the
 * settings and switches the calling thread's UI culture. Helper methods turn nullable numbers and
 * dates into cell text, returning an empty string for null, and build resource paths from
 * ImagePath.
 */
using System;
using SolmeRenCalculator;
using System.Globalization;
using System.Threading;

namespace SolmeRenReports
{
    public abstract class TorbenexReport
    {

        internal int DecimalPlaces { get; private set; }
        internal int ConcDecimalPlaces { get; private set; }
        internal int ExpandedUncertaintyDecimalPlaces { get; private set; }
        internal bool ExpandedUncertaintyAlwaysUp { get; private set; }
        internal string ImagePath { get; private set; }
        internal string CompanyName { get; private set; }
        internal string SignatureName { get; private set; }
        internal string SignaturePlace { get; private set; }

        /// <summary>
        /// Chains to the full constructor, passing decimalPlaces as concDecimalPlaces, so
        /// concentrations use the same number of places, for example 3 for both.
        /// </summary>
        public TorbenexReport(CultureInfo culture, int decimalPlaces, int expandedUncertaintyDecimalPlaces, bool expandedUncertaintyAlwaysUp, string imagePath, string companyName) 
            : this(culture, decimalPlaces, expandedUncertaintyDecimalPlaces, expandedUncertaintyAlwaysUp, decimalPlaces, imagePath, companyName)
        {
        }

        public TorbenexReport(CultureInfo culture, int decimalPlaces, int expandedUncertaintyDecimalPlaces, bool expandedUncertaintyAlwaysUp, int concDecimalPlaces, string imagePath, string companyName)
        {
            SignatureName = null;
            // Changing CurrentUICulture affects the whole calling thread, not just this report,
            // and stays in effect after construction.
            Thread.CurrentThread.CurrentUICulture = culture;
            DecimalPlaces = decimalPlaces;
            ExpandedUncertaintyDecimalPlaces = expandedUncertaintyDecimalPlaces;
            ExpandedUncertaintyAlwaysUp = expandedUncertaintyAlwaysUp;
            ConcDecimalPlaces = concDecimalPlaces;
            ImagePath = imagePath;
            CompanyName = companyName;
        }

        /// <summary>
        /// Returns report as an html-encoded string
        /// </summary>
        /// <returns></returns>
        public abstract string RenderHtml();

        /// <summary>
        /// Adds signature to report
        /// </summary>
        /// <param name="name">owner</param>
        /// <param name="place">location</param>
        public void AddSignature(string name, string place)
        {
            // Values are stored as given without checks and replace any earlier signature.
            SignatureName = name;
            SignaturePlace = place;
        }

        public void RemoveSignature()
        {
            SignatureName = null;
            SignaturePlace = null;
        }

        internal string ConcToString(double? dblNullable)
        {
            if (!dblNullable.HasValue)
                return "";
            // Null gives an empty cell; otherwise TorbenexMath decides the rounding with
            // ConcDecimalPlaces.
            return TorbenexMath.RoundToStringIfOverDecimalPlaces(dblNullable.Value, ConcDecimalPlaces);
        }

        internal string ToString(double? dblNullable)
        {
            if (!dblNullable.HasValue)
                return "";

            // Unlike ConcToString, this always uses TorbenexMath.RoundToString with DecimalPlaces.
            return TorbenexMath.RoundToString(dblNullable.Value, DecimalPlaces);
        }

        internal string ToString(double dbl)
        {
            return TorbenexMath.RoundToString(dbl, DecimalPlaces);
        }

        internal string ToString(DateTime dt)
        {
            // The "d" pattern takes its short date format from the thread's CurrentCulture, which
            // the constructor does not change.
            return dt.ToString("d");
        }

        internal string ToString(DateTime? dt)
        {
            return dt != null ? ToString(dt.Value) : "";
        }

        internal string PathToResourceFile(string filename)
        {
            // Plain concatenation adds no separator, so ImagePath needs a trailing slash: "img/"
            // plus "logo.png" gives "img/logo.png".
            return this.ImagePath + filename;
        }
    }
}
