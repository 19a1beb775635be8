namespace GarnoRa
{
    partial class OutputField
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OutputField
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "OutputField";
            this.NeededForNordtestReport = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
