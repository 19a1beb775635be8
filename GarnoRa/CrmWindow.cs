/*
 * A Windows Forms window built on the control-samples window. It turns CrmMode on when the control
 * sample calculator's test series has valid rows. When the base window raises its copy event, it
 * refills itself from that same test series.
 */
using System;
using SolmeRenCalculator;
using GarnoRa.Resources;

namespace GarnoRa
{
    public class CrmWindow : ControlSamplesWindow
    {
        private UncertaintySolverBase _uS;
        private System.ComponentModel.IContainer components;

        public CrmWindow(UncertaintySolverBase uS, SampleCalculator sampleCalculator, bool useAbsoluteValues)
            : base(uS, sampleCalculator, useAbsoluteValues)
        {
            InitializeComponent();
            CopyFromControlSamplesClick += CrmWindow_CopyFromControlSamplesClick;
            _uS = uS;
            // This overrides the CrmMode = true set in InitializeComponent, so the mode ends up
            // true only when at least one valid row exists.
            if (_uS.ControlSampleManager.Calculator.TestSeriesDictionary.ValidRows.Count > 0)
            {
                CrmMode = true;
            }
            else
            {
                CrmMode = false;
            }

        }

        private void CrmWindow_CopyFromControlSamplesClick(object sender, EventArgs e)
        {
            // The dictionary is read when the event fires, not at construction, so the fill uses
            // whatever the calculator holds at that moment.
            TestSeriesReplicateDictionary worksheetReplicatesDictionary = _uS.ControlSampleManager.Calculator.TestSeriesDictionary;
            Fill(worksheetReplicatesDictionary);
        }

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CrmWindow));
            SuspendLayout();
            // 
            // CrmWindow
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CrmMode = true;
            Name = "CrmWindow";
            ReplicateMode = true;
            ResumeLayout(false);
        }
    }
}
