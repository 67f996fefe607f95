namespace QuaveVex
{
    partial class ucInfoTarget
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
            this.lblInfoTrg = new QuaveVex.LabelControl();
            this.lblInfoSerialVal = new QuaveVex.LabelControl();
            this.lblInfoBankVal = new QuaveVex.LabelControl();
            this.lblInfoHwVal = new QuaveVex.LabelControl();
            this.lblInfoFpgaVal = new QuaveVex.LabelControl();
            this.lblInfoSwVal = new QuaveVex.LabelControl();
            this.lblInfoRunVal = new QuaveVex.LabelControl();
            this.lblInfoMacVal = new QuaveVex.LabelControl();
            this.SuspendLayout();
            //
            // lblInfoTrg
            //
            this.lblInfoTrg.Location = new System.Drawing.Point(0, 0);
            this.lblInfoTrg.Name = "lblInfoTrg";
            this.lblInfoTrg.Size = new System.Drawing.Size(50, 12);
            this.lblInfoTrg.TabIndex = 0;
            this.lblInfoTrg.Text = "Target 1:";
            //
            // lblInfoSerialVal
            //
            this.lblInfoSerialVal.Location = new System.Drawing.Point(55, 0);
            this.lblInfoSerialVal.Name = "lblInfoSerialVal";
            this.lblInfoSerialVal.Size = new System.Drawing.Size(80, 12);
            this.lblInfoSerialVal.TabIndex = 1;
            this.lblInfoSerialVal.Text = "9999999999";
            //
            // lblInfoBankVal
            //
            this.lblInfoBankVal.Location = new System.Drawing.Point(140, 0);
            this.lblInfoBankVal.Name = "lblInfoBankVal";
            this.lblInfoBankVal.Size = new System.Drawing.Size(80, 12);
            this.lblInfoBankVal.TabIndex = 2;
            this.lblInfoBankVal.Text = "1";
            //
            // lblInfoHwVal
            //
            this.lblInfoHwVal.Location = new System.Drawing.Point(225, 0);
            this.lblInfoHwVal.Name = "lblInfoHwVal";
            this.lblInfoHwVal.Size = new System.Drawing.Size(65, 12);
            this.lblInfoHwVal.TabIndex = 3;
            this.lblInfoHwVal.Text = "99.99.99";
            //
            // lblInfoFpgaVal
            //
            this.lblInfoFpgaVal.Location = new System.Drawing.Point(295, 0);
            this.lblInfoFpgaVal.Name = "lblInfoFpgaVal";
            this.lblInfoFpgaVal.Size = new System.Drawing.Size(65, 12);
            this.lblInfoFpgaVal.TabIndex = 4;
            this.lblInfoFpgaVal.Text = "99.99.99";
            //
            // lblInfoSwVal
            //
            this.lblInfoSwVal.Location = new System.Drawing.Point(365, 0);
            this.lblInfoSwVal.Name = "lblInfoSwVal";
            this.lblInfoSwVal.Size = new System.Drawing.Size(60, 12);
            this.lblInfoSwVal.TabIndex = 5;
            this.lblInfoSwVal.Text = "99.99.99";
            //
            // lblInfoRunVal
            //
            this.lblInfoRunVal.Location = new System.Drawing.Point(430, 0);
            this.lblInfoRunVal.Name = "lblInfoRunVal";
            this.lblInfoRunVal.Size = new System.Drawing.Size(80, 12);
            this.lblInfoRunVal.TabIndex = 6;
            this.lblInfoRunVal.Text = "9999 23:59";
            //
            // lblInfoMacVal
            //
            this.lblInfoMacVal.Location = new System.Drawing.Point(515, 0);
            this.lblInfoMacVal.Name = "lblInfoMacVal";
            this.lblInfoMacVal.Size = new System.Drawing.Size(120, 12);
            this.lblInfoMacVal.TabIndex = 7;
            this.lblInfoMacVal.Text = "00:00:00:00:00:00";
            //
            // ucInfoTarget
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInfoTrg);
            this.Controls.Add(this.lblInfoSerialVal);
            this.Controls.Add(this.lblInfoBankVal);
            this.Controls.Add(this.lblInfoHwVal);
            this.Controls.Add(this.lblInfoFpgaVal);
            this.Controls.Add(this.lblInfoSwVal);
            this.Controls.Add(this.lblInfoRunVal);
            this.Controls.Add(this.lblInfoMacVal);
            this.Name = "ucInfoTarget";
            this.Size = new System.Drawing.Size(685, 12);
            this.ResumeLayout(false);
        }
        #endregion

        private LabelControl lblInfoTrg;
        internal LabelControl lblInfoSerialVal;
        internal LabelControl lblInfoBankVal;
        internal LabelControl lblInfoHwVal;
        internal LabelControl lblInfoFpgaVal;
        internal LabelControl lblInfoSwVal;
        internal LabelControl lblInfoRunVal;
        internal LabelControl lblInfoMacVal;
    }
}
