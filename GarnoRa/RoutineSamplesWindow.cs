/*
 * Shows statistics for replicate routine samples: on every contents change it gets a sample
 * calculator from the base worksheet and fills four outputs (row count, average range, deviation
 * from range, pooled deviation). It then redraws a scatter chart of per-row values against row
 * averages. The constructor fixes absolute or relative mode once, choosing units, titles and
 * tooltip images, and the contents handler reads the same flag to pick calculator properties. The
 * dropdown picks which per-row value the chart plots. Clicking a chart point focuses its row
 * through FocusRow, and OK raises SampleSeriesCreated with the base's test series dictionary
 * before closing.
 */
using SolmeRenCalculator;
using System;
using System.Collections.Generic;
using GarnoRa.Resources;
using GarnoRa.Components;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GarnoRa
{
    public partial class RoutineSamplesWindow : WorksheetForm
    {
        /// <summary>
        /// Raised only from the OK handler, before Close, and only when a handler is attached.
        /// </summary>
        public event CreatedSampleSeries SampleSeriesCreated;
        public delegate void CreatedSampleSeries(TestSeriesReplicateDictionary testSeriesDictionary);

        /// <summary>
        /// Set only in the constructor; true selects the calculator's Abs* properties for the
        /// outputs, false the relative ones.
        /// </summary>
        bool _useAbsoluteValues;

        /// <summary>
        /// Leaves every designer control unset because InitializeComponent is not called; only the
        /// other constructor builds a working window.
        /// </summary>
        public RoutineSamplesWindow()
        {
        }

        public RoutineSamplesWindow(UncertaintySolverBase uncertaintySolver,
            SampleCalculator sampleCalculator, bool useAbsoluteValues):base(uncertaintySolver, sampleCalculator)
        {
            // Must run before the lines below touch any control; it sets CrmMode to true, which
            // the next lines override.
            InitializeComponent();

            ReplicateMode = true;
            CrmMode = false;
            _useAbsoluteValues = useAbsoluteValues;

            // If this text matches none of the resource strings loaded into the list, the index
            // stays -1 and DrawChart draws nothing until the user picks an entry.
            drpRType.SelectedItem = "sr %";

            // All recalculation goes through ContentsChanged; OkClicked is the only path that
            // hands data out.
            ContentsChanged += RoutineSamplesWindow_ContentsChanged;
            OkClicked += RoutineSamplesWindow_OkClicked;

            // Absolute mode shows range and deviation in the solver's unit and retitles the
            // deviation and pooled outputs; relative mode keeps the designer's percent units and
            // titles and swaps only tooltip text and images.
            if (_useAbsoluteValues)
            {
                AvgRangeUnit = "R, " + uncertaintySolver.Unit;
                AvgRangeToolTip = Resource.AvgRangeToolTip;
                // Loaded by path with Image.FromFile rather than LoadImage, so a missing file
                // throws here and aborts construction.
                AvgRangeToolTipImage = Image.FromFile(Components.Misc.GetImagePath() + "eqn47.png");

                SdFromAvgRangeUnit = uncertaintySolver.Unit;
                SdFromAvgRangeToolTip = Resource.StdDeviationFromRangeAbsToolTip;
                SdFromAvgRangeToolTipImage = Components.Misc.LoadImage("s_abs.png");
                SdFromAvgRangeTitle = Resource.SdFromAverageRangeAbsTitle;

                RToolTipText = MessageResource.BySelectingRAbsolute;
                RToolTipVisible = true;

                outSpooled.Title = "sr (pooled)";
                tooltipImage5.Image = Components.Misc.LoadImage("sr_pooled.png");
            }
            else
            {
                SdFromAvgRangeToolTip = Resource.StdDeviationFromRangeToolTip;
                tooltipImage5.Image = Components.Misc.LoadImage("srpros_pooled.png");
                SdFromAvgRangeToolTipImage = Components.Misc.LoadImage("s_pros.png");
            }
        }

        /// <summary>
        /// Builds the dictionary only when someone subscribes, then closes the window either way.
        /// </summary>
        void RoutineSamplesWindow_OkClicked(object sender, EventArgs e)
        {
            if (SampleSeriesCreated != null)
            {
                SampleSeriesCreated(GetTestSeriesDictionary());
            }

            Close();
        }

        /// <summary>
        /// Redraws only after a successful recalculation; otherwise the chart keeps whatever was
        /// last drawn.
        /// </summary>
        private void drpRType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Valid)
            {
                SampleCalculator sampleCalculator = GetSampleCalculator();
                DrawChart(sampleCalculator);
            }
        }

        /// <summary>
        /// Takes the button and position from MouseEventArgs; only left clicks are hit-tested.
        /// </summary>
        private void chrtR_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseEvent = (MouseEventArgs)e;

            if (mouseEvent.Button == MouseButtons.Left)
            {
                HitTestResult result = chrtR.HitTest(mouseEvent.X, mouseEvent.Y);
                
                // A click on a marker returns the point as Object; for other element types the
                // point may come back as SubObject, hence the fallback.
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    FocusDataPoint((DataPoint)result.Object);
                }
                else
                {
                    if (result.SubObject is DataPoint)
                    {
                        FocusDataPoint((DataPoint)result.SubObject);
                    }
                }
            }
        }

        /// <summary>
        /// The write-only properties below forward values to designer controls, so this class and
        /// derived classes can relabel outputs and tooltips without touching the control fields.
        /// </summary>
        protected string AvgRangeUnit
        {
            set { outMeanRange.Unit = value; }
        }

        protected string SdFromAvgRangeUnit
        {
            set { outSd.Unit = value; }
        }

        protected string SdFromAvgRangeTitle
        {
            set { outSd.Title = value; }
        }

        protected string AvgRangeToolTip
        {
            set { tooltipImage1.Message = value; }
        }

        protected Image AvgRangeToolTipImage
        {
            set { tooltipImage1.Image = value; }
        }

        protected string SdFromAvgRangeToolTip
        {
            set { tooltipImage2.Message = value; }
        }

        protected Image SdFromAvgRangeToolTipImage
        {
            set { tooltipImage2.Image = value; }
        }

        protected string RToolTipText
        {
            set { tooltipImage3.Message = value; }
        }

        protected bool RToolTipVisible
        {
            set { tooltipImage3.Visible = value; }
        }

        /// <summary>
        /// Changing the index raises SelectedIndexChanged, which redraws when the sheet is valid.
        /// </summary>
        protected int RChartIndex
        {
            set { drpRType.SelectedIndex = value; }
        }

        /// <summary>
        /// Builds a fresh calculator on each change. Any exception marks the sheet invalid and
        /// shows its message on the deviation output, while the outputs and chart keep their
        /// previous values.
        /// </summary>
        private void RoutineSamplesWindow_ContentsChanged(object sender, EventArgs e)
        {
            try
            {
                SampleCalculator sampleCalculator = GetSampleCalculator();
                int rows = sampleCalculator.ValidRows().Count;

                // With no valid rows the outputs and chart are emptied and the sheet is invalid; the
                // error marker keeps its previous value.
                if (rows > 0)
                {
                    // The replicate series count is the number of valid rows, e.g. 12 valid rows
                    // show 12.
                    outReplicateSeries.IntegerValue = rows;

                    if (_useAbsoluteValues)
                    {
                        outMeanRange.DoubleValue = sampleCalculator.AbsAvgRange;
                        outSd.DoubleValue = sampleCalculator.AvgSrFromAbsRange;
                        outSpooled.DoubleValue = sampleCalculator.AbsSdPooled;
                    }
                    else
                    {
                        outMeanRange.DoubleValue = sampleCalculator.AvgRange;
                        outSd.DoubleValue = sampleCalculator.AvgSrFromRange;
                        outSpooled.DoubleValue = sampleCalculator.SdPooled;
                    }
                   
                    Valid = true;
                    // Removes an error left by an earlier failed calculation.
                    errorProvider1.Clear();

                    DrawChart(sampleCalculator);
                }
                else
                {
                    outReplicateSeries.IntegerValue = null;
                    // Chained assignment sets all three outputs to null at once.
                    outMeanRange.DoubleValue = outSd.DoubleValue = outSpooled.DoubleValue = null;
                    Valid = false;
                    // Drawn anyway so the old points are removed; with no points the X minimum
                    // falls back to 0.
                    DrawChart(sampleCalculator);
                }
            }
            catch (Exception ex)
            {
                errorProvider1.SetError(outSd, MessageResource.ErrorSolvingStandardDeviation + ". " + ex.Message);
                Valid = false;
            }
        }

        /// <summary>
        /// Series 0 and 3 are cleared but never filled here; series 1 (green) gets non-outlier rows
        /// and series 2 (yellow) gets outlier rows. The Y axis title copies the selected dropdown
        /// text.
        /// </summary>
        private void DrawChart(SampleCalculator sampleCalculator)
        {
            // Returns before any clearing, so the previous chart stays while nothing is selected.
            if (drpRType.SelectedIndex == -1)
            {
                return;
            }

            chrtR.ChartAreas[0].AxisX.Title = Resource.ConcentrationOrValue;
            chrtR.ChartAreas[0].AxisY.Title = drpRType.SelectedItem.ToString().Trim();

            chrtR.Series[0].Points.Clear();
            chrtR.Series[1].Points.Clear();
            chrtR.Series[2].Points.Clear();
            chrtR.Series[3].Points.Clear();

            chrtR.Series[1].Color = Color.Green;
            chrtR.Series[2].Color = Color.FromArgb(255, 200, 200, 0);
            chrtR.Series[3].Color = Color.Red;

            //Which is which point will be drawn
            ICollection<TestSeriesReplicateDictionaryRow> dataRows = sampleCalculator.ValidRows();
            // The tag is a 1-based count of the valid rows, whether or not a row gets a point;
            // FocusDataPoint subtracts 1 to turn it back into a row index.
            int cont = 1;
            double minX = double.MaxValue;

            // Dropdown index 0 plots range, 1 range as a percentage of the average, 2 the row's Sd
            // and 3 its SdPros. For index 1, Avg 50 and Range 2 give y = 100 * 2 / 50 = 4.
            if (drpRType.SelectedIndex == 1) //sr%
            {
                foreach (TestSeriesReplicateDictionaryRow row in dataRows)
                {
                    DataPoint point = new DataPoint(row.Avg, 100 * row.Range / row.Avg);
                    point.Tag = cont;

                    // Outlier status decides only which series, and so which colour, gets the
                    // point, never whether it is plotted.
                    if (sampleCalculator.IsRowOutlier(row))
                    {
                        chrtR.Series[2].Points.Add(point);
                    }
                    else
                    {
                        chrtR.Series[1].Points.Add(point);
                    }

                    minX = Math.Min(minX, row.Avg);
                    cont++;
                }
            }
            else if (drpRType.SelectedIndex == 0) //sr
            {
                foreach (TestSeriesReplicateDictionaryRow row in dataRows)
                {
                    DataPoint point = new DataPoint(row.Avg, row.Range);
                    point.Tag = cont;

                    if (sampleCalculator.IsRowOutlier(row))
                    {
                        chrtR.Series[2].Points.Add(point);
                    }
                    else
                    {
                        chrtR.Series[1].Points.Add(point);
                    }

                    minX = Math.Min(minX, row.Avg);
                    cont++;
                }
            }
            else if (drpRType.SelectedIndex == 2) //Sr
            {
                foreach (TestSeriesReplicateDictionaryRow row in dataRows)
                {
                    double? srValue = row.Sd;

                    // Rows with no deviation or a NaN one get no point but still advance the tag
                    // count.
                    if (srValue != null && !Double.IsNaN(srValue.Value))
                    {
                        DataPoint point = new DataPoint(row.Avg, srValue.Value);
                        point.Tag = cont;

                        if (sampleCalculator.IsRowOutlier(row))
                        {
                            chrtR.Series[2].Points.Add(point);
                        }
                        else
                        {
                            chrtR.Series[1].Points.Add(point);
                        }

                        minX = Math.Min(minX, row.Avg);
                    }
                    cont++;
                }
            }
            else if (drpRType.SelectedIndex == 3) //Sr%
            {
                foreach (TestSeriesReplicateDictionaryRow row in dataRows)
                {
                    double? srValue = row.SdPros;

                    if (srValue != null && !Double.IsNaN(srValue.Value))
                    {
                        DataPoint point = new DataPoint(row.Avg, srValue.Value);
                        point.Tag = cont;

                        if (sampleCalculator.IsRowOutlier(row))
                        {
                            chrtR.Series[2].Points.Add(point);
                        }
                        else
                        {
                            chrtR.Series[1].Points.Add(point);
                        }

                        minX = Math.Min(minX, row.Avg);
                    }
                    cont++;
                }
            }

            // Y always starts at 0; X starts at the floor of the smallest plotted average, e.g.
            // 12.7 gives 12.
            chrtR.ChartAreas[0].AxisY.Minimum = 0;

            // Still MaxValue only when no point was plotted, as with no valid rows or every
            // deviation missing.
            if (minX == double.MaxValue)
            {
                minX = 0;
            }

            minX = Math.Floor(minX);
            chrtR.ChartAreas[0].AxisX.Minimum = minX;
        }

        /// <summary>
        /// Ignores null points and points whose tag is not an int; otherwise it passes the tag
        /// minus one to FocusRow.
        /// </summary>
        private void FocusDataPoint(DataPoint point)
        {
            if (point != null && point.Tag is int)
            {
                FocusRow((int)point.Tag - 1);
            }
        }
    }
}
