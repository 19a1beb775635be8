// Stand-in for the chart areas, axes, strip lines, series and data points of
// System.Windows.Forms.DataVisualization.Charting (Mono's copy fails once a ChartArea is added).
// They keep the values they are given; nothing is drawn from them.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        private readonly Axis _axisX = new Axis();
        private readonly Axis _axisY = new Axis();

        public string Name { get; set; }

        public Axis AxisX
        {
            get { return _axisX; }
        }

        public Axis AxisY
        {
            get { return _axisY; }
        }
    }

    public class Axis
    {
        private readonly StripLinesCollection _stripLines = new StripLinesCollection();

        public Axis()
        {
            Minimum = double.NaN;
        }

        public string Name { get; set; }

        public string Title { get; set; }

        public bool IsStartedFromZero { get; set; }

        /// <summary>
        /// NaN when not set.
        /// </summary>
        public double Minimum { get; set; }

        public StripLinesCollection StripLines
        {
            get { return _stripLines; }
        }

        /// <summary>
        /// No axis is drawn, so every pixel position gives 0.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            return 0;
        }
    }

    public class StripLine
    {
        public double Interval { get; set; }

        public double IntervalOffset { get; set; }

        public double StripWidth { get; set; }

        public Color BackColor { get; set; }

        public Color BorderColor { get; set; }

        public int BorderWidth { get; set; }

        public Color ForeColor { get; set; }

        public string Text { get; set; }
    }

    public class Series
    {
        private readonly DataPointCollection _points = new DataPointCollection();

        public string Name { get; set; }

        /// <summary>
        /// The name of the chart area the series belongs to.
        /// </summary>
        public string ChartArea { get; set; }

        public SeriesChartType ChartType { get; set; }

        public Color Color { get; set; }

        public ChartValueType XValueType { get; set; }

        public ChartValueType YValueType { get; set; }

        public DataPointCollection Points
        {
            get { return _points; }
        }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }

        public double[] YValues { get; set; }

        public object Tag { get; set; }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class SeriesCollection : Collection<Series>
    {
    }

    public class DataPointCollection : Collection<DataPoint>
    {
    }

    public class StripLinesCollection : Collection<StripLine>
    {
    }
}
