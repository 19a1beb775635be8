namespace GarnoRa
{
    partial class CrmPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrmPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEditCrm = new GarnoRa.LabelSubSubtitle();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.btnBring = new GarnoRa.ButtonStyled();
            this.btnDeleteWorksheet = new GarnoRa.ButtonStyled();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage4 = new GarnoRa.Components.TooltipImage();
            this.inpMeasuredConcSd = new GarnoRa.InputField();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage3 = new GarnoRa.Components.TooltipImage();
            this.inpMeasuredConc = new GarnoRa.InputField();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage5 = new GarnoRa.Components.TooltipImage();
            this.inpFieldMeasuredConcN = new GarnoRa.InputField();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage2 = new GarnoRa.Components.TooltipImage();
            this.inpCertConcSd = new GarnoRa.InputField();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipImage6 = new GarnoRa.Components.TooltipImage();
            this.inpCertConc = new GarnoRa.InputField();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.compulsoryStar3 = new GarnoRa.Components.CompulsoryStar();
            this.dtCSFrom = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.compulsoryStar4 = new GarnoRa.Components.CompulsoryStar();
            this.dtCSTo = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.compulsoryStar5 = new GarnoRa.Components.CompulsoryStar();
            this.txtCSMatrix = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCSOther = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new GarnoRa.ButtonStyled();
            this.btnAdd = new GarnoRa.ButtonStyled();
            this.flowLayoutPanelComparisons = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCrms = new GarnoRa.LabelSubSubtitle();
            this.dgCrms = new System.Windows.Forms.DataGridView();
            this.certifiedConcDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CertifiedConcSe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultConcDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultSdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTimeTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTimeFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matrix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdditionalInformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crmBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemove = new GarnoRa.ButtonStyled();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEdit = new GarnoRa.ButtonStyled();
            this.crmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.crmBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelEdit.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelComparisons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCrms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crmBindingSource1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crmBindingSource)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crmBindingSource2)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanelMain
            // 
            this.flowLayoutPanelMain.Controls.Add(this.flowLayoutPanelEdit);
            this.flowLayoutPanelMain.Controls.Add(this.flowLayoutPanelComparisons);
            resources.ApplyResources(this.flowLayoutPanelMain, "flowLayoutPanelMain");
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            // 
            // flowLayoutPanelEdit
            // 
            resources.ApplyResources(this.flowLayoutPanelEdit, "flowLayoutPanelEdit");
            this.flowLayoutPanelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanelEdit.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanelEdit.Name = "flowLayoutPanelEdit";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.lblEditCrm);
            this.flowLayoutPanel6.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel6.Controls.Add(this.btnBring);
            this.flowLayoutPanel6.Controls.Add(this.btnDeleteWorksheet);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // lblEditCrm
            // 
            resources.ApplyResources(this.lblEditCrm, "lblEditCrm");
            this.lblEditCrm.Name = "lblEditCrm";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = null;
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // btnBring
            // 
            resources.ApplyResources(this.btnBring, "btnBring");
            this.btnBring.Name = "btnBring";
            this.btnBring.UseVisualStyleBackColor = true;
            this.btnBring.Click += new System.EventHandler(this.btnBring_Click);
            // 
            // btnDeleteWorksheet
            // 
            resources.ApplyResources(this.btnDeleteWorksheet, "btnDeleteWorksheet");
            this.btnDeleteWorksheet.Name = "btnDeleteWorksheet";
            this.btnDeleteWorksheet.UseVisualStyleBackColor = false;
            this.btnDeleteWorksheet.Click += new System.EventHandler(this.btnDeleteWorksheet_Click);
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel12.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.tooltipImage4);
            this.flowLayoutPanel4.Controls.Add(this.inpMeasuredConcSd);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // tooltipImage4
            // 
            resources.ApplyResources(this.tooltipImage4, "tooltipImage4");
            this.tooltipImage4.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage4.Image = null;
            this.tooltipImage4.Name = "tooltipImage4";
            this.tooltipImage4.TabStop = false;
            // 
            // inpMeasuredConcSd
            // 
            resources.ApplyResources(this.inpMeasuredConcSd, "inpMeasuredConcSd");
            this.inpMeasuredConcSd.BackColor = System.Drawing.Color.Transparent;
            this.inpMeasuredConcSd.Compulsory = true;
            this.inpMeasuredConcSd.DecimalPlaces = null;
            this.inpMeasuredConcSd.DoubleValue = null;
            this.inpMeasuredConcSd.FieldType = GarnoRa.InputFieldType.Float;
            this.inpMeasuredConcSd.IntegerValue = null;
            this.inpMeasuredConcSd.Max = null;
            this.inpMeasuredConcSd.Min = 0D;
            this.inpMeasuredConcSd.Name = "inpMeasuredConcSd";
            this.inpMeasuredConcSd.NeededForNordtestReport = false;
            this.inpMeasuredConcSd.TextValue = "";
            this.inpMeasuredConcSd.Unit = "%";
            this.inpMeasuredConcSd.Valid = false;
            this.inpMeasuredConcSd.ValueChangeable = true;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage3);
            this.flowLayoutPanel3.Controls.Add(this.inpMeasuredConc);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // tooltipImage3
            // 
            resources.ApplyResources(this.tooltipImage3, "tooltipImage3");
            this.tooltipImage3.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage3.Image = null;
            this.tooltipImage3.Name = "tooltipImage3";
            this.tooltipImage3.TabStop = false;
            // 
            // inpMeasuredConc
            // 
            resources.ApplyResources(this.inpMeasuredConc, "inpMeasuredConc");
            this.inpMeasuredConc.BackColor = System.Drawing.Color.Transparent;
            this.inpMeasuredConc.Compulsory = true;
            this.inpMeasuredConc.DecimalPlaces = null;
            this.inpMeasuredConc.DoubleValue = null;
            this.inpMeasuredConc.FieldType = GarnoRa.InputFieldType.Float;
            this.inpMeasuredConc.IntegerValue = null;
            this.inpMeasuredConc.Max = null;
            this.inpMeasuredConc.Min = 0D;
            this.inpMeasuredConc.Name = "inpMeasuredConc";
            this.inpMeasuredConc.NeededForNordtestReport = false;
            this.inpMeasuredConc.TextValue = "";
            this.inpMeasuredConc.Unit = null;
            this.inpMeasuredConc.Valid = false;
            this.inpMeasuredConc.ValueChangeable = true;
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.tooltipImage5);
            this.flowLayoutPanel5.Controls.Add(this.inpFieldMeasuredConcN);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // tooltipImage5
            // 
            resources.ApplyResources(this.tooltipImage5, "tooltipImage5");
            this.tooltipImage5.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage5.Image = null;
            this.tooltipImage5.Name = "tooltipImage5";
            this.tooltipImage5.TabStop = false;
            // 
            // inpFieldMeasuredConcN
            // 
            resources.ApplyResources(this.inpFieldMeasuredConcN, "inpFieldMeasuredConcN");
            this.inpFieldMeasuredConcN.BackColor = System.Drawing.Color.Transparent;
            this.inpFieldMeasuredConcN.Compulsory = true;
            this.inpFieldMeasuredConcN.DecimalPlaces = 0;
            this.inpFieldMeasuredConcN.DoubleValue = null;
            this.inpFieldMeasuredConcN.FieldType = GarnoRa.InputFieldType.Integer;
            this.inpFieldMeasuredConcN.IntegerValue = null;
            this.inpFieldMeasuredConcN.Max = null;
            this.inpFieldMeasuredConcN.Min = 0D;
            this.inpFieldMeasuredConcN.Name = "inpFieldMeasuredConcN";
            this.inpFieldMeasuredConcN.NeededForNordtestReport = false;
            this.inpFieldMeasuredConcN.TextValue = "";
            this.inpFieldMeasuredConcN.Unit = null;
            this.inpFieldMeasuredConcN.Valid = false;
            this.inpFieldMeasuredConcN.ValueChangeable = true;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.tooltipImage2);
            this.flowLayoutPanel2.Controls.Add(this.inpCertConcSd);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // tooltipImage2
            // 
            resources.ApplyResources(this.tooltipImage2, "tooltipImage2");
            this.tooltipImage2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage2.Image = null;
            this.tooltipImage2.Name = "tooltipImage2";
            this.tooltipImage2.TabStop = false;
            // 
            // inpCertConcSd
            // 
            resources.ApplyResources(this.inpCertConcSd, "inpCertConcSd");
            this.inpCertConcSd.BackColor = System.Drawing.Color.Transparent;
            this.inpCertConcSd.Compulsory = true;
            this.inpCertConcSd.DecimalPlaces = null;
            this.inpCertConcSd.DoubleValue = null;
            this.inpCertConcSd.FieldType = GarnoRa.InputFieldType.Float;
            this.inpCertConcSd.IntegerValue = null;
            this.inpCertConcSd.Max = null;
            this.inpCertConcSd.Min = 0D;
            this.inpCertConcSd.Name = "inpCertConcSd";
            this.inpCertConcSd.NeededForNordtestReport = false;
            this.inpCertConcSd.TextValue = "";
            this.inpCertConcSd.Unit = "%";
            this.inpCertConcSd.Valid = false;
            this.inpCertConcSd.ValueChangeable = true;
            // 
            // flowLayoutPanel7
            // 
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Controls.Add(this.tooltipImage6);
            this.flowLayoutPanel7.Controls.Add(this.inpCertConc);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // tooltipImage6
            // 
            resources.ApplyResources(this.tooltipImage6, "tooltipImage6");
            this.tooltipImage6.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage6.Image = null;
            this.tooltipImage6.Name = "tooltipImage6";
            this.tooltipImage6.TabStop = false;
            // 
            // inpCertConc
            // 
            resources.ApplyResources(this.inpCertConc, "inpCertConc");
            this.inpCertConc.BackColor = System.Drawing.Color.Transparent;
            this.inpCertConc.Compulsory = true;
            this.inpCertConc.DecimalPlaces = null;
            this.inpCertConc.DoubleValue = null;
            this.inpCertConc.FieldType = GarnoRa.InputFieldType.Float;
            this.inpCertConc.IntegerValue = null;
            this.inpCertConc.Max = null;
            this.inpCertConc.Min = 0D;
            this.inpCertConc.Name = "inpCertConc";
            this.inpCertConc.NeededForNordtestReport = false;
            this.inpCertConc.TextValue = "";
            this.inpCertConc.Unit = null;
            this.inpCertConc.Valid = false;
            this.inpCertConc.ValueChangeable = true;
            // 
            // flowLayoutPanel8
            // 
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel8.Controls.Add(this.dtCSFrom);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // flowLayoutPanel13
            // 
            resources.ApplyResources(this.flowLayoutPanel13, "flowLayoutPanel13");
            this.flowLayoutPanel13.Controls.Add(this.label3);
            this.flowLayoutPanel13.Controls.Add(this.compulsoryStar3);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // compulsoryStar3
            // 
            resources.ApplyResources(this.compulsoryStar3, "compulsoryStar3");
            this.compulsoryStar3.Compulsory = true;
            this.compulsoryStar3.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar3.Name = "compulsoryStar3";
            this.compulsoryStar3.StarCount = 2;
            // 
            // dtCSFrom
            // 
            this.dtCSFrom.Checked = false;
            resources.ApplyResources(this.dtCSFrom, "dtCSFrom");
            this.dtCSFrom.Name = "dtCSFrom";
            this.dtCSFrom.ShowCheckBox = true;
            // 
            // flowLayoutPanel9
            // 
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanel9.Controls.Add(this.dtCSTo);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            // 
            // flowLayoutPanel14
            // 
            resources.ApplyResources(this.flowLayoutPanel14, "flowLayoutPanel14");
            this.flowLayoutPanel14.Controls.Add(this.label4);
            this.flowLayoutPanel14.Controls.Add(this.compulsoryStar4);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // compulsoryStar4
            // 
            resources.ApplyResources(this.compulsoryStar4, "compulsoryStar4");
            this.compulsoryStar4.Compulsory = true;
            this.compulsoryStar4.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar4.Name = "compulsoryStar4";
            this.compulsoryStar4.StarCount = 2;
            // 
            // dtCSTo
            // 
            this.dtCSTo.Checked = false;
            resources.ApplyResources(this.dtCSTo, "dtCSTo");
            this.dtCSTo.Name = "dtCSTo";
            this.dtCSTo.ShowCheckBox = true;
            // 
            // flowLayoutPanel10
            // 
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Controls.Add(this.flowLayoutPanel15);
            this.flowLayoutPanel10.Controls.Add(this.txtCSMatrix);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // flowLayoutPanel15
            // 
            resources.ApplyResources(this.flowLayoutPanel15, "flowLayoutPanel15");
            this.flowLayoutPanel15.Controls.Add(this.label5);
            this.flowLayoutPanel15.Controls.Add(this.compulsoryStar5);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // compulsoryStar5
            // 
            resources.ApplyResources(this.compulsoryStar5, "compulsoryStar5");
            this.compulsoryStar5.Compulsory = true;
            this.compulsoryStar5.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar5.Name = "compulsoryStar5";
            this.compulsoryStar5.StarCount = 2;
            // 
            // txtCSMatrix
            // 
            resources.ApplyResources(this.txtCSMatrix, "txtCSMatrix");
            this.txtCSMatrix.Name = "txtCSMatrix";
            // 
            // flowLayoutPanel11
            // 
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Controls.Add(this.label6);
            this.flowLayoutPanel11.Controls.Add(this.txtCSOther);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtCSOther
            // 
            resources.ApplyResources(this.txtCSOther, "txtCSOther");
            this.txtCSOther.Name = "txtCSOther";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // flowLayoutPanelComparisons
            // 
            this.flowLayoutPanelComparisons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelComparisons.Controls.Add(this.lblCrms);
            this.flowLayoutPanelComparisons.Controls.Add(this.dgCrms);
            this.flowLayoutPanelComparisons.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.flowLayoutPanelComparisons, "flowLayoutPanelComparisons");
            this.flowLayoutPanelComparisons.Name = "flowLayoutPanelComparisons";
            // 
            // lblCrms
            // 
            resources.ApplyResources(this.lblCrms, "lblCrms");
            this.lblCrms.Name = "lblCrms";
            // 
            // dgCrms
            // 
            this.dgCrms.AllowUserToAddRows = false;
            this.dgCrms.AllowUserToDeleteRows = false;
            this.dgCrms.AllowUserToResizeColumns = false;
            this.dgCrms.AllowUserToResizeRows = false;
            this.dgCrms.AutoGenerateColumns = false;
            this.dgCrms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCrms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.certifiedConcDataGridViewTextBoxColumn,
            this.CertifiedConcSe,
            this.resultConcDataGridViewTextBoxColumn,
            this.resultSdDataGridViewTextBoxColumn,
            this.resultNDataGridViewTextBoxColumn,
            this.DateTimeTo,
            this.DateTimeFrom,
            this.Matrix,
            this.AdditionalInformation});
            this.dgCrms.DataSource = this.crmBindingSource1;
            resources.ApplyResources(this.dgCrms, "dgCrms");
            this.dgCrms.MultiSelect = false;
            this.dgCrms.Name = "dgCrms";
            this.dgCrms.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCrms.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCrms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCrms.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgCrms_CellFormatting);
            // 
            // certifiedConcDataGridViewTextBoxColumn
            // 
            this.certifiedConcDataGridViewTextBoxColumn.DataPropertyName = "CertifiedConc";
            resources.ApplyResources(this.certifiedConcDataGridViewTextBoxColumn, "certifiedConcDataGridViewTextBoxColumn");
            this.certifiedConcDataGridViewTextBoxColumn.Name = "certifiedConcDataGridViewTextBoxColumn";
            this.certifiedConcDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CertifiedConcSe
            // 
            this.CertifiedConcSe.DataPropertyName = "CertifiedConcSe";
            resources.ApplyResources(this.CertifiedConcSe, "CertifiedConcSe");
            this.CertifiedConcSe.Name = "CertifiedConcSe";
            this.CertifiedConcSe.ReadOnly = true;
            // 
            // resultConcDataGridViewTextBoxColumn
            // 
            this.resultConcDataGridViewTextBoxColumn.DataPropertyName = "ResultConc";
            resources.ApplyResources(this.resultConcDataGridViewTextBoxColumn, "resultConcDataGridViewTextBoxColumn");
            this.resultConcDataGridViewTextBoxColumn.Name = "resultConcDataGridViewTextBoxColumn";
            this.resultConcDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultSdDataGridViewTextBoxColumn
            // 
            this.resultSdDataGridViewTextBoxColumn.DataPropertyName = "ResultSd";
            resources.ApplyResources(this.resultSdDataGridViewTextBoxColumn, "resultSdDataGridViewTextBoxColumn");
            this.resultSdDataGridViewTextBoxColumn.Name = "resultSdDataGridViewTextBoxColumn";
            this.resultSdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultNDataGridViewTextBoxColumn
            // 
            this.resultNDataGridViewTextBoxColumn.DataPropertyName = "ResultN";
            resources.ApplyResources(this.resultNDataGridViewTextBoxColumn, "resultNDataGridViewTextBoxColumn");
            this.resultNDataGridViewTextBoxColumn.Name = "resultNDataGridViewTextBoxColumn";
            this.resultNDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DateTimeTo
            // 
            this.DateTimeTo.DataPropertyName = "DateTimeFrom";
            resources.ApplyResources(this.DateTimeTo, "DateTimeTo");
            this.DateTimeTo.Name = "DateTimeTo";
            this.DateTimeTo.ReadOnly = true;
            // 
            // DateTimeFrom
            // 
            this.DateTimeFrom.DataPropertyName = "DateTimeTo";
            resources.ApplyResources(this.DateTimeFrom, "DateTimeFrom");
            this.DateTimeFrom.Name = "DateTimeFrom";
            this.DateTimeFrom.ReadOnly = true;
            // 
            // Matrix
            // 
            this.Matrix.DataPropertyName = "Matrix";
            resources.ApplyResources(this.Matrix, "Matrix");
            this.Matrix.Name = "Matrix";
            this.Matrix.ReadOnly = true;
            // 
            // AdditionalInformation
            // 
            this.AdditionalInformation.DataPropertyName = "AdditionalInformation";
            resources.ApplyResources(this.AdditionalInformation, "AdditionalInformation");
            this.AdditionalInformation.Name = "AdditionalInformation";
            this.AdditionalInformation.ReadOnly = true;
            // 
            // crmBindingSource1
            // 
            this.crmBindingSource1.DataSource = typeof(SolmeRenCalculator.Crm);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnRemove, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel16, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.flowLayoutPanel16, "flowLayoutPanel16");
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // crmBindingSource
            // 
            this.crmBindingSource.DataSource = typeof(SolmeRenCalculator.Crm);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanelMain, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // crmBindingSource2
            // 
            this.crmBindingSource2.DataSource = typeof(SolmeRenCalculator.Crm);
            // 
            // CrmPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "CrmPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.CrmPage_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelMain.PerformLayout();
            this.flowLayoutPanelEdit.ResumeLayout(false);
            this.flowLayoutPanelEdit.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanelComparisons.ResumeLayout(false);
            this.flowLayoutPanelComparisons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCrms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crmBindingSource1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.crmBindingSource)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.crmBindingSource2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private GarnoRa.InputField inpCertConc;
        private GarnoRa.InputField inpCertConcSd;
        private GarnoRa.InputField inpMeasuredConc;
        private GarnoRa.InputField inpMeasuredConcSd;
        private GarnoRa.InputField inpFieldMeasuredConcN;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEdit;
        private GarnoRa.LabelSubSubtitle lblEditCrm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GarnoRa.ButtonStyled btnCancel;
        private GarnoRa.ButtonStyled btnAdd;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelComparisons;
        private GarnoRa.LabelSubSubtitle lblCrms;
        private System.Windows.Forms.DataGridView dgCrms;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private GarnoRa.ButtonStyled btnEdit;
        private GarnoRa.ButtonStyled btnRemove;
        private System.Windows.Forms.BindingSource crmBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private GarnoRa.Components.TooltipImage tooltipImage2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private GarnoRa.Components.TooltipImage tooltipImage3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private GarnoRa.Components.TooltipImage tooltipImage4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private GarnoRa.Components.TooltipImage tooltipImage5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private GarnoRa.Components.TooltipImage tooltipImage1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private GarnoRa.Components.TooltipImage tooltipImage6;
        private GarnoRa.ButtonStyled btnBring;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtCSFrom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtCSTo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCSMatrix;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCSOther;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.BindingSource crmBindingSource1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private GarnoRa.Components.CompulsoryStar compulsoryStar3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private GarnoRa.Components.CompulsoryStar compulsoryStar4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private GarnoRa.Components.CompulsoryStar compulsoryStar5;
        private GarnoRa.ButtonStyled btnDeleteWorksheet;
        private System.Windows.Forms.BindingSource crmBindingSource2;
        private System.Windows.Forms.DataGridViewTextBoxColumn certifiedConcDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CertifiedConcSe;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultConcDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultSdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultNDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matrix;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalInformation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
    }
}
