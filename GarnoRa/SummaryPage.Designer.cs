namespace GarnoRa
{
    partial class SummaryPage
    {
        /// <summary> 
        /// Designer variable used to keep track of non-visual components.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryPage));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.torbenexWebBrowser1 = new GarnoRa.Components.TorbenexWebBrowser();
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.tbComments = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel8.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.torbenexWebBrowser1);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel8);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// torbenexWebBrowser1
			// 
			this.torbenexWebBrowser1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.torbenexWebBrowser1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.torbenexWebBrowser1.CausesValidation = false;
			resources.ApplyResources(this.torbenexWebBrowser1, "torbenexWebBrowser1");
			this.torbenexWebBrowser1.IsWebBrowserContextMenuEnabled = true;
			this.torbenexWebBrowser1.Name = "torbenexWebBrowser1";
			// 
			// flowLayoutPanel8
			// 
			this.flowLayoutPanel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLayoutPanel8.Controls.Add(this.label1);
			this.flowLayoutPanel8.Controls.Add(this.tbComments);
			resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tbComments
			// 
			resources.ApplyResources(this.tbComments, "tbComments");
			this.tbComments.Name = "tbComments";
			this.tbComments.TextChanged += new System.EventHandler(this.tbComments_TextChanged);
			this.tbComments.Validated += new System.EventHandler(this.tbComments_Validated);
			// 
			// SummaryPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SummaryPage";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.SummaryPage_Load);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel8.ResumeLayout(false);
			this.flowLayoutPanel8.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private GarnoRa.Components.TorbenexWebBrowser torbenexWebBrowser1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbComments;
	}
}
