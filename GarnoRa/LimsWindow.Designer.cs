namespace GarnoRa
{
    partial class LimsWindow
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimsWindow));
            this.dgAnalysis = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.analysisBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnSelectAnalysis = new GarnoRa.ButtonStyled();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.lblReplicateMin = new System.Windows.Forms.Label();
            this.dgTests = new GarnoRa.Components.DataGridViewNonSelectable();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iTestSeriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.testSeriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbFilterByDate = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResultFilter = new System.Windows.Forms.Label();
            this.inpResultMin = new GarnoRa.InputField();
            this.inpResultMax = new GarnoRa.InputField();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFilterByReplicateCount = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAnalysisName = new System.Windows.Forms.TextBox();
            this.aliLoadingAnalysis = new GarnoRa.Components.AsyncLoadingIndicator();
            this.btnCancel = new GarnoRa.ButtonStyled();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBring = new GarnoRa.ButtonStyled();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iTestSeriesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testSeriesBindingSource)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAnalysis
            // 
            resources.ApplyResources(this.dgAnalysis, "dgAnalysis");
            this.dgAnalysis.AllowUserToAddRows = false;
            this.dgAnalysis.AllowUserToDeleteRows = false;
            this.dgAnalysis.AllowUserToOrderColumns = true;
            this.dgAnalysis.AutoGenerateColumns = false;
            this.dgAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn1});
            this.dgAnalysis.DataSource = this.analysisBindingSource;
            this.dgAnalysis.MultiSelect = false;
            this.dgAnalysis.Name = "dgAnalysis";
            this.dgAnalysis.ReadOnly = true;
            this.dgAnalysis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAnalysis.TabStop = false;
            this.dgAnalysis.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAnalysis_CellContentClick);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn1.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // descriptionDataGridViewTextBoxColumn1
            // 
            this.descriptionDataGridViewTextBoxColumn1.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn1, "descriptionDataGridViewTextBoxColumn1");
            this.descriptionDataGridViewTextBoxColumn1.Name = "descriptionDataGridViewTextBoxColumn1";
            this.descriptionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn1.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // analysisBindingSource
            // 
            this.analysisBindingSource.DataSource = typeof(SolmeRenCalculator.Analysis);
            // 
            // btnSelectAnalysis
            // 
            resources.ApplyResources(this.btnSelectAnalysis, "btnSelectAnalysis");
            this.btnSelectAnalysis.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.btnSelectAnalysis.Name = "btnSelectAnalysis";
            this.btnSelectAnalysis.UseVisualStyleBackColor = true;
            this.btnSelectAnalysis.Click += new System.EventHandler(this.btnSelectAnalysis_Click);
            // 
            // dtpFrom
            // 
            resources.ApplyResources(this.dtpFrom, "dtpFrom");
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // dtpTo
            // 
            resources.ApplyResources(this.dtpTo, "dtpTo");
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // lblStartDate
            // 
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.lblStartDate.Name = "lblStartDate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.label1.Name = "label1";
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // lblReplicateMin
            // 
            resources.ApplyResources(this.lblReplicateMin, "lblReplicateMin");
            this.lblReplicateMin.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.lblReplicateMin.Name = "lblReplicateMin";
            // 
            // dgTests
            // 
            resources.ApplyResources(this.dgTests, "dgTests");
            this.dgTests.AllowUserToAddRows = false;
            this.dgTests.AllowUserToDeleteRows = false;
            this.dgTests.AllowUserToResizeRows = false;
            this.dgTests.AutoGenerateColumns = false;
            this.dgTests.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTests.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.avgDataGridViewTextBoxColumn,
            this.countDataGridViewTextBoxColumn,
            this.dateDataGridViewTextBoxColumn});
            this.dgTests.DataSource = this.iTestSeriesBindingSource;
            this.dgTests.Name = "dgTests";
            this.dgTests.ReadOnly = true;
            this.dgTests.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTests.TabStop = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // avgDataGridViewTextBoxColumn
            // 
            this.avgDataGridViewTextBoxColumn.DataPropertyName = "Avg";
            resources.ApplyResources(this.avgDataGridViewTextBoxColumn, "avgDataGridViewTextBoxColumn");
            this.avgDataGridViewTextBoxColumn.Name = "avgDataGridViewTextBoxColumn";
            this.avgDataGridViewTextBoxColumn.ReadOnly = true;
            this.avgDataGridViewTextBoxColumn.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // countDataGridViewTextBoxColumn
            // 
            this.countDataGridViewTextBoxColumn.DataPropertyName = "Count";
            resources.ApplyResources(this.countDataGridViewTextBoxColumn, "countDataGridViewTextBoxColumn");
            this.countDataGridViewTextBoxColumn.Name = "countDataGridViewTextBoxColumn";
            this.countDataGridViewTextBoxColumn.ReadOnly = true;
            this.countDataGridViewTextBoxColumn.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            resources.ApplyResources(this.dateDataGridViewTextBoxColumn, "dateDataGridViewTextBoxColumn");
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            this.dateDataGridViewTextBoxColumn.ReadOnly = true;
            this.dateDataGridViewTextBoxColumn.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // iTestSeriesBindingSource
            // 
            this.iTestSeriesBindingSource.DataSource = typeof(SolmeRenCalculator.ITestSeries);
            // 
            // testSeriesBindingSource
            // 
            this.testSeriesBindingSource.DataSource = typeof(SolmeRenCalculator.TestSeries);
            // 
            // cbFilterByDate
            // 
            resources.ApplyResources(this.cbFilterByDate, "cbFilterByDate");
            this.cbFilterByDate.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.cbFilterByDate.Name = "cbFilterByDate";
            this.cbFilterByDate.UseVisualStyleBackColor = true;
            this.cbFilterByDate.CheckedChanged += new System.EventHandler(this.cbFilterByDate_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.cbFilterByDate);
            this.flowLayoutPanel1.Controls.Add(this.lblStartDate);
            this.flowLayoutPanel1.Controls.Add(this.dtpFrom);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.dtpTo);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.lblResultFilter);
            this.flowLayoutPanel2.Controls.Add(this.inpResultMin);
            this.flowLayoutPanel2.Controls.Add(this.inpResultMax);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // lblResultFilter
            // 
            resources.ApplyResources(this.lblResultFilter, "lblResultFilter");
            this.lblResultFilter.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.lblResultFilter.Name = "lblResultFilter";
            // 
            // inpResultMin
            // 
            resources.ApplyResources(this.inpResultMin, "inpResultMin");
            this.inpResultMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.inpResultMin.Compulsory = false;
            this.inpResultMin.DecimalPlaces = null;
            this.inpResultMin.DoubleValue = null;
            this.inpResultMin.FieldType = GarnoRa.InputFieldType.Float;
            this.inpResultMin.IntegerValue = null;
            this.inpResultMin.Max = null;
            this.inpResultMin.Min = null;
            this.inpResultMin.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpResultMin.Name = "inpResultMin";
            this.inpResultMin.NeededForNordtestReport = false;
            this.inpResultMin.TextValue = "";
            this.inpResultMin.Unit = global::GarnoRa.Resources.ReportResource.String1;
            this.inpResultMin.Valid = false;
            this.inpResultMin.ValueChangeable = true;
            this.inpResultMin.ValueChanged += new System.EventHandler(this.inpResultMin_ValueChanged);
            this.inpResultMin.Load += new System.EventHandler(this.inpResultMin_Load);
            // 
            // inpResultMax
            // 
            resources.ApplyResources(this.inpResultMax, "inpResultMax");
            this.inpResultMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.inpResultMax.Compulsory = false;
            this.inpResultMax.DecimalPlaces = null;
            this.inpResultMax.DoubleValue = null;
            this.inpResultMax.FieldType = GarnoRa.InputFieldType.Float;
            this.inpResultMax.IntegerValue = null;
            this.inpResultMax.Max = null;
            this.inpResultMax.Min = null;
            this.inpResultMax.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpResultMax.Name = "inpResultMax";
            this.inpResultMax.NeededForNordtestReport = false;
            this.inpResultMax.TextValue = "";
            this.inpResultMax.Unit = global::GarnoRa.Resources.ReportResource.String1;
            this.inpResultMax.Valid = false;
            this.inpResultMax.ValueChangeable = true;
            this.inpResultMax.ValueChanged += new System.EventHandler(this.inpResultMax_ValueChanged);
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.lblFilterByReplicateCount);
            this.flowLayoutPanel3.Controls.Add(this.lblReplicateMin);
            this.flowLayoutPanel3.Controls.Add(this.numericUpDown1);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // lblFilterByReplicateCount
            // 
            resources.ApplyResources(this.lblFilterByReplicateCount, "lblFilterByReplicateCount");
            this.lblFilterByReplicateCount.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.lblFilterByReplicateCount.Name = "lblFilterByReplicateCount";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgAnalysis, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel5.Controls.Add(this.btnSelectAnalysis);
            this.flowLayoutPanel5.Controls.Add(this.aliLoadingAnalysis);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel5_Paint);
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.label2);
            this.flowLayoutPanel6.Controls.Add(this.txtAnalysisName);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.label2.Name = "label2";
            // 
            // txtAnalysisName
            // 
            resources.ApplyResources(this.txtAnalysisName, "txtAnalysisName");
            this.txtAnalysisName.Name = "txtAnalysisName";
            this.txtAnalysisName.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // aliLoadingAnalysis
            // 
            resources.ApplyResources(this.aliLoadingAnalysis, "aliLoadingAnalysis");
            this.aliLoadingAnalysis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.aliLoadingAnalysis.Name = "aliLoadingAnalysis";
            this.aliLoadingAnalysis.TabStop = false;
            this.aliLoadingAnalysis.Tag = global::GarnoRa.Resources.ReportResource.String1;
            this.aliLoadingAnalysis.Load += new System.EventHandler(this.aliLoadingAnalysis_Load);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel4.Controls.Add(this.btnBring);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // btnBring
            // 
            resources.ApplyResources(this.btnBring, "btnBring");
            this.btnBring.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.btnBring.Name = "btnBring";
            this.btnBring.UseVisualStyleBackColor = true;
            this.btnBring.Click += new System.EventHandler(this.btnBring_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.tableLayoutPanel2.Controls.Add(this.tabControl1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tableLayoutPanel2.SetColumnSpan(this.tabControl1, 2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.tabPage2.Controls.Add(this.tableLayoutPanel3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.ToolTipText = global::GarnoRa.Resources.ReportResource.String1;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.dgTests, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel3_Paint);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LimsWindow";
            this.Load += new System.EventHandler(this.LimsWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iTestSeriesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testSeriesBindingSource)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgAnalysis;
        private System.Windows.Forms.BindingSource analysisBindingSource;
        private ButtonStyled btnSelectAnalysis;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label label1;
        private InputField inpResultMin;
        private InputField inpResultMax;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblReplicateMin;
        private Components.DataGridViewNonSelectable dgTests;
        private System.Windows.Forms.BindingSource testSeriesBindingSource;
        private System.Windows.Forms.CheckBox cbFilterByDate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblResultFilter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label lblFilterByReplicateCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private ButtonStyled btnBring;
        private ButtonStyled btnCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private Components.AsyncLoadingIndicator aliLoadingAnalysis;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAnalysisName;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.BindingSource iTestSeriesBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
    }
}
