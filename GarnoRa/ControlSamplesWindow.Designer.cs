using SolmeRenCalculator;
using GarnoRa.Components;
using GarnoRa.Resources;
using System;
using System.Collections.Generic;
using System.Text;
namespace GarnoRa
{
    partial class ControlSamplesWindow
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlSamplesWindow));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.outSd = new GarnoRa.OutputField();
			this.outConc = new GarnoRa.OutputField();
			this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
			this.outN = new GarnoRa.OutputField();
			this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
			this.chrtX = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.labelSubSubtitle1 = new GarnoRa.LabelSubSubtitle();
			this.drpXType = new System.Windows.Forms.ComboBox();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chrtX)).BeginInit();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.outSd);
			this.flowLayoutPanel3.Controls.Add(this.outConc);
			this.flowLayoutPanel3.Controls.Add(this.tooltipImage1);
			this.flowLayoutPanel3.Controls.Add(this.outN);
			resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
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
			// outConc
			// 
			resources.ApplyResources(this.outConc, "outConc");
			this.outConc.BackColor = System.Drawing.Color.Transparent;
			this.outConc.Compulsory = false;
			this.outConc.DecimalPlaces = new System.Nullable<int>(5);
			this.outConc.DoubleValue = null;
			this.outConc.FieldType = GarnoRa.InputFieldType.Float;
			this.outConc.IntegerValue = null;
			this.outConc.Max = null;
			this.outConc.Min = null;
			this.outConc.Name = "outConc";
			this.outConc.NeededForNordtestReport = false;
			this.outConc.TabStop = false;
			this.outConc.TextValue = "";
			this.outConc.Unit = "";
			this.outConc.Valid = false;
			this.outConc.ValueChangeable = false;
			// 
			// tooltipImage1
			// 
			resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
			this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
			this.tooltipImage1.Image = null;
			this.tooltipImage1.Name = "tooltipImage1";
			this.tooltipImage1.TabStop = false;
			// 
			// outN
			// 
			resources.ApplyResources(this.outN, "outN");
			this.outN.BackColor = System.Drawing.Color.Transparent;
			this.outN.Compulsory = false;
			this.outN.DecimalPlaces = null;
			this.outN.DoubleValue = null;
			this.outN.FieldType = GarnoRa.InputFieldType.Float;
			this.outN.IntegerValue = null;
			this.outN.Max = null;
			this.outN.Min = null;
			this.outN.Name = "outN";
			this.outN.NeededForNordtestReport = false;
			this.outN.TabStop = false;
			this.outN.TextValue = "";
			this.outN.Unit = "";
			this.outN.Valid = false;
			this.outN.ValueChangeable = false;
			// 
			// errorProvider2
			// 
			this.errorProvider2.ContainerControl = this.outN;
			// 
			// chrtX
			// 
			this.chrtX.BorderlineColor = System.Drawing.Color.Black;
			this.chrtX.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.Name = "ChartArea1";
			this.chrtX.ChartAreas.Add(chartArea1);
			resources.ApplyResources(this.chrtX, "chrtX");
			this.chrtX.Name = "chrtX";
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series1.Color = System.Drawing.Color.DarkCyan;
			series1.Name = "Series1";
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			series2.Name = "Series2";
			series3.ChartArea = "ChartArea1";
			series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			series3.Name = "Series3";
			series4.ChartArea = "ChartArea1";
			series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			series4.Name = "Series4";
			this.chrtX.Series.Add(series1);
			this.chrtX.Series.Add(series2);
			this.chrtX.Series.Add(series3);
			this.chrtX.Series.Add(series4);
			this.chrtX.TabStop = false;
			this.chrtX.Click += new System.EventHandler(this.chrtX_Click);
			// 
			// labelSubSubtitle1
			// 
			resources.ApplyResources(this.labelSubSubtitle1, "labelSubSubtitle1");
			this.labelSubSubtitle1.Name = "labelSubSubtitle1";
			// 
			// drpXType
			// 
			this.drpXType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.drpXType.FormattingEnabled = true;
			this.drpXType.Items.AddRange(new object[] {
            resources.GetString("drpXType.Items"),
            resources.GetString("drpXType.Items1")});
			resources.ApplyResources(this.drpXType, "drpXType");
			this.drpXType.Name = "drpXType";
			this.drpXType.SelectedIndexChanged += new System.EventHandler(this.drpXType_SelectedIndexChanged);
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.labelSubSubtitle1);
			this.flowLayoutPanel2.Controls.Add(this.drpXType);
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// ControlSamplesWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.flowLayoutPanel2);
			this.Controls.Add(this.chrtX);
			this.Controls.Add(this.flowLayoutPanel3);
			this.CrmMode = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ControlSamplesWindow";
			this.ReplicateCount = ((uint)(1u));
			this.ReplicateMode = true;
			this.RowCount = ((uint)(2u));
			this.Controls.SetChildIndex(this.flowLayoutPanel3, 0);
			this.Controls.SetChildIndex(this.chrtX, 0);
			this.Controls.SetChildIndex(this.flowLayoutPanel2, 0);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chrtX)).EndInit();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private OutputField outConc;
        private OutputField outSd;
        private OutputField outN;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrtX;
        private LabelSubSubtitle labelSubSubtitle1;
        private System.Windows.Forms.ComboBox drpXType;
        private TooltipImage tooltipImage1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    }
}
