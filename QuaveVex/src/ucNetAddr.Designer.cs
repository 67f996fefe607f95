namespace QuaveVex
{
    partial class ucNetAddr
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
            this.grpNetAddr = new System.Windows.Forms.GroupBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtModuleIp = new System.Windows.Forms.TextBox();
            this.txtModuleGpib = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpNetAddr.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpNetAddr
            // 
            this.grpNetAddr.Controls.Add(this.lblFullName);
            this.grpNetAddr.Controls.Add(this.label17);
            this.grpNetAddr.Controls.Add(this.label4);
            this.grpNetAddr.Controls.Add(this.txtModuleIp);
            this.grpNetAddr.Controls.Add(this.txtModuleGpib);
            this.grpNetAddr.Controls.Add(this.label10);
            this.grpNetAddr.Location = new System.Drawing.Point(0, 3);
            this.grpNetAddr.Name = "grpNetAddr";
            this.grpNetAddr.Size = new System.Drawing.Size(617, 67);
            this.grpNetAddr.TabIndex = 35;
            this.grpNetAddr.TabStop = false;
            this.grpNetAddr.Text = "Module1 Settings";
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Location = new System.Drawing.Point(140, 48);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(158, 12);
            this.lblFullName.TabIndex = 40;
            this.lblFullName.Text = "HostName + SlotNo + Domain";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(57, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 39;
            this.label17.Text = "Full Name:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(57, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 37;
            this.label4.Text = "IP Address:";
            // 
            // txtModuleIp
            // 
            this.txtModuleIp.Location = new System.Drawing.Point(139, 18);
            this.txtModuleIp.MaxLength = 39;
            this.txtModuleIp.Name = "txtModuleIp";
            this.txtModuleIp.Size = new System.Drawing.Size(243, 19);
            this.txtModuleIp.TabIndex = 38;
            this.txtModuleIp.Text = "2001:0db8:0120:0000:0000:0000:1234:0000";
            // 
            // txtModuleGpib
            // 
            this.txtModuleGpib.Location = new System.Drawing.Point(510, 18);
            this.txtModuleGpib.MaxLength = 2;
            this.txtModuleGpib.Name = "txtModuleGpib";
            this.txtModuleGpib.Size = new System.Drawing.Size(97, 19);
            this.txtModuleGpib.TabIndex = 35;
            this.txtModuleGpib.Text = "1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(427, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 34;
            this.label10.Text = "GPIB Address";
            // 
            // ucNetAddr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpNetAddr);
            this.Name = "ucNetAddr";
            this.Size = new System.Drawing.Size(619, 72);
            this.grpNetAddr.ResumeLayout(false);
            this.grpNetAddr.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpNetAddr;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtModuleIp;
        private System.Windows.Forms.TextBox txtModuleGpib;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lblFullName;
    }
}
