namespace GarnoRa
{
    partial class ProfWindow2
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfWindow2));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dgTests = new System.Windows.Forms.DataGridView();
            this.interlaboratoryComparisonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResultFilter = new System.Windows.Forms.Label();
            this.inpResultMin = new InputField();
            this.inpResultMax = new InputField();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbFilterByDate = new System.Windows.Forms.CheckBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.inpAnalyte = new InputField();
            this.inpMatrix = new InputField();
            this.inpUnit = new InputField();
            this.inpParticipantCount = new InputField();
            this.btnCancel = new ButtonStyled();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBring = new ButtonStyled();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConsensusValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAbsolute = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AssignedUC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssignedValueEstimationMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.analyteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.matrixDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measuredConcDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.assignedConcDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsMedianOrRobustMeanConsensusValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PartcipantCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Arranger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interlaboratoryComparisonBindingSource)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tabControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel5, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabControl1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tabControl1, 2);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(228, 228, 236);
            this.tabPage2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.dgTests, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // dgTests
            // 
            this.dgTests.AllowUserToAddRows = false;
            this.dgTests.AllowUserToDeleteRows = false;
            this.dgTests.AutoGenerateColumns = false;
            this.dgTests.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTests.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.ConsensusValue,
            this.SampleName,
            this.IsAbsolute,
            this.AssignedUC,
            this.AssignedValueEstimationMethod,
            this.analyteDataGridViewTextBoxColumn,
            this.matrixDataGridViewTextBoxColumn,
            this.sdDataGridViewTextBoxColumn,
            this.unitDataGridViewTextBoxColumn,
            this.measuredConcDataGridViewTextBoxColumn,
            this.assignedConcDataGridViewTextBoxColumn,
            this.IsMedianOrRobustMeanConsensusValue,
            this.PartcipantCount,
            this.Arranger,
            this.AddInfo});
            this.dgTests.DataSource = this.interlaboratoryComparisonBindingSource;
            resources.ApplyResources(this.dgTests, "dgTests");
            this.dgTests.Name = "dgTests";
            this.dgTests.ReadOnly = true;
            this.dgTests.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTests.TabStop = false;
            // 
            // interlaboratoryComparisonBindingSource
            // 
            this.interlaboratoryComparisonBindingSource.DataSource = typeof(SolmeRenCalculator.InterlaboratoryComparison);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel3);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblResultFilter);
            this.flowLayoutPanel2.Controls.Add(this.inpResultMin);
            this.flowLayoutPanel2.Controls.Add(this.inpResultMax);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.MaximumSize = new System.Drawing.Size(180, 200);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // lblResultFilter
            // 
            resources.ApplyResources(this.lblResultFilter, "lblResultFilter");
            this.lblResultFilter.Name = "lblResultFilter";
            // 
            // inpResultMin
            // 
            resources.ApplyResources(this.inpResultMin, "inpResultMin");
            this.inpResultMin.BackColor = System.Drawing.Color.Transparent;
            this.inpResultMin.Compulsory = false;
            this.inpResultMin.DecimalPlaces = null;
            this.inpResultMin.DoubleValue = null;
            this.inpResultMin.FieldType = InputFieldType.Float;
            this.inpResultMin.IntegerValue = null;
            this.inpResultMin.Max = null;
            this.inpResultMin.Min = null;
            this.inpResultMin.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpResultMin.Name = "inpResultMin";
            this.inpResultMin.NeededForNordtestReport = false;
            this.inpResultMin.TextValue = "";
            this.inpResultMin.Unit = GarnoRa.Resources.ReportResource.String1;
            this.inpResultMin.Valid = false;
            this.inpResultMin.ValueChangeable = true;
            this.inpResultMin.ValueChanged += new System.EventHandler(this.inpResultMin_ValueChanged);
            // 
            // inpResultMax
            // 
            resources.ApplyResources(this.inpResultMax, "inpResultMax");
            this.inpResultMax.BackColor = System.Drawing.Color.Transparent;
            this.inpResultMax.Compulsory = false;
            this.inpResultMax.DecimalPlaces = null;
            this.inpResultMax.DoubleValue = null;
            this.inpResultMax.FieldType = InputFieldType.Float;
            this.inpResultMax.IntegerValue = null;
            this.inpResultMax.Max = null;
            this.inpResultMax.Min = null;
            this.inpResultMax.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpResultMax.Name = "inpResultMax";
            this.inpResultMax.NeededForNordtestReport = false;
            this.inpResultMax.TextValue = "";
            this.inpResultMax.Unit = GarnoRa.Resources.ReportResource.String1;
            this.inpResultMax.Valid = false;
            this.inpResultMax.ValueChangeable = true;
            this.inpResultMax.ValueChanged += new System.EventHandler(this.inpResultMax_ValueChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbFilterByDate);
            this.flowLayoutPanel1.Controls.Add(this.lblStartDate);
            this.flowLayoutPanel1.Controls.Add(this.dtpFrom);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.dtpTo);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cbFilterByDate
            // 
            resources.ApplyResources(this.cbFilterByDate, "cbFilterByDate");
            this.cbFilterByDate.Name = "cbFilterByDate";
            this.cbFilterByDate.UseVisualStyleBackColor = true;
            this.cbFilterByDate.CheckedChanged += new System.EventHandler(this.cbFilterByDate_CheckedChanged);
            // 
            // lblStartDate
            // 
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.Name = "lblStartDate";
            // 
            // dtpFrom
            // 
            resources.ApplyResources(this.dtpFrom, "dtpFrom");
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dtpTo
            // 
            resources.ApplyResources(this.dtpTo, "dtpTo");
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.label2);
            this.flowLayoutPanel3.Controls.Add(this.inpAnalyte);
            this.flowLayoutPanel3.Controls.Add(this.inpMatrix);
            this.flowLayoutPanel3.Controls.Add(this.inpUnit);
            this.flowLayoutPanel3.Controls.Add(this.inpParticipantCount);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // inpAnalyte
            // 
            resources.ApplyResources(this.inpAnalyte, "inpAnalyte");
            this.inpAnalyte.BackColor = System.Drawing.Color.Transparent;
            this.inpAnalyte.Compulsory = false;
            this.inpAnalyte.DecimalPlaces = null;
            this.inpAnalyte.DoubleValue = null;
            this.inpAnalyte.FieldType = InputFieldType.Text;
            this.inpAnalyte.IntegerValue = null;
            this.inpAnalyte.Max = null;
            this.inpAnalyte.Min = null;
            this.inpAnalyte.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpAnalyte.Name = "inpAnalyte";
            this.inpAnalyte.NeededForNordtestReport = false;
            this.inpAnalyte.TextValue = "";
            this.inpAnalyte.Unit = GarnoRa.Resources.ReportResource.String1;
            this.inpAnalyte.Valid = false;
            this.inpAnalyte.ValueChangeable = true;
            this.inpAnalyte.ValueChanged += new System.EventHandler(this.inpAnalyte_ValueChanged);
            // 
            // inpMatrix
            // 
            resources.ApplyResources(this.inpMatrix, "inpMatrix");
            this.inpMatrix.BackColor = System.Drawing.Color.Transparent;
            this.inpMatrix.Compulsory = false;
            this.inpMatrix.DecimalPlaces = null;
            this.inpMatrix.DoubleValue = null;
            this.inpMatrix.FieldType = InputFieldType.Text;
            this.inpMatrix.IntegerValue = null;
            this.inpMatrix.Max = null;
            this.inpMatrix.Min = null;
            this.inpMatrix.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpMatrix.Name = "inpMatrix";
            this.inpMatrix.NeededForNordtestReport = false;
            this.inpMatrix.TextValue = "";
            this.inpMatrix.Unit = GarnoRa.Resources.ReportResource.String1;
            this.inpMatrix.Valid = false;
            this.inpMatrix.ValueChangeable = true;
            this.inpMatrix.ValueChanged += new System.EventHandler(this.inpMatrix_ValueChanged);
            // 
            // inpUnit
            // 
            resources.ApplyResources(this.inpUnit, "inpUnit");
            this.inpUnit.BackColor = System.Drawing.Color.Transparent;
            this.inpUnit.Compulsory = false;
            this.inpUnit.DecimalPlaces = null;
            this.inpUnit.DoubleValue = null;
            this.inpUnit.FieldType = InputFieldType.Text;
            this.inpUnit.IntegerValue = null;
            this.inpUnit.Max = null;
            this.inpUnit.Min = null;
            this.inpUnit.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpUnit.Name = "inpUnit";
            this.inpUnit.NeededForNordtestReport = false;
            this.inpUnit.TextValue = "";
            this.inpUnit.Unit = GarnoRa.Resources.ReportResource.String1;
            this.inpUnit.Valid = false;
            this.inpUnit.ValueChangeable = true;
            this.inpUnit.ValueChanged += new System.EventHandler(this.inpUnit_ValueChanged);
            // 
            // inpParticipantCount
            // 
            resources.ApplyResources(this.inpParticipantCount, "inpParticipantCount");
            this.inpParticipantCount.BackColor = System.Drawing.Color.Transparent;
            this.inpParticipantCount.Compulsory = false;
            this.inpParticipantCount.DecimalPlaces = null;
            this.inpParticipantCount.DoubleValue = null;
            this.inpParticipantCount.FieldType = InputFieldType.Float;
            this.inpParticipantCount.IntegerValue = null;
            this.inpParticipantCount.Max = null;
            this.inpParticipantCount.Min = null;
            this.inpParticipantCount.MinimumSize = new System.Drawing.Size(121, 66);
            this.inpParticipantCount.Name = "inpParticipantCount";
            this.inpParticipantCount.NeededForNordtestReport = false;
            this.inpParticipantCount.TextValue = "";
            this.inpParticipantCount.Unit = GarnoRa.Resources.ReportResource.String1;
            this.inpParticipantCount.Valid = false;
            this.inpParticipantCount.ValueChangeable = true;
            this.inpParticipantCount.ValueChanged += new System.EventHandler(this.inpParticipantCount_ValueChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.btnBring);
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // btnBring
            // 
            resources.ApplyResources(this.btnBring, "btnBring");
            this.btnBring.Name = "btnBring";
            this.btnBring.UseVisualStyleBackColor = false;
            this.btnBring.Click += new System.EventHandler(this.btnBring_Click);
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // ConsensusValue
            // 
            this.ConsensusValue.DataPropertyName = "ConsensusValue";
            resources.ApplyResources(this.ConsensusValue, "ConsensusValue");
            this.ConsensusValue.Name = "ConsensusValue";
            this.ConsensusValue.ReadOnly = true;
            // 
            // SampleName
            // 
            this.SampleName.DataPropertyName = "SampleName";
            resources.ApplyResources(this.SampleName, "SampleName");
            this.SampleName.Name = "SampleName";
            this.SampleName.ReadOnly = true;
            // 
            // IsAbsolute
            // 
            this.IsAbsolute.DataPropertyName = "IsAbsolute";
            resources.ApplyResources(this.IsAbsolute, "IsAbsolute");
            this.IsAbsolute.Name = "IsAbsolute";
            this.IsAbsolute.ReadOnly = true;
            // 
            // AssignedUC
            // 
            this.AssignedUC.DataPropertyName = "AssignedUC";
            resources.ApplyResources(this.AssignedUC, "AssignedUC");
            this.AssignedUC.Name = "AssignedUC";
            this.AssignedUC.ReadOnly = true;
            // 
            // AssignedValueEstimationMethod
            // 
            this.AssignedValueEstimationMethod.DataPropertyName = "AssignedValueEstimationMethod";
            resources.ApplyResources(this.AssignedValueEstimationMethod, "AssignedValueEstimationMethod");
            this.AssignedValueEstimationMethod.Name = "AssignedValueEstimationMethod";
            this.AssignedValueEstimationMethod.ReadOnly = true;
            // 
            // analyteDataGridViewTextBoxColumn
            // 
            this.analyteDataGridViewTextBoxColumn.DataPropertyName = "Analyte";
            resources.ApplyResources(this.analyteDataGridViewTextBoxColumn, "analyteDataGridViewTextBoxColumn");
            this.analyteDataGridViewTextBoxColumn.Name = "analyteDataGridViewTextBoxColumn";
            this.analyteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // matrixDataGridViewTextBoxColumn
            // 
            this.matrixDataGridViewTextBoxColumn.DataPropertyName = "Matrix";
            resources.ApplyResources(this.matrixDataGridViewTextBoxColumn, "matrixDataGridViewTextBoxColumn");
            this.matrixDataGridViewTextBoxColumn.Name = "matrixDataGridViewTextBoxColumn";
            this.matrixDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sdDataGridViewTextBoxColumn
            // 
            this.sdDataGridViewTextBoxColumn.DataPropertyName = "Sd";
            resources.ApplyResources(this.sdDataGridViewTextBoxColumn, "sdDataGridViewTextBoxColumn");
            this.sdDataGridViewTextBoxColumn.Name = "sdDataGridViewTextBoxColumn";
            this.sdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.DataPropertyName = "Unit";
            resources.ApplyResources(this.unitDataGridViewTextBoxColumn, "unitDataGridViewTextBoxColumn");
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            this.unitDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // measuredConcDataGridViewTextBoxColumn
            // 
            this.measuredConcDataGridViewTextBoxColumn.DataPropertyName = "MeasuredConc";
            resources.ApplyResources(this.measuredConcDataGridViewTextBoxColumn, "measuredConcDataGridViewTextBoxColumn");
            this.measuredConcDataGridViewTextBoxColumn.Name = "measuredConcDataGridViewTextBoxColumn";
            this.measuredConcDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // assignedConcDataGridViewTextBoxColumn
            // 
            this.assignedConcDataGridViewTextBoxColumn.DataPropertyName = "AssignedConc";
            resources.ApplyResources(this.assignedConcDataGridViewTextBoxColumn, "assignedConcDataGridViewTextBoxColumn");
            this.assignedConcDataGridViewTextBoxColumn.Name = "assignedConcDataGridViewTextBoxColumn";
            this.assignedConcDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // IsMedianOrRobustMeanConsensusValue
            // 
            this.IsMedianOrRobustMeanConsensusValue.DataPropertyName = "IsMedianOrRobustMean";
            resources.ApplyResources(this.IsMedianOrRobustMeanConsensusValue, "IsMedianOrRobustMeanConsensusValue");
            this.IsMedianOrRobustMeanConsensusValue.Name = "IsMedianOrRobustMeanConsensusValue";
            this.IsMedianOrRobustMeanConsensusValue.ReadOnly = true;
            // 
            // PartcipantCount
            // 
            this.PartcipantCount.DataPropertyName = "PartcipantCount";
            resources.ApplyResources(this.PartcipantCount, "PartcipantCount");
            this.PartcipantCount.Name = "PartcipantCount";
            this.PartcipantCount.ReadOnly = true;
            // 
            // Arranger
            // 
            this.Arranger.DataPropertyName = "Arranger";
            resources.ApplyResources(this.Arranger, "Arranger");
            this.Arranger.Name = "Arranger";
            this.Arranger.ReadOnly = true;
            // 
            // AddInfo
            // 
            this.AddInfo.DataPropertyName = "AddInfo";
            resources.ApplyResources(this.AddInfo, "AddInfo");
            this.AddInfo.Name = "AddInfo";
            this.AddInfo.ReadOnly = true;
            // 
            // ProfWindow2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 236);
            this.Controls.Add(this.tableLayoutPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfWindow2";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interlaboratoryComparisonBindingSource)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ButtonStyled btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.BindingSource interlaboratoryComparisonBindingSource;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.DataGridView dgTests;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblResultFilter;
        private InputField inpResultMin;
        private InputField inpResultMax;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox cbFilterByDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label2;
        private InputField inpAnalyte;
        private InputField inpMatrix;
        private InputField inpUnit;
        private InputField inpParticipantCount;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private ButtonStyled btnBring;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConsensusValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsAbsolute;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssignedUC;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssignedValueEstimationMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn analyteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn matrixDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn measuredConcDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn assignedConcDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsMedianOrRobustMeanConsensusValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartcipantCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Arranger;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddInfo;
    }
}
