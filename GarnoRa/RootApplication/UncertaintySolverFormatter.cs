using System;
using SolmeRenCalculator;
using GarnoRa.Properties;

namespace GarnoRa.RootApplication
{
    /// <summary>
    /// A concentration level as the method page's grid shows it: texts computed from the level
    /// each time they are read, rounded by the settings, with "%" for a relative level and the
    /// level's unit for an absolute one.
    /// </summary>
    public class UncertaintySolverFormatter
    {
        public UncertaintySolverFormatter(UncertaintySolverBase uncertaintySolver)
        {
            UncertaintySolver = uncertaintySolver;
        }

        public UncertaintySolverBase UncertaintySolver { get; private set; }

        public string LimitLow
        {
            get { return FormatConcentration(UncertaintySolver.LimitLow); }
        }

        public string LimitHigh
        {
            get { return FormatConcentration(UncertaintySolver.LimitHigh); }
        }

        public string ReproducibilityType
        {
            get { return MainParametersPage.ReproducibilityTypeToString(UncertaintySolver.ReproducibilityType); }
        }

        public string BiasType
        {
            get { return MainParametersPage.BiasTypeToString(UncertaintySolver.BiasType); }
        }

        public string StdReproducibility
        {
            get { return FormatResult(() => UncertaintySolver.StdReproducibility.RoundToString(Settings.Default.DecimalPlaces)); }
        }

        public string StdBias
        {
            get { return FormatResult(() => UncertaintySolver.StdBias.RoundToString(Settings.Default.DecimalPlaces)); }
        }

        public string ExpandedUncertainty
        {
            get
            {
                return FormatResult(() => Settings.Default.ExpUncAlwaysUp
                    ? TorbenexMath.RoundToStringUp(UncertaintySolver.ExpandedUncertainty, Settings.Default.ExpUncDecimalPlaces)
                    : UncertaintySolver.ExpandedUncertainty.RoundToString(Settings.Default.ExpUncDecimalPlaces));
            }
        }

        private string FormatConcentration(double? value)
        {
            return value.HasValue
                ? TorbenexMath.RoundToStringIfOverDecimalPlaces(value.Value, Settings.Default.ConcMaxDecimalPlaces)
                : "";
        }

        /// <summary>
        /// A level that is not ready has no results to show.
        /// </summary>
        private string FormatResult(Func<string> format)
        {
            if (!UncertaintySolver.IsReady) return "";
            return format() + " " + (UncertaintySolver.IsAbsolute ? UncertaintySolver.Unit : "%");
        }
    }
}
