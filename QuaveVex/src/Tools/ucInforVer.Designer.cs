namespace QuaveVex
{
    partial class ucInforVer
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.grpBoxInfoVer = new System.Windows.Forms.GroupBox();
            this.lblModelName = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.lblOsVer = new System.Windows.Forms.Label();
            this.lblFpgaVer = new System.Windows.Forms.Label();
            this.lblFirmVer = new System.Windows.Forms.Label();
            this.lblAudioFirmVer = new System.Windows.Forms.Label();
            this.lblPackVer = new System.Windows.Forms.Label();
            this.lblActApl = new System.Windows.Forms.Label();
            this.grpBoxInfoVer.SuspendLayout();
            this.SuspendLayout();
            //
            // grpBoxInfoVer
            //
            this.grpBoxInfoVer.Controls.Add(this.lblModelName);
            this.grpBoxInfoVer.Controls.Add(this.lblSn);
            this.grpBoxInfoVer.Controls.Add(this.lblOsVer);
            this.grpBoxInfoVer.Controls.Add(this.lblFpgaVer);
            this.grpBoxInfoVer.Controls.Add(this.lblFirmVer);
            this.grpBoxInfoVer.Controls.Add(this.lblAudioFirmVer);
            this.grpBoxInfoVer.Controls.Add(this.lblPackVer);
            this.grpBoxInfoVer.Controls.Add(this.lblActApl);
            this.grpBoxInfoVer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBoxInfoVer.Name = "grpBoxInfoVer";
            this.grpBoxInfoVer.TabIndex = 0;
            this.grpBoxInfoVer.TabStop = false;
            this.grpBoxInfoVer.Text = "Module 1";
            //
            // lblModelName
            //
            this.lblModelName.Location = new System.Drawing.Point(6, 21);
            this.lblModelName.Name = "lblModelName";
            this.lblModelName.Size = new System.Drawing.Size(76, 14);
            this.lblModelName.TabIndex = 0;
            //
            // lblSn
            //
            this.lblSn.Location = new System.Drawing.Point(6, 46);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(76, 14);
            this.lblSn.TabIndex = 1;
            //
            // lblOsVer
            //
            this.lblOsVer.Location = new System.Drawing.Point(6, 70);
            this.lblOsVer.Name = "lblOsVer";
            this.lblOsVer.Size = new System.Drawing.Size(76, 14);
            this.lblOsVer.TabIndex = 2;
            //
            // lblFpgaVer
            //
            this.lblFpgaVer.Location = new System.Drawing.Point(6, 93);
            this.lblFpgaVer.Name = "lblFpgaVer";
            this.lblFpgaVer.Size = new System.Drawing.Size(76, 14);
            this.lblFpgaVer.TabIndex = 3;
            //
            // lblFirmVer
            //
            this.lblFirmVer.Location = new System.Drawing.Point(6, 117);
            this.lblFirmVer.Name = "lblFirmVer";
            this.lblFirmVer.Size = new System.Drawing.Size(76, 14);
            this.lblFirmVer.TabIndex = 4;
            this.lblFirmVer.Visible = false;
            //
            // lblAudioFirmVer
            //
            this.lblAudioFirmVer.Location = new System.Drawing.Point(6, 139);
            this.lblAudioFirmVer.Name = "lblAudioFirmVer";
            this.lblAudioFirmVer.Size = new System.Drawing.Size(76, 14);
            this.lblAudioFirmVer.TabIndex = 5;
            this.lblAudioFirmVer.Visible = false;
            //
            // lblPackVer
            //
            this.lblPackVer.Location = new System.Drawing.Point(6, 160);
            this.lblPackVer.Name = "lblPackVer";
            this.lblPackVer.Size = new System.Drawing.Size(76, 14);
            this.lblPackVer.TabIndex = 6;
            //
            // lblActApl
            //
            this.lblActApl.Location = new System.Drawing.Point(6, 184);
            this.lblActApl.Name = "lblActApl";
            this.lblActApl.Size = new System.Drawing.Size(76, 14);
            this.lblActApl.TabIndex = 7;
            //
            // ucInforVer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxInfoVer);
            this.Name = "ucInforVer";
            this.Size = new System.Drawing.Size(100, 215);
            this.grpBoxInfoVer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox grpBoxInfoVer;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Label lblOsVer;
        private System.Windows.Forms.Label lblFpgaVer;
        private System.Windows.Forms.Label lblFirmVer;
        private System.Windows.Forms.Label lblAudioFirmVer;
        private System.Windows.Forms.Label lblPackVer;
        private System.Windows.Forms.Label lblActApl;
    }
}
