/*
 * Defines the abstract source that readers implement to list analyses and fetch replicate or
 * control test series. The base constructor sets a default max count of 1000 and a start year of
 * 1900, which subclasses may overwrite.
 */
using SolmeRenCalculator;
using SybeRen.Odbc;
using System.Data.Odbc;

namespace SybeRen
{
    public abstract class LimsReader
    {
        protected int _iMaxCount;
        protected int _iStartYear;

        public LimsReader()
        {
            _iMaxCount = 1000;
            _iStartYear = 1900;
        }

        /// <summary>
        /// Returns null in case the parameters do not match any existing set of replicate measurements.
        /// </summary>
        public abstract TestSeries[] GetTestSeries(Analysis analysis);
        public abstract Analysis[] GetAnalysis();
        public abstract ITestSeries[] GetControlTestSeries(Analysis analysis);
        public abstract Analysis[] GetControlAnalysis();
    }
}
