// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting. Mono's copy of
// that library throws NotImplementedException once a ChartArea is added, so the control-sample and
// routine-sample worksheet windows could never open. This Chart keeps the areas, series and points
// it is given and draws nothing; it has only the members those windows use.
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A plain control holding chart areas and series; nothing is drawn.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private readonly ChartAreaCollection _chartAreas = new ChartAreaCollection();
        private readonly SeriesCollection _series = new SeriesCollection();

        public ChartAreaCollection ChartAreas
        {
            get { return _chartAreas; }
        }

        public SeriesCollection Series
        {
            get { return _series; }
        }

        public Color BorderlineColor { get; set; }

        public ChartDashStyle BorderlineDashStyle { get; set; }

        /// <summary>
        /// Nothing is drawn, so no chart element lies under any point.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            return new HitTestResult();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// What HitTest found; in this stand-in always nothing.
    /// </summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }

        public object Object { get; set; }

        public object SubObject { get; set; }
    }

    public enum ChartElementType
    {
        Nothing,
        DataPoint
    }

    public enum ChartDashStyle
    {
        NotSet,
        Solid
    }

    public enum SeriesChartType
    {
        Point,
        Line
    }

    public enum ChartValueType
    {
        Auto,
        Double
    }
}
