using System;
using System.Windows.Forms;

namespace GarnoRa
{
    partial class InputField
    {
        /// <summary> 
        /// Nødvendig designervariabel.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtValue;
        private GarnoRa.Components.CompulsoryStar compulsoryStar1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private GarnoRa.Components.CompulsoryStar compulsoryStar2;
        private Label lblTitle;


        /// <summary> 
        /// Ryd alle ressurser som tas i bruk.
        /// </summary>
        /// <param name="disposing">sant hvis administrerte ressurser skal slettes, ellers usant.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponentdesigner-generert kode

        /// <summary> 
        /// Metode som kreves av Designer-støtte - ikke endre 
        /// innholdet i denne metoden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputField));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.compulsoryStar1 = new GarnoRa.Components.CompulsoryStar();
            this.compulsoryStar2 = new GarnoRa.Components.CompulsoryStar();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.txtValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.MinimumSize = new System.Drawing.Size(75, 20);
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged_1);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.compulsoryStar1);
            this.flowLayoutPanel1.Controls.Add(this.compulsoryStar2);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // compulsoryStar1
            // 
            resources.ApplyResources(this.compulsoryStar1, "compulsoryStar1");
            this.compulsoryStar1.Compulsory = true;
            this.compulsoryStar1.ForeColor = System.Drawing.Color.Red;
            this.compulsoryStar1.Name = "compulsoryStar1";
            // 
            // compulsoryStar2
            // 
            resources.ApplyResources(this.compulsoryStar2, "compulsoryStar2");
            this.compulsoryStar2.Compulsory = true;
            this.compulsoryStar2.ForeColor = System.Drawing.Color.Green;
            this.compulsoryStar2.Name = "compulsoryStar2";
            this.compulsoryStar2.StarCount = 2;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.tableLayoutPanel1.SetColumnSpan(this.lblTitle, 2);
            this.lblTitle.MaximumSize = new System.Drawing.Size(115, 200);
            this.lblTitle.Name = "lblTitle";
            // 
            // InputField
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(121, 30);
            this.Name = "InputField";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
