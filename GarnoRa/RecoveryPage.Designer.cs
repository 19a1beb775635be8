using GarnoRa.Components;
using GarnoRa.Resources;
namespace GarnoRa
{
    partial class RecoveryPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEdit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelComparisons;
        private InputField inpRecovery;
        private ButtonStyled btnRemove;
        private InputField inpStandardSd;
        private InputField inpVolumeSd;
        private ButtonStyled btnAdd;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private LabelSubSubtitle lblEditRecoveryTest;
        private LabelSubSubtitle lblRecoveryTests;
        private LabelSubSubtitle lblParameters;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private GarnoRa.Components.TooltipImage tooltipImage1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private GarnoRa.Components.TooltipImage tooltipImage2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private GarnoRa.Components.TooltipImage tooltipImage3;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtMeasurement;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtConc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private ButtonStyled btnEdit;
        private ButtonStyled btnCancel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtStdConc;
        private CompulsoryStar compulsoryStar1;
        private System.Windows.Forms.BindingSource recoveryTestBindingSource;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private Components.CompulsoryStar compulsoryStar5;
        private Components.CompulsoryStar compulsoryStar2;
        private Components.CompulsoryStar compulsoryStar3;
        private Components.CompulsoryStar compulsoryStar4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeMeasuredDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recoveryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn standardSolutionAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn approximatedFinalConcDataGridViewTextBoxColumn;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecoveryPage));
            this.flowLayoutPanelEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.lblParameters = new LabelSubSubtitle();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.inpStandardSd = new InputField();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage2 = new GarnoRa.Components.TooltipImage();
            this.inpVolumeSd = new InputField();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.compulsoryStar5 = new GarnoRa.Components.CompulsoryStar();
            this.txtStdConc = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanelComparisons = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEditRecoveryTest = new LabelSubSubtitle();
            this.tooltipImage3 = new GarnoRa.Components.TooltipImage();
            this.inpRecovery = new InputField();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.compulsoryStar2 = new GarnoRa.Components.CompulsoryStar();
            this.dtMeasurement = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.compulsoryStar3 = new GarnoRa.Components.CompulsoryStar();
            this.txtConc = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.compulsoryStar4 = new GarnoRa.Components.CompulsoryStar();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new ButtonStyled();
            this.btnCancel = new ButtonStyled();
            this.lblRecoveryTests = new LabelSubSubtitle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dateTimeMeasuredDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recoveryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.standardSolutionAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.approximatedFinalConcDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recoveryTestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEdit = new ButtonStyled();
            this.btnRemove = new ButtonStyled();
            this.compulsoryStar1 = new GarnoRa.Components.CompulsoryStar();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.flowLayoutPanelEdit.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanelComparisons.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recoveryTestBindingSource)).BeginInit();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanelEdit
            // 
            this.flowLayoutPanelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelEdit.Controls.Add(this.lblParameters);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel12);
            resources.ApplyResources(this.flowLayoutPanelEdit, "flowLayoutPanelEdit");
            this.flowLayoutPanelEdit.Name = "flowLayoutPanelEdit";
            // 
            // lblParameters
            // 
            resources.ApplyResources(this.lblParameters, "lblParameters");
            this.lblParameters.Name = "lblParameters";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel2.Controls.Add(this.inpStandardSd);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = null;
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // inpStandardSd
            // 
            resources.ApplyResources(this.inpStandardSd, "inpStandardSd");
            this.inpStandardSd.BackColor = System.Drawing.Color.Transparent;
            this.inpStandardSd.Compulsory = true;
            this.inpStandardSd.DecimalPlaces = null;
            this.inpStandardSd.DoubleValue = null;
            this.inpStandardSd.FieldType = GarnoRa.InputFieldType.Float;
            this.inpStandardSd.IntegerValue = null;
            this.inpStandardSd.Max = null;
            this.inpStandardSd.Min = new double?(0D);
            this.inpStandardSd.Name = "inpStandardSd";
            this.inpStandardSd.NeededForNordtestReport = false;
            this.inpStandardSd.TextValue = "";
            this.inpStandardSd.Unit = "%";
            this.inpStandardSd.Valid = false;
            this.inpStandardSd.ValueChangeable = true;
            this.inpStandardSd.ValueChanged += new System.EventHandler(this.inpStandardSd_ValueChanged);
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage2);
            this.flowLayoutPanel3.Controls.Add(this.inpVolumeSd);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // tooltipImage2
            // 
            resources.ApplyResources(this.tooltipImage2, "tooltipImage2");
            this.tooltipImage2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage2.Image = null;
            this.tooltipImage2.Name = "tooltipImage2";
            this.tooltipImage2.TabStop = false;
            // 
            // inpVolumeSd
            // 
            resources.ApplyResources(this.inpVolumeSd, "inpVolumeSd");
            this.inpVolumeSd.BackColor = System.Drawing.Color.Transparent;
            this.inpVolumeSd.Compulsory = true;
            this.inpVolumeSd.DecimalPlaces = null;
            this.inpVolumeSd.DoubleValue = null;
            this.inpVolumeSd.FieldType = GarnoRa.InputFieldType.Float;
            this.inpVolumeSd.IntegerValue = null;
            this.inpVolumeSd.Max = null;
            this.inpVolumeSd.Min = new double?(0D);
            this.inpVolumeSd.Name = "inpVolumeSd";
            this.inpVolumeSd.NeededForNordtestReport = false;
            this.inpVolumeSd.TextValue = "";
            this.inpVolumeSd.Unit = "%";
            this.inpVolumeSd.Valid = false;
            this.inpVolumeSd.ValueChangeable = true;
            this.inpVolumeSd.ValueChanged += new System.EventHandler(this.inpVolumeSd_ValueChanged);
            // 
            // flowLayoutPanel13
            // 
            resources.ApplyResources(this.flowLayoutPanel13, "flowLayoutPanel13");
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.Controls.Add(this.label4);
            this.flowLayoutPanel14.Controls.Add(this.compulsoryStar5);
            this.flowLayoutPanel14.Controls.Add(this.txtStdConc);
            resources.ApplyResources(this.flowLayoutPanel14, "flowLayoutPanel14");
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // compulsoryStar5
            // 
            resources.ApplyResources(this.compulsoryStar5, "compulsoryStar5");
            this.compulsoryStar5.Compulsory = true;
            this.compulsoryStar5.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar5.Name = "compulsoryStar5";
            this.compulsoryStar5.StarCount = 2;
            // 
            // txtStdConc
            // 
            resources.ApplyResources(this.txtStdConc, "txtStdConc");
            this.txtStdConc.Name = "txtStdConc";
            this.txtStdConc.TextChanged += new System.EventHandler(this.txtStdConc_TextChanged);
            // 
            // flowLayoutPanel10
            // 
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // flowLayoutPanel12
            // 
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Controls.Add(this.label7);
            this.flowLayoutPanel12.Controls.Add(this.txtOther);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtOther
            // 
            resources.ApplyResources(this.txtOther, "txtOther");
            this.txtOther.Name = "txtOther";
            this.txtOther.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // flowLayoutPanelComparisons
            // 
            resources.ApplyResources(this.flowLayoutPanelComparisons, "flowLayoutPanelComparisons");
            this.flowLayoutPanelComparisons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelComparisons.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanelComparisons.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanelComparisons.Controls.Add(this.lblRecoveryTests);
            this.flowLayoutPanelComparisons.Controls.Add(this.dataGridView1);
            this.flowLayoutPanelComparisons.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanelComparisons.Name = "flowLayoutPanelComparisons";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel5.Controls.Add(this.inpRecovery);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel6);
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.lblEditRecoveryTest);
            this.flowLayoutPanel4.Controls.Add(this.tooltipImage3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // lblEditRecoveryTest
            // 
            resources.ApplyResources(this.lblEditRecoveryTest, "lblEditRecoveryTest");
            this.lblEditRecoveryTest.Name = "lblEditRecoveryTest";
            // 
            // tooltipImage3
            // 
            resources.ApplyResources(this.tooltipImage3, "tooltipImage3");
            this.tooltipImage3.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage3.Image = null;
            this.tooltipImage3.Name = "tooltipImage3";
            this.tooltipImage3.TabStop = false;
            // 
            // inpRecovery
            // 
            resources.ApplyResources(this.inpRecovery, "inpRecovery");
            this.inpRecovery.BackColor = System.Drawing.Color.Transparent;
            this.inpRecovery.Compulsory = true;
            this.inpRecovery.DecimalPlaces = null;
            this.inpRecovery.DoubleValue = null;
            this.inpRecovery.FieldType = GarnoRa.InputFieldType.Float;
            this.inpRecovery.IntegerValue = null;
            this.inpRecovery.Max = null;
            this.inpRecovery.Min = new double?(0D);
            this.inpRecovery.Name = "inpRecovery";
            this.inpRecovery.NeededForNordtestReport = false;
            this.inpRecovery.TextValue = "";
            this.inpRecovery.Unit = "%";
            this.inpRecovery.Valid = false;
            this.inpRecovery.ValueChangeable = true;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.label3);
            this.flowLayoutPanel8.Controls.Add(this.compulsoryStar2);
            this.flowLayoutPanel8.Controls.Add(this.dtMeasurement);
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // compulsoryStar2
            // 
            resources.ApplyResources(this.compulsoryStar2, "compulsoryStar2");
            this.compulsoryStar2.Compulsory = true;
            this.compulsoryStar2.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar2.Name = "compulsoryStar2";
            this.compulsoryStar2.StarCount = 2;
            // 
            // dtMeasurement
            // 
            this.dtMeasurement.Checked = false;
            resources.ApplyResources(this.dtMeasurement, "dtMeasurement");
            this.dtMeasurement.Name = "dtMeasurement";
            this.dtMeasurement.ShowCheckBox = true;
            // 
            // flowLayoutPanel11
            // 
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Controls.Add(this.label6);
            this.flowLayoutPanel11.Controls.Add(this.compulsoryStar3);
            this.flowLayoutPanel11.Controls.Add(this.txtConc);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // compulsoryStar3
            // 
            resources.ApplyResources(this.compulsoryStar3, "compulsoryStar3");
            this.compulsoryStar3.Compulsory = true;
            this.compulsoryStar3.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar3.Name = "compulsoryStar3";
            this.compulsoryStar3.StarCount = 2;
            // 
            // txtConc
            // 
            resources.ApplyResources(this.txtConc, "txtConc");
            this.txtConc.Name = "txtConc";
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.label5);
            this.flowLayoutPanel6.Controls.Add(this.txtAmount);
            this.flowLayoutPanel6.Controls.Add(this.compulsoryStar4);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtAmount
            // 
            resources.ApplyResources(this.txtAmount, "txtAmount");
            this.txtAmount.Name = "txtAmount";
            // 
            // compulsoryStar4
            // 
            resources.ApplyResources(this.compulsoryStar4, "compulsoryStar4");
            this.compulsoryStar4.Compulsory = true;
            this.compulsoryStar4.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar4.Name = "compulsoryStar4";
            this.compulsoryStar4.StarCount = 2;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.btnAdd);
            this.flowLayoutPanel7.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblRecoveryTests
            // 
            resources.ApplyResources(this.lblRecoveryTests, "lblRecoveryTests");
            this.lblRecoveryTests.Name = "lblRecoveryTests";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTimeMeasuredDataGridViewTextBoxColumn,
            this.recoveryDataGridViewTextBoxColumn,
            this.standardSolutionAmountDataGridViewTextBoxColumn,
            this.approximatedFinalConcDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.recoveryTestBindingSource;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // dateTimeMeasuredDataGridViewTextBoxColumn
            // 
            this.dateTimeMeasuredDataGridViewTextBoxColumn.DataPropertyName = "DateTimeMeasured";
            resources.ApplyResources(this.dateTimeMeasuredDataGridViewTextBoxColumn, "dateTimeMeasuredDataGridViewTextBoxColumn");
            this.dateTimeMeasuredDataGridViewTextBoxColumn.Name = "dateTimeMeasuredDataGridViewTextBoxColumn";
            this.dateTimeMeasuredDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // recoveryDataGridViewTextBoxColumn
            // 
            this.recoveryDataGridViewTextBoxColumn.DataPropertyName = "Recovery";
            resources.ApplyResources(this.recoveryDataGridViewTextBoxColumn, "recoveryDataGridViewTextBoxColumn");
            this.recoveryDataGridViewTextBoxColumn.Name = "recoveryDataGridViewTextBoxColumn";
            this.recoveryDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // standardSolutionAmountDataGridViewTextBoxColumn
            // 
            this.standardSolutionAmountDataGridViewTextBoxColumn.DataPropertyName = "StandardSolutionAmount";
            resources.ApplyResources(this.standardSolutionAmountDataGridViewTextBoxColumn, "standardSolutionAmountDataGridViewTextBoxColumn");
            this.standardSolutionAmountDataGridViewTextBoxColumn.Name = "standardSolutionAmountDataGridViewTextBoxColumn";
            this.standardSolutionAmountDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // approximatedFinalConcDataGridViewTextBoxColumn
            // 
            this.approximatedFinalConcDataGridViewTextBoxColumn.DataPropertyName = "ApproximatedFinalConc";
            resources.ApplyResources(this.approximatedFinalConcDataGridViewTextBoxColumn, "approximatedFinalConcDataGridViewTextBoxColumn");
            this.approximatedFinalConcDataGridViewTextBoxColumn.Name = "approximatedFinalConcDataGridViewTextBoxColumn";
            this.approximatedFinalConcDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // recoveryTestBindingSource
            // 
            this.recoveryTestBindingSource.DataSource = typeof(SolmeRenCalculator.RecoveryTest);
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.btnEdit);
            this.flowLayoutPanel9.Controls.Add(this.btnRemove);
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // compulsoryStar1
            // 
            resources.ApplyResources(this.compulsoryStar1, "compulsoryStar1");
            this.compulsoryStar1.Compulsory = true;
            this.compulsoryStar1.ForeColor = System.Drawing.Color.Red;
            this.compulsoryStar1.Name = "compulsoryStar1";
            this.compulsoryStar1.StarCount = 0;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanelEdit);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanelComparisons);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // RecoveryPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "RecoveryPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.RecoveryPage_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel4, 0);
            this.flowLayoutPanelEdit.ResumeLayout(false);
            this.flowLayoutPanelEdit.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowLayoutPanelComparisons.ResumeLayout(false);
            this.flowLayoutPanelComparisons.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recoveryTestBindingSource)).EndInit();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
