namespace GarnoRa
{
    partial class RoutineSamplesWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutineSamplesWindow));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.outMeanRange = new GarnoRa.OutputField();
            this.tooltipImage2 = new GarnoRa.Components.TooltipImage();
            this.outSd = new GarnoRa.OutputField();
            this.tooltipImage6 = new GarnoRa.Components.TooltipImage();
            this.outReplicateSeries = new GarnoRa.OutputField();
            this.tooltipImage5 = new GarnoRa.Components.TooltipImage();
            this.outSpooled = new GarnoRa.OutputField();
            this.chrtR = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.drpRType = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelSubSubtitle1 = new GarnoRa.LabelSubSubtitle();
            this.tooltipImage3 = new GarnoRa.Components.TooltipImage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrtR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel3.Controls.Add(this.outMeanRange);
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage2);
            this.flowLayoutPanel3.Controls.Add(this.outSd);
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage6);
            this.flowLayoutPanel3.Controls.Add(this.outReplicateSeries);
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage5);
            this.flowLayoutPanel3.Controls.Add(this.outSpooled);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = ((System.Drawing.Image)(resources.GetObject("tooltipImage1.Image")));
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // outMeanRange
            // 
            resources.ApplyResources(this.outMeanRange, "outMeanRange");
            this.outMeanRange.BackColor = System.Drawing.Color.Transparent;
            this.outMeanRange.Compulsory = false;
            this.outMeanRange.DecimalPlaces = new System.Nullable<int>(5);
            this.outMeanRange.DoubleValue = null;
            this.outMeanRange.FieldType = GarnoRa.InputFieldType.Float;
            this.outMeanRange.IntegerValue = null;
            this.outMeanRange.Max = null;
            this.outMeanRange.Min = null;
            this.outMeanRange.Name = "outMeanRange";
            this.outMeanRange.NeededForNordtestReport = false;
            this.outMeanRange.TabStop = false;
            this.outMeanRange.TextValue = "";
            this.outMeanRange.Unit = "r%";
            this.outMeanRange.Valid = false;
            this.outMeanRange.ValueChangeable = false;
            // 
            // tooltipImage2
            // 
            resources.ApplyResources(this.tooltipImage2, "tooltipImage2");
            this.tooltipImage2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage2.Image = null;
            this.tooltipImage2.Name = "tooltipImage2";
            this.tooltipImage2.TabStop = false;
            // 
            // outSd
            // 
            resources.ApplyResources(this.outSd, "outSd");
            this.outSd.BackColor = System.Drawing.Color.Transparent;
            this.outSd.Compulsory = false;
            this.outSd.DecimalPlaces = new System.Nullable<int>(5);
            this.outSd.DoubleValue = null;
            this.outSd.FieldType = GarnoRa.InputFieldType.Float;
            this.outSd.IntegerValue = null;
            this.outSd.Max = null;
            this.outSd.Min = null;
            this.outSd.Name = "outSd";
            this.outSd.NeededForNordtestReport = false;
            this.outSd.TabStop = false;
            this.outSd.TextValue = "";
            this.outSd.Unit = "%";
            this.outSd.Valid = false;
            this.outSd.ValueChangeable = false;
            // 
            // tooltipImage6
            // 
            resources.ApplyResources(this.tooltipImage6, "tooltipImage6");
            this.tooltipImage6.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage6.Image = null;
            this.tooltipImage6.Name = "tooltipImage6";
            this.tooltipImage6.TabStop = false;
            // 
            // outReplicateSeries
            // 
            resources.ApplyResources(this.outReplicateSeries, "outReplicateSeries");
            this.outReplicateSeries.BackColor = System.Drawing.Color.Transparent;
            this.outReplicateSeries.Compulsory = false;
            this.outReplicateSeries.DecimalPlaces = new System.Nullable<int>(5);
            this.outReplicateSeries.DoubleValue = null;
            this.outReplicateSeries.FieldType = GarnoRa.InputFieldType.Float;
            this.outReplicateSeries.IntegerValue = null;
            this.outReplicateSeries.Max = null;
            this.outReplicateSeries.Min = null;
            this.outReplicateSeries.Name = "outReplicateSeries";
            this.outReplicateSeries.NeededForNordtestReport = false;
            this.outReplicateSeries.TabStop = false;
            this.outReplicateSeries.TextValue = "";
            this.outReplicateSeries.Unit = "k";
            this.outReplicateSeries.Valid = false;
            this.outReplicateSeries.ValueChangeable = false;
            // 
            // tooltipImage5
            // 
            resources.ApplyResources(this.tooltipImage5, "tooltipImage5");
            this.tooltipImage5.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage5.Image = null;
            this.tooltipImage5.Name = "tooltipImage5";
            this.tooltipImage5.TabStop = false;
            // 
            // outSpooled
            // 
            resources.ApplyResources(this.outSpooled, "outSpooled");
            this.outSpooled.BackColor = System.Drawing.Color.Transparent;
            this.outSpooled.Compulsory = false;
            this.outSpooled.DecimalPlaces = new System.Nullable<int>(5);
            this.outSpooled.DoubleValue = null;
            this.outSpooled.FieldType = GarnoRa.InputFieldType.Float;
            this.outSpooled.IntegerValue = null;
            this.outSpooled.Max = null;
            this.outSpooled.Min = null;
            this.outSpooled.Name = "outSpooled";
            this.outSpooled.NeededForNordtestReport = false;
            this.outSpooled.TabStop = false;
            this.outSpooled.TextValue = "";
            this.outSpooled.Unit = "";
            this.outSpooled.Valid = false;
            this.outSpooled.ValueChangeable = false;
            // 
            // chrtR
            // 
            this.chrtR.BorderlineColor = System.Drawing.Color.Black;
            this.chrtR.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            this.chrtR.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chrtR, "chrtR");
            this.chrtR.Name = "chrtR";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.Name = "Default";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Name = "Series3";
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Name = "Series4";
            this.chrtR.Series.Add(series2);
            this.chrtR.Series.Add(series3);
            this.chrtR.Series.Add(series5);
            this.chrtR.Series.Add(series6);
            this.chrtR.TabStop = false;
            this.chrtR.Click += new System.EventHandler(this.chrtR_Click);
            // 
            // drpRType
            // 
            this.drpRType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpRType.FormattingEnabled = true;
            this.drpRType.Items.AddRange(new object[] {
            resources.GetString("drpRType.Items"),
            resources.GetString("drpRType.Items1"),
            resources.GetString("drpRType.Items2"),
            resources.GetString("drpRType.Items3")});
            resources.ApplyResources(this.drpRType, "drpRType");
            this.drpRType.Name = "drpRType";
            this.drpRType.SelectedIndexChanged += new System.EventHandler(this.drpRType_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // labelSubSubtitle1
            // 
            resources.ApplyResources(this.labelSubSubtitle1, "labelSubSubtitle1");
            this.labelSubSubtitle1.Name = "labelSubSubtitle1";
            // 
            // tooltipImage3
            // 
            resources.ApplyResources(this.tooltipImage3, "tooltipImage3");
            this.tooltipImage3.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage3.Image = null;
            this.tooltipImage3.Name = "tooltipImage3";
            this.tooltipImage3.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.labelSubSubtitle1);
            this.flowLayoutPanel2.Controls.Add(this.drpRType);
            this.flowLayoutPanel2.Controls.Add(this.tooltipImage3);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // RoutineSamplesWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.chrtR);
            this.Controls.Add(this.flowLayoutPanel2);
            this.CrmMode = true;
            this.Name = "RoutineSamplesWindow";
            this.ReplicateMode = true;
            this.RowCount = ((uint)(1u));
            this.Controls.SetChildIndex(this.flowLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.chrtR, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel3, 0);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrtR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private OutputField outMeanRange;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private OutputField outSd;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrtR;
        private System.Windows.Forms.ComboBox drpRType;
        private LabelSubSubtitle labelSubSubtitle1;
        private Components.TooltipImage tooltipImage1;
        private Components.TooltipImage tooltipImage2;
        private Components.TooltipImage tooltipImage3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Components.TooltipImage tooltipImage5;
        private OutputField outSpooled;
        private Components.TooltipImage tooltipImage6;
        private OutputField outReplicateSeries;
    }
}
