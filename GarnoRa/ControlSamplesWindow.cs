/*
 * Shows a worksheet of control-sample rows, summarises them and charts each row against its
 * average and sigma bands. The constructor runs Init, which builds the designer controls and hooks
 * two base-form events. Every ContentsChanged asks the shared SampleCalculator for valid rows and
 * fills the three output fields, then calls DrawChart, which also runs when the display-type
 * drop-down changes. Clicking the chart maps a point, or the x position, back to a row and focuses
 * it. OK hands the worksheet contents to SampleSeriesCreated subscribers and closes the window.
 */
using System;
using System.Drawing;
using SolmeRenCalculator;
using System.Windows.Forms.DataVisualization.Charting;
using GarnoRa.Resources;

namespace GarnoRa
{
    public partial class ControlSamplesWindow : WorksheetForm
    {
        /// <summary>
        /// Picks the absolute standard deviation (AbsSd) instead of Sd for outSd. When set, the
        /// constructor also gives both output fields the solver's unit.
        /// </summary>
        bool _useAbsoluteValues;
        /// <summary>
        /// This is the same calculator passed to the base constructor; the handlers here only read
        /// its results.
        /// </summary>
        SampleCalculator _sampleCalculator;
        public delegate void CreatedControlSampleSeries(TestSeriesReplicateDictionary testSeriesDictionary);

        /// <summary>
        /// Raised from the OK handler with the worksheet's current contents; the window closes
        /// whether or not anyone is subscribed.
        /// </summary>
        public event ControlSamplesWindow.CreatedControlSampleSeries SampleSeriesCreated;


        public ControlSamplesWindow()
        {
        }

        public ControlSamplesWindow(UncertaintySolverBase uncertaintySolver, SampleCalculator sampleCalculator, Boolean useAbsoluteValues)
            : base(uncertaintySolver, sampleCalculator)
        {
            // Init must run before the unit setters below, because they write to output fields
            // that InitializeComponent creates.
            Init();
            _sampleCalculator = sampleCalculator;
            _useAbsoluteValues = useAbsoluteValues;
            if (useAbsoluteValues)
            {
                // Replaces the designer's "%" on outSd, so both outputs show the solver's unit in
                // absolute mode.
                SdUnit = uncertaintySolver.Unit;
                AvgUnit = uncertaintySolver.Unit;
            }

        }

        private void Init()
        {
            this.InitializeComponent();
            this.ReplicateMode = false;
            // These two assignments override the true values the designer sets for both modes.
            this.CrmMode = false;

            // Setting the selection can raise drpXType_SelectedIndexChanged; that handler only
            // draws when Valid is true.
            this.drpXType.SelectedItem = "X";
            ContentsChanged += new EventHandler(ControlSamplesWindow_ContentsChanged);
            OkClicked += new EventHandler(ControlSamplesWindow_OkClicked);

        }

        public void Fill(TestSeriesReplicateDictionary tsd)
        {
            // A null dictionary leaves the worksheet as it is.
            if (tsd != null)
            {
                PopulateFromTestSeriesDictionary(tsd);
            }
        }

        void ControlSamplesWindow_OkClicked(object sender, EventArgs e)
        {
            if (SampleSeriesCreated != null)
            {
                SampleSeriesCreated(GetTestSeriesDictionary());
            }
            this.Close();
        }
        void ControlSamplesWindow_ContentsChanged(object sender, EventArgs e)
        {
            try
            {
                // Whether any valid rows exist decides whether results and chart are shown at all.
                int n = _sampleCalculator.ValidRows().Count;
                // With no valid rows the outputs and chart are emptied and the window is invalid.
                if (n > 0)
                {
                    if (_useAbsoluteValues)
                    {
                        outSd.DoubleValue = _sampleCalculator.AbsSd;
                        outConc.DoubleValue = _sampleCalculator.Avg;
                        outN.IntegerValue = n;
                    }
                    else
                    {
                        outSd.DoubleValue = _sampleCalculator.Sd;
                        outConc.DoubleValue = _sampleCalculator.Avg;
                        outN.IntegerValue = n;
                    }


                    DrawChart(_sampleCalculator);
                    // Valid becomes true only here, and drpXType_SelectedIndexChanged relies on it
                    // before redrawing.
                    this.Valid = true;
                    // An empty string removes any error icon left by an earlier failed
                    // calculation.
                    errorProvider2.SetError(outN, "");
                }
                else
                {
                    outSd.DoubleValue = outConc.DoubleValue = null;
                    outN.IntegerValue = null;
                    foreach (Series s in chrtX.Series) s.Points.Clear();
                    chrtX.ChartAreas[0].AxisY.StripLines.Clear();
                    this.Valid = false;
                }
            }
            catch (Exception exc)
            {
                // Any exception from the calculator or the chart is shown as an error on outN, and
                // the window is marked invalid instead of the error propagating.
                errorProvider2.SetError(outN, MessageResource.ErrorSolvingStandardDeviation + ": " + exc.Message);
                this.Valid = false;
            }

        }
        /// <summary>
        /// The base version returns the list's own Sd; derived windows can override it.
        /// </summary>
        protected virtual double? GetSd(TestSeriesList tsl)
        {
            return tsl.Sd;
        }



        /// <summary>
        /// Write-only properties that set the unit text of the output fields.
        /// </summary>
        protected string SdUnit { set { outSd.Unit = value; } }
        protected string AvgUnit { set { outConc.Unit = value; } }

        private void DrawChart(SampleCalculator calc)
        {

            chrtX.ChartAreas[0].AxisX.Title = Resource.RowNumber;
            // The chart is in percent mode only when the trimmed selected item is exactly "x%";
            // any other item gives the absolute view.
            chrtX.ChartAreas[0].AxisY.Title = (drpXType.SelectedItem.ToString().Trim() == "x%" ? "%" : Resource.ConcentrationOrValue);
            chrtX.Series[0].Points.Clear();
            chrtX.Series[1].Points.Clear();
            chrtX.Series[2].Points.Clear();
            chrtX.Series[3].Points.Clear();

            // Series 1 holds normal rows, series 2 outliers and series 3 rows that are not valid.
            // Series 0, the designer's line series, is cleared but never refilled here.
            chrtX.Series[1].Color = Color.Green;
            chrtX.Series[2].Color = Color.FromArgb(255, 200, 200, 0);
            chrtX.Series[3].Color = Color.Red;

            // j is the 1-based position in ValidRows. It is used both as the x value and as the
            // point's Tag, which the click handlers read back.
            int j = 1;
            double avg = calc.Avg;
            if (drpXType.SelectedItem.ToString().Trim() == "x%")
            {
                double relSd = calc.Sd;
                foreach (TestSeriesReplicateDictionaryRow r in calc.ValidRows())
                {
                    if (!r.IsValid)
                    {
                        // Invalid rows are drawn at the average, which is 0 % in percent mode, not
                        // at their own value.
                        DataPoint p = new DataPoint(j, 0);
                        p.Tag = j;
                        chrtX.Series[3].Points.Add(p);

                    }
                    else
                    {
                        // Relative deviation from the average in percent: a row average of 10.5
                        // with an overall average of 10 gives 100·10.5/10 − 100 = 5.
                        DataPoint p = new DataPoint(j, 100.0 * r.Avg / avg - 100.0);
                        p.Tag = j;

                        if (_sampleCalculator.IsRowOutlier(r))
                        {
                            chrtX.Series[2].Points.Add(p);
                        }
                        else
                        {
                            chrtX.Series[1].Points.Add(p);
                        }
                    }
                    j++;
                }
                chrtX.ChartAreas[0].AxisY.StripLines.Clear();
                chrtX.ChartAreas[0].AxisY.Name = Resource.ConcentrationDividedByAverage + " (%)";
                chrtX.ChartAreas[0].AxisX.Name = Resource.Sample;
                AddStripLine(0, Resource.Average, Color.DarkOliveGreen);
                // calc.Sd is used directly as the percentage band width, so bands sit at 0, ±Sd,
                // ±2·Sd and ±3·Sd.
                AddStripLine(relSd, Resource.OneSigma, Color.Blue);
                AddStripLine(-relSd, Resource.OneSigma, Color.Blue);
                AddStripLine(2 * relSd, Resource.TwoSigma, Color.Orange);
                AddStripLine(-2 * relSd, Resource.TwoSigma, Color.Orange);
                AddStripLine(3 * relSd, Resource.ThreeSigma, Color.Violet);
                AddStripLine(-3 * relSd, Resource.ThreeSigma, Color.Violet);
            }
            else
            {
                // This reads the field rather than the calc parameter; the only callers pass that
                // same field.
                double sd = _sampleCalculator.AbsSd;
                foreach (TestSeriesReplicateDictionaryRow r in calc.ValidRows())
                {
                    if (!r.IsValid)
                    {
                        DataPoint p = new DataPoint(j, avg);
                        p.Tag = j;
                        chrtX.Series[3].Points.Add(p);

                    }
                    else
                    {
                        DataPoint p = new DataPoint(j, r.Avg);
                        p.Tag = j;
                        if (_sampleCalculator.IsRowOutlier(r))
                        {
                            chrtX.Series[2].Points.Add(p);
                        }
                        else
                        {
                            chrtX.Series[1].Points.Add(p);
                        }
                    }
                    j++;
                }

                chrtX.ChartAreas[0].AxisY.StripLines.Clear();
                chrtX.ChartAreas[0].AxisY.Name = Resource.Concentration;
                chrtX.ChartAreas[0].AxisX.Name = Resource.Sample;

                // Bands in absolute units around the average: with avg 10 and sd 0.2, lines sit at
                // 10, 10.2/9.8, 10.4/9.6 and 10.6/9.4.
                AddStripLine(avg, Resource.Average, Color.DarkOliveGreen);
                AddStripLine(avg + sd, Resource.OneSigma, Color.Blue);
                AddStripLine(avg - sd, Resource.OneSigma, Color.Blue);
                AddStripLine(avg + 2 * sd, Resource.TwoSigma, Color.Orange);
                AddStripLine(avg - 2 * sd, Resource.TwoSigma, Color.Orange);
                AddStripLine(avg + 3 * sd, Resource.ThreeSigma, Color.Violet);
                AddStripLine(avg - 3 * sd, Resource.ThreeSigma, Color.Violet);
            }
        }

        /// <summary>
        /// Draws one horizontal labelled line at y on the Y axis. Interval 0 draws it once at
        /// IntervalOffset instead of repeating it. StripWidth 0 with BorderWidth 2 draws a 2-pixel
        /// line instead of a filled band.
        /// </summary>
        private void AddStripLine(double y, string text, Color color)
        {
            System.Windows.Forms.DataVisualization.Charting.StripLine s = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            s.Interval = 0;
            s.IntervalOffset = y;
            s.BackColor = color;
            s.StripWidth = 0;
            s.BorderColor = color;
            s.BorderWidth = 2;
            s.Text = text;
            s.ForeColor = color;
            chrtX.ChartAreas[0].AxisY.StripLines.Add(s);
        }

        private void drpXType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Valid)
            {
                DrawChart(_sampleCalculator);
            }
        }

        private void chrtX_Click(object sender, EventArgs e)
        {

            // The cast assumes the chart's Click carries MouseEventArgs, which is how WinForms
            // raises Click for mouse clicks.
            System.Windows.Forms.MouseEventArgs evt = (System.Windows.Forms.MouseEventArgs)e;
            if (evt.Button == System.Windows.Forms.MouseButtons.Left)
            {
                HitTestResult res = chrtX.HitTest(evt.X, evt.Y);
                if (res.ChartElementType == ChartElementType.DataPoint)
                {
                    FocusDataPoint((DataPoint)res.Object);

                }
                else if (res.SubObject is DataPoint)
                {
                    FocusDataPoint((DataPoint)res.SubObject);
                }

                else
                {
                    // Away from any point, the x pixel becomes an axis value and is truncated. A
                    // click at x value 3.4 gives 3, so index 2 is focused.
                    double value = chrtX.ChartAreas[0].AxisX.PixelPositionToValue(evt.X);
                    FocusRow((int)value - 1);
                }
            }
        }
        private void FocusDataPoint(DataPoint d)
        {
            // Only points carrying an int Tag, as set in DrawChart, are mapped; the 1-based Tag
            // becomes the 0-based index given to FocusRow.
            if (d != null && d.Tag is int)
            {
                FocusRow((int)d.Tag - 1);
            }

        }
    }
}
