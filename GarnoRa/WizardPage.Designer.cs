using GarnoRa.Components;
namespace GarnoRa
{
    partial class WizardPage
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardPage));
            this.lblWizardTitle = new LabelTitle();
            this.lblWizardPageTitle = new LabelSubtitle();
            this.tableLayoutButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnBack = new ButtonStyled();
            this.btnNext = new ButtonStyled();
            this.flowLayoutPanel100 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel101 = new System.Windows.Forms.FlowLayoutPanel();
            this.compulsoryStar1000 = new GarnoRa.Components.CompulsoryStar();
            this.label100 = new System.Windows.Forms.Label();
            this.flowLayoutPanel102 = new System.Windows.Forms.FlowLayoutPanel();
            this.compulsoryStar2000 = new GarnoRa.Components.CompulsoryStar();
            this.label101 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1000 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1000 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel7001 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1001 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSaveCL = new ButtonStyled();
            this.btnCancelCL = new ButtonStyled();
            this.btnSettings = new ButtonStyled();
            this.flowLayoutPanel6001 = new System.Windows.Forms.FlowLayoutPanel();
            this.label9001 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutButtons.SuspendLayout();
            this.flowLayoutPanel100.SuspendLayout();
            this.flowLayoutPanel101.SuspendLayout();
            this.flowLayoutPanel102.SuspendLayout();
            this.flowLayoutPanel1000.SuspendLayout();
            this.tableLayoutPanel1000.SuspendLayout();
            this.flowLayoutPanel7001.SuspendLayout();
            this.flowLayoutPanel1001.SuspendLayout();
            this.flowLayoutPanel6001.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWizardTitle
            // 
            resources.ApplyResources(this.lblWizardTitle, "lblWizardTitle");
            this.lblWizardTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(36)))), ((int)(((byte)(41)))));
            this.lblWizardTitle.Name = "lblWizardTitle";
            // 
            // lblWizardPageTitle
            // 
            resources.ApplyResources(this.lblWizardPageTitle, "lblWizardPageTitle");
            this.lblWizardPageTitle.Name = "lblWizardPageTitle";
            // 
            // tableLayoutButtons
            // 
            resources.ApplyResources(this.tableLayoutButtons, "tableLayoutButtons");
            this.tableLayoutButtons.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutButtons.Controls.Add(this.btnNext, 2, 0);
            this.tableLayoutButtons.Controls.Add(this.flowLayoutPanel100, 1, 0);
            this.tableLayoutButtons.Name = "tableLayoutButtons";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.OnBackClick);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.OnNextClick);
            // 
            // flowLayoutPanel100
            // 
            resources.ApplyResources(this.flowLayoutPanel100, "flowLayoutPanel100");
            this.flowLayoutPanel100.Controls.Add(this.flowLayoutPanel101);
            this.flowLayoutPanel100.Controls.Add(this.flowLayoutPanel102);
            this.flowLayoutPanel100.Name = "flowLayoutPanel100";
            // 
            // flowLayoutPanel101
            // 
            resources.ApplyResources(this.flowLayoutPanel101, "flowLayoutPanel101");
            this.flowLayoutPanel101.Controls.Add(this.compulsoryStar1000);
            this.flowLayoutPanel101.Controls.Add(this.label100);
            this.flowLayoutPanel101.Name = "flowLayoutPanel101";
            // 
            // compulsoryStar1000
            // 
            resources.ApplyResources(this.compulsoryStar1000, "compulsoryStar1000");
            this.compulsoryStar1000.Compulsory = true;
            this.compulsoryStar1000.ForeColor = System.Drawing.Color.Red;
            this.compulsoryStar1000.Name = "compulsoryStar1000";
            // 
            // label100
            // 
            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";
            // 
            // flowLayoutPanel102
            // 
            resources.ApplyResources(this.flowLayoutPanel102, "flowLayoutPanel102");
            this.flowLayoutPanel102.Controls.Add(this.compulsoryStar2000);
            this.flowLayoutPanel102.Controls.Add(this.label101);
            this.flowLayoutPanel102.Name = "flowLayoutPanel102";
            // 
            // compulsoryStar2000
            // 
            resources.ApplyResources(this.compulsoryStar2000, "compulsoryStar2000");
            this.compulsoryStar2000.Compulsory = true;
            this.compulsoryStar2000.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar2000.Name = "compulsoryStar2000";
            this.compulsoryStar2000.StarCount = 2;
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // flowLayoutPanel1000
            // 
            this.flowLayoutPanel1000.Controls.Add(this.lblWizardTitle);
            this.flowLayoutPanel1000.Controls.Add(this.lblWizardPageTitle);
            resources.ApplyResources(this.flowLayoutPanel1000, "flowLayoutPanel1000");
            this.flowLayoutPanel1000.Name = "flowLayoutPanel1000";
            // 
            // tableLayoutPanel1000
            // 
            resources.ApplyResources(this.tableLayoutPanel1000, "tableLayoutPanel1000");
            this.tableLayoutPanel1000.Controls.Add(this.flowLayoutPanel7001, 0, 1);
            this.tableLayoutPanel1000.Controls.Add(this.flowLayoutPanel1000, 0, 0);
            this.tableLayoutPanel1000.Controls.Add(this.pictureBox1, 1, 0);
            this.tableLayoutPanel1000.Name = "tableLayoutPanel1000";
            // 
            // flowLayoutPanel7001
            // 
            this.flowLayoutPanel7001.Controls.Add(this.flowLayoutPanel1001);
            this.flowLayoutPanel7001.Controls.Add(this.flowLayoutPanel6001);
            resources.ApplyResources(this.flowLayoutPanel7001, "flowLayoutPanel7001");
            this.flowLayoutPanel7001.Name = "flowLayoutPanel7001";
            // 
            // flowLayoutPanel1001
            // 
            resources.ApplyResources(this.flowLayoutPanel1001, "flowLayoutPanel1001");
            this.flowLayoutPanel1001.Controls.Add(this.btnSaveCL);
            this.flowLayoutPanel1001.Controls.Add(this.btnCancelCL);
            this.flowLayoutPanel1001.Controls.Add(this.btnSettings);
            this.flowLayoutPanel1001.Name = "flowLayoutPanel1001";
            // 
            // btnSaveCL
            // 
            resources.ApplyResources(this.btnSaveCL, "btnSaveCL");
            this.btnSaveCL.Name = "btnSaveCL";
            this.btnSaveCL.UseVisualStyleBackColor = true;
            this.btnSaveCL.Click += new System.EventHandler(this.btnSaveCL_Click);
            // 
            // btnCancelCL
            // 
            resources.ApplyResources(this.btnCancelCL, "btnCancelCL");
            this.btnCancelCL.Name = "btnCancelCL";
            this.btnCancelCL.UseVisualStyleBackColor = true;
            this.btnCancelCL.Click += new System.EventHandler(this.btnCancelCL_Click);
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // flowLayoutPanel6001
            // 
            this.flowLayoutPanel6001.Controls.Add(this.label9001);
            resources.ApplyResources(this.flowLayoutPanel6001, "flowLayoutPanel6001");
            this.flowLayoutPanel6001.Name = "flowLayoutPanel6001";
            // 
            // label9001
            // 
            resources.ApplyResources(this.label9001, "label9001");
            this.label9001.Name = "label9001";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel1000.SetRowSpan(this.pictureBox1, 2);
            this.pictureBox1.TabStop = false;
            // 
            // WizardPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1000);
            this.Controls.Add(this.tableLayoutButtons);
            this.DoubleBuffered = true;
            this.Name = "WizardPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.WizardPage_Load);
            this.tableLayoutButtons.ResumeLayout(false);
            this.tableLayoutButtons.PerformLayout();
            this.flowLayoutPanel100.ResumeLayout(false);
            this.flowLayoutPanel100.PerformLayout();
            this.flowLayoutPanel101.ResumeLayout(false);
            this.flowLayoutPanel101.PerformLayout();
            this.flowLayoutPanel102.ResumeLayout(false);
            this.flowLayoutPanel102.PerformLayout();
            this.flowLayoutPanel1000.ResumeLayout(false);
            this.flowLayoutPanel1000.PerformLayout();
            this.tableLayoutPanel1000.ResumeLayout(false);
            this.flowLayoutPanel7001.ResumeLayout(false);
            this.flowLayoutPanel7001.PerformLayout();
            this.flowLayoutPanel1001.ResumeLayout(false);
            this.flowLayoutPanel6001.ResumeLayout(false);
            this.flowLayoutPanel6001.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected LabelSubtitle lblWizardPageTitle;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutButtons;
        private ButtonStyled btnNext;
        private ButtonStyled btnBack;
        private LabelTitle lblWizardTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel100;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel101;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel102;
        private CompulsoryStar compulsoryStar2000;
        private System.Windows.Forms.Label label101;
        private CompulsoryStar compulsoryStar1000;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1000;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1000;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1001;
        private ButtonStyled btnSaveCL;
        private ButtonStyled btnCancelCL;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label9001;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7001;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6001;
        private ButtonStyled btnSettings;
    }
}
