namespace GarnoRa
{
    partial class MainParametersPage
    {
        private System.ComponentModel.IContainer components;
        private LabelSubSubtitle lblReprod;
        private System.Windows.Forms.ComboBox drpReprod;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private LabelSubSubtitle lblMethodAndLabBias;
        private System.Windows.Forms.ComboBox drpMethodAndLab;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private InputField inpLow;
        private InputField inpUpper;
        private LabelSubSubtitle label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private GarnoRa.Components.TooltipImage tooltipImage2;
        private GarnoRa.Components.TooltipImage tooltipImage3;
        private GarnoRa.Components.TooltipImage tooltipImage1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private LabelSubSubtitle labelSubSubtitle1;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainParametersPage));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new LabelSubSubtitle();
            this.tooltipImage1 = new GarnoRa.Components.TooltipImage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.inpLow = new InputField();
            this.inpUpper = new InputField();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReprod = new LabelSubSubtitle();
            this.tooltipImage2 = new GarnoRa.Components.TooltipImage();
            this.drpReprod = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMethodAndLabBias = new LabelSubSubtitle();
            this.tooltipImage3 = new GarnoRa.Components.TooltipImage();
            this.drpMethodAndLab = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSubSubtitle1 = new LabelSubSubtitle();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.drpReprod);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.drpMethodAndLab);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.label2);
            this.flowLayoutPanel3.Controls.Add(this.tooltipImage1);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tooltipImage1
            // 
            resources.ApplyResources(this.tooltipImage1, "tooltipImage1");
            this.tooltipImage1.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage1.Image = null;
            this.tooltipImage1.Name = "tooltipImage1";
            this.tooltipImage1.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.inpLow);
            this.flowLayoutPanel2.Controls.Add(this.inpUpper);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // inpLow
            // 
            resources.ApplyResources(this.inpLow, "inpLow");
            this.inpLow.BackColor = System.Drawing.Color.Transparent;
            this.inpLow.Compulsory = false;
            this.inpLow.DecimalPlaces = null;
            this.inpLow.DoubleValue = null;
            this.inpLow.FieldType = InputFieldType.Float;
            this.inpLow.IntegerValue = null;
            this.inpLow.Max = null;
            this.inpLow.Min = 0D;
            this.inpLow.Name = "inpLow";
            this.inpLow.NeededForNordtestReport = false;
            this.inpLow.TextValue = "";
            this.inpLow.Unit = "";
            this.inpLow.Valid = false;
            this.inpLow.ValueChangeable = true;
            this.inpLow.ValueChanged += new System.EventHandler(this.inpLow_ValueChanged);
            // 
            // inpUpper
            // 
            resources.ApplyResources(this.inpUpper, "inpUpper");
            this.inpUpper.BackColor = System.Drawing.Color.Transparent;
            this.inpUpper.Compulsory = false;
            this.inpUpper.DecimalPlaces = null;
            this.inpUpper.DoubleValue = null;
            this.inpUpper.FieldType = InputFieldType.Float;
            this.inpUpper.IntegerValue = null;
            this.inpUpper.Max = null;
            this.inpUpper.Min = 0D;
            this.inpUpper.Name = "inpUpper";
            this.inpUpper.NeededForNordtestReport = false;
            this.inpUpper.TextValue = "";
            this.inpUpper.Unit = "";
            this.inpUpper.Valid = false;
            this.inpUpper.ValueChangeable = true;
            this.inpUpper.ValueChanged += new System.EventHandler(this.inpUpper_ValueChanged);
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.lblReprod);
            this.flowLayoutPanel4.Controls.Add(this.tooltipImage2);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // lblReprod
            // 
            resources.ApplyResources(this.lblReprod, "lblReprod");
            this.lblReprod.Name = "lblReprod";
            // 
            // tooltipImage2
            // 
            resources.ApplyResources(this.tooltipImage2, "tooltipImage2");
            this.tooltipImage2.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage2.Image = null;
            this.tooltipImage2.Name = "tooltipImage2";
            this.tooltipImage2.TabStop = false;
            // 
            // drpReprod
            // 
            this.drpReprod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpReprod.FormattingEnabled = true;
            resources.ApplyResources(this.drpReprod, "drpReprod");
            this.drpReprod.Name = "drpReprod";
            this.drpReprod.SelectedIndexChanged += new System.EventHandler(this.drpReprod_SelectedIndexChanged);
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.lblMethodAndLabBias);
            this.flowLayoutPanel5.Controls.Add(this.tooltipImage3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // lblMethodAndLabBias
            // 
            resources.ApplyResources(this.lblMethodAndLabBias, "lblMethodAndLabBias");
            this.lblMethodAndLabBias.Name = "lblMethodAndLabBias";
            // 
            // tooltipImage3
            // 
            resources.ApplyResources(this.tooltipImage3, "tooltipImage3");
            this.tooltipImage3.BackColor = System.Drawing.Color.Transparent;
            this.tooltipImage3.Image = null;
            this.tooltipImage3.Name = "tooltipImage3";
            this.tooltipImage3.TabStop = false;
            // 
            // drpMethodAndLab
            // 
            this.drpMethodAndLab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpMethodAndLab.FormattingEnabled = true;
            resources.ApplyResources(this.drpMethodAndLab, "drpMethodAndLab");
            this.drpMethodAndLab.Name = "drpMethodAndLab";
            this.drpMethodAndLab.SelectedIndexChanged += new System.EventHandler(this.drpMethodAndLab_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel6, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.labelSubSubtitle1);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // labelSubSubtitle1
            // 
            resources.ApplyResources(this.labelSubSubtitle1, "labelSubSubtitle1");
            this.labelSubSubtitle1.Name = "labelSubSubtitle1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // MainParametersPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MainParametersPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MainParameters_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
