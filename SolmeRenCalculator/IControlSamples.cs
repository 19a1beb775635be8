/*
 * Read-only statistics of a control-sample set (spread, extremes, mean and counts), plus editable
 * descriptive fields, with change notification so bindings can follow updates.
 */
#region
using System.ComponentModel;
using System;
#endregion

namespace SolmeRenCalculator
{
	public interface IControlSamples
	{
		double? Sd { get; }
		double? AbsSd { get; }
		double? Min { get; }
		double? Max { get; }
		double? Avg { get; }
		int? Count { get; }
		int? ParallellCount { get; }
		DateTime? DateTimeFrom { get; set; }
		DateTime? DateTimeTo { get; set; }
		string Unit { get; set; }
		string AddInfo { get; set; }
		string Matrix { get; set; }

		event PropertyChangedEventHandler PropertyChanged;
	}
}
