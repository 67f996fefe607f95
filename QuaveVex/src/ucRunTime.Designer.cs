namespace QuaveVex
{
    partial class ucRunTime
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
            this.grpRunTime = new System.Windows.Forms.GroupBox();
            this.lblRunTimeChs = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.grpRunTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRunTime
            // 
            this.grpRunTime.Controls.Add(this.lblRunTimeChs);
            this.grpRunTime.Controls.Add(this.label88);
            this.grpRunTime.Controls.Add(this.label89);
            this.grpRunTime.Location = new System.Drawing.Point(0, 0);
            this.grpRunTime.Name = "grpRunTime";
            this.grpRunTime.Size = new System.Drawing.Size(100, 43);
            this.grpRunTime.TabIndex = 12;
            this.grpRunTime.TabStop = false;
            this.grpRunTime.Text = "Chassis";
            // 
            // lblRunTimeChs
            // 
            this.lblRunTimeChs.AutoSize = true;
            this.lblRunTimeChs.Location = new System.Drawing.Point(10, 19);
            this.lblRunTimeChs.Name = "lblRunTimeChs";
            this.lblRunTimeChs.Size = new System.Drawing.Size(65, 12);
            this.lblRunTimeChs.TabIndex = 4;
            this.lblRunTimeChs.Text = "1234567890";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(19, 68);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(23, 12);
            this.label88.TabIndex = 3;
            this.label88.Text = "158";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(19, 43);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(23, 12);
            this.label89.TabIndex = 2;
            this.label89.Text = "450";
            // 
            // ucRunTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRunTime);
            this.Name = "ucRunTime";
            this.Size = new System.Drawing.Size(100, 43);
            this.grpRunTime.ResumeLayout(false);
            this.grpRunTime.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpRunTime;
        private System.Windows.Forms.Label lblRunTimeChs;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
    }
}
