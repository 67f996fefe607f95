/*
 * Shows a fixed, topmost dialog for upgrading a list of devices, through which the caller's
 * upgrade loop reports progress and polls for a stop request. InitProgress must run first: it
 * stores the list, clears the stop flag and sizes the bar. The loop then calls NextProgressBar for
 * each step and NextProgressMps for each new entry, and checks IsPushStop, which turns true once
 * Stop is clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MpsUpgrade;

namespace QuaveVex
{
    public class FormMpsUpgradeProgress : Form
    {
        private const string  MSG_UPGRADE1 = "Firmware is being upgraded.";
        private const string  MSG_UPGRADE2 = "Do not turn off MN8116A !";
        private System.ComponentModel.IContainer components;
        private Button        btnStop;
        private Label         lblMessage1;
        private Label         lblMpsCounter;
        private Label         lblCurrentMps;
        public ProgressBar    prgProcessing;
        private Label         lblMessage2;

        /// <summary>
        /// Set by InitProgress; the later progress methods index into it.
        /// </summary>
        List<stMpsInfo>       MpsInfoList;
        bool                  PushStop;
        int                   ProcessingMps = 0;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMpsUpgradeProgress));
            this.btnStop = new Button();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblMpsCounter = new System.Windows.Forms.Label();
            this.lblCurrentMps = new System.Windows.Forms.Label();
            this.prgProcessing = new System.Windows.Forms.ProgressBar();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(100, 173);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(78, 23);
            this.btnStop.TabIndex = 8;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblMessage1
            // 
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(20, 20);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(240, 20);
            this.lblMessage1.TabIndex = 9;
            this.lblMessage1.Text = "upgrade message";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMpsCounter
            // 
            this.lblMpsCounter.Location = new System.Drawing.Point(20, 80);
            this.lblMpsCounter.Name = "lblMpsCounter";
            this.lblMpsCounter.Size = new System.Drawing.Size(240, 20);
            this.lblMpsCounter.TabIndex = 10;
            this.lblMpsCounter.Text = "-- / --";
            this.lblMpsCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentMps
            // 
            this.lblCurrentMps.Location = new System.Drawing.Point(20, 105);
            this.lblCurrentMps.Name = "lblCurrentMps";
            this.lblCurrentMps.Size = new System.Drawing.Size(240, 20);
            this.lblCurrentMps.TabIndex = 11;
            this.lblCurrentMps.Text = "S/N:9999999999, Bank:1";
            this.lblCurrentMps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prgProcessing
            // 
            this.prgProcessing.Location = new System.Drawing.Point(20, 130);
            this.prgProcessing.Name = "prgProcessing";
            this.prgProcessing.Size = new System.Drawing.Size(240, 23);
            this.prgProcessing.TabIndex = 12;
            // 
            // lblMessage2
            // 
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage2.ForeColor = Color.Red;
            this.lblMessage2.Location = new System.Drawing.Point(20, 50);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(240, 20);
            this.lblMessage2.TabIndex = 13;
            this.lblMessage2.Text = "upgrade message";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMpsUpgradeProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 212);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.prgProcessing);
            this.Controls.Add(this.lblCurrentMps);
            this.Controls.Add(this.lblMpsCounter);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMpsUpgradeProgress";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        public FormMpsUpgradeProgress()
        {
            this.InitializeComponent();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.PushStop = true;
        }

        public void InitProgress(List<MpsUpgrade.stMpsInfo> infoList, bool both)
        {
            MpsInfoList = infoList;
            PushStop = false;
            ProcessingMps = 0;
            lblMessage1.Text = MSG_UPGRADE1;
            lblMessage2.Text = MSG_UPGRADE2;

            prgProcessing.Minimum = 0;
            // With both set, each entry takes two bar steps: 3 entries give a maximum of 6,
            // otherwise 3.
            if (both) { prgProcessing.Maximum = MpsInfoList.Count * 2; }
            else      { prgProcessing.Maximum = MpsInfoList.Count; }
            prgProcessing.Value = 0;

            lblMpsCounter.Text = $"1 / {MpsInfoList.Count}";
            // Reads entry 0 without a check, so an empty list throws here.
            lblCurrentMps.Text = $"S/N: {MpsInfoList[0].SerialNumber}, SwitchBank: {MpsInfoList[0].SwitchBank}";
        }

        public void NextProgressBar()
        {
            prgProcessing.Value += 1;
            // Sleeping 1 ms and pumping messages 70 times lets the dialog repaint and lets a Stop
            // click reach btnStop_Click while the caller's loop holds the UI thread.
            for (int i = 0; i < 70; i++)
            {
                System.Threading.Thread.Sleep(1);
                Application.DoEvents();
            }
        }

        public void NextProgressMps()
        {
            ProcessingMps++;

            // Past the last entry the labels keep showing it: with 2 entries, the second call
            // leaves "2 / 2".
            if (ProcessingMps < MpsInfoList.Count)
            {
                lblMpsCounter.Text = $"{ProcessingMps + 1} / {MpsInfoList.Count}";
                lblCurrentMps.Text = $"S/N: {MpsInfoList[ProcessingMps].SerialNumber}, SwitchBank: {MpsInfoList[ProcessingMps].SwitchBank}";
            }
        }

        public bool IsPushStop()
        {
            return PushStop;
        }
    }
}
