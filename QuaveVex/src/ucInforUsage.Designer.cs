namespace QuaveVex
{
    partial class ucInforUsage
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
            this.grpInforUsage = new System.Windows.Forms.GroupBox();
            this.lblFullCal = new System.Windows.Forms.Label();
            this.lblBandCal = new System.Windows.Forms.Label();
            this.grpInforUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInforUsage
            // 
            this.grpInforUsage.Controls.Add(this.lblFullCal);
            this.grpInforUsage.Controls.Add(this.lblBandCal);
            this.grpInforUsage.Location = new System.Drawing.Point(0, 0);
            this.grpInforUsage.Name = "grpInforUsage";
            this.grpInforUsage.Size = new System.Drawing.Size(100, 61);
            this.grpInforUsage.TabIndex = 18;
            this.grpInforUsage.TabStop = false;
            this.grpInforUsage.Text = "Module1";
            // 
            // lblFullCal
            // 
            this.lblFullCal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFullCal.AutoSize = true;
            this.lblFullCal.Location = new System.Drawing.Point(10, 43);
            this.lblFullCal.Name = "lblFullCal";
            this.lblFullCal.Size = new System.Drawing.Size(80, 12);
            this.lblFullCal.TabIndex = 6;
            this.lblFullCal.Text = "UNEXECUTED";
            this.lblFullCal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBandCal
            // 
            this.lblBandCal.AutoSize = true;
            this.lblBandCal.Location = new System.Drawing.Point(10, 19);
            this.lblBandCal.Name = "lblBandCal";
            this.lblBandCal.Size = new System.Drawing.Size(80, 12);
            this.lblBandCal.TabIndex = 5;
            this.lblBandCal.Text = "UNEXECUTED";
            this.lblBandCal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucInforUsage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpInforUsage);
            this.Name = "ucInforUsage";
            this.Size = new System.Drawing.Size(100, 61);
            this.grpInforUsage.ResumeLayout(false);
            this.grpInforUsage.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpInforUsage;
        private System.Windows.Forms.Label lblFullCal;
        private System.Windows.Forms.Label lblBandCal;
    }
}
