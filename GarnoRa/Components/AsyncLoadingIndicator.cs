/*
 * A user control that shows a label and a picture together while work runs: Loading makes both
 * visible and Stop hides both, with no other state kept.
 */
using System;
using GarnoRa.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa.Components
{
	public class AsyncLoadingIndicator : UserControlStyled
	{
		public AsyncLoadingIndicator()
		{
			InitializeComponent();

		}
		private void AsyncLoadingIndicator_Load(object sender, EventArgs e)
		{
			// This runs only at run time, so the control starts hidden while the designer keeps
			// both parts visible for layout.
			if (!this.DesignMode)
			{
				Stop();
			}

		}
		public void Loading() {

			 lblloading.Visible = true;
			 pictureBox1.Visible = true;
		}
		public void Stop() {
			lblloading.Visible = false;
			pictureBox1.Visible = false;
		 }

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsyncLoadingIndicator));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblloading = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblloading
            // 
            resources.ApplyResources(this.lblloading, "lblloading");
            this.lblloading.BackColor = System.Drawing.Color.Transparent;
            this.lblloading.ImageKey = global::GarnoRa.Resources.ReportResource.String1;
            this.lblloading.Name = "lblloading";
            // 
            // AsyncLoadingIndicator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblloading);
            this.Controls.Add(this.pictureBox1);
            this.Name = "AsyncLoadingIndicator";
            this.Load += new System.EventHandler(this.AsyncLoadingIndicator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		IContainer components;
		private PictureBox pictureBox1;
		private Label lblloading;
}
}
