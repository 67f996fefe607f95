namespace QuaveVex
{
    partial class ucMpsSetTarget
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbSetNewMaskVal = new System.Windows.Forms.TextBox();
            this.tbSetNewIpVal = new System.Windows.Forms.TextBox();
            this.lblSetTrg = new QuaveVex.LabelControl();
            this.lblSetTargetIpVal= new QuaveVex.LabelControl();
            this.lblSetMpsIpVal= new QuaveVex.LabelControl();
            this.lblSetMpsMaskVal= new QuaveVex.LabelControl();
            this.lblSetMpsSerialVal= new QuaveVex.LabelControl();
            this.lblSetMpsBankVal= new QuaveVex.LabelControl();
            this.SuspendLayout();
            // 
            // tbSetNewMaskVal
            // 
            this.tbSetNewMaskVal.Location = new System.Drawing.Point(150, 0);
            this.tbSetNewMaskVal.MaxLength = 15;
            this.tbSetNewMaskVal.Name = "tbSetNewMaskVal";
            this.tbSetNewMaskVal.Size = new System.Drawing.Size(90, 19);
            this.tbSetNewMaskVal.TabIndex = 37;
            this.tbSetNewMaskVal.Text = "255.255.255.255";
            // 
            // tbSetNewIpVal
            // 
            this.tbSetNewIpVal.Location = new System.Drawing.Point(55, 0);
            this.tbSetNewIpVal.MaxLength = 15;
            this.tbSetNewIpVal.Name = "tbSetNewIpVal";
            this.tbSetNewIpVal.Size = new System.Drawing.Size(90, 19);
            this.tbSetNewIpVal.TabIndex = 36;
            this.tbSetNewIpVal.Text = "192.168.131.255";
            // 
            // lblSetTrg
            // 
            this.lblSetTrg.AutoSize = true;
            this.lblSetTrg.Location = new System.Drawing.Point(0, 3);
            this.lblSetTrg.Name = "lblSetTrg";
            this.lblSetTrg.Size = new System.Drawing.Size(50, 12);
            this.lblSetTrg.TabIndex = 35;
            this.lblSetTrg.Text = "Target 1:";
            // 
            // lblSetTargetIpVal
            // 
            this.lblSetTargetIpVal.Location = new System.Drawing.Point(255, 3);
            this.lblSetTargetIpVal.Name = "lblSetTargetIpVal";
            this.lblSetTargetIpVal.Size = new System.Drawing.Size(90, 12);
            this.lblSetTargetIpVal.TabIndex = 43;
            this.lblSetTargetIpVal.Text = "255.255.255.255";
            // 
            // lblSetMpsIpVal
            // 
            this.lblSetMpsIpVal.Location = new System.Drawing.Point(355, 3);
            this.lblSetMpsIpVal.Name = "lblSetMpsIpVal";
            this.lblSetMpsIpVal.Size = new System.Drawing.Size(90, 12);
            this.lblSetMpsIpVal.TabIndex = 44;
            this.lblSetMpsIpVal.Text = "255.255.255.255";
            // 
            // lblSetMpsMaskVal
            // 
            this.lblSetMpsMaskVal.Location = new System.Drawing.Point(448, 3);
            this.lblSetMpsMaskVal.Name = "lblSetMpsMaskVal";
            this.lblSetMpsMaskVal.Size = new System.Drawing.Size(90, 12);
            this.lblSetMpsMaskVal.TabIndex = 45;
            this.lblSetMpsMaskVal.Text = "255.255.255.255";
            // 
            // lblSetMpsSerialVal
            // 
            this.lblSetMpsSerialVal.Location = new System.Drawing.Point(540, 3);
            this.lblSetMpsSerialVal.Name = "lblSetMpsSerialVal";
            this.lblSetMpsSerialVal.Size = new System.Drawing.Size(70, 12);
            this.lblSetMpsSerialVal.TabIndex = 46;
            this.lblSetMpsSerialVal.Text = "9999999999";
            // 
            // lblSetMpsBankVal
            // 
            this.lblSetMpsBankVal.Location = new System.Drawing.Point(621, 3);
            this.lblSetMpsBankVal.Name = "lblSetMpsBankVal";
            this.lblSetMpsBankVal.Size = new System.Drawing.Size(50, 12);
            this.lblSetMpsBankVal.TabIndex = 47;
            this.lblSetMpsBankVal.Text = "1";
            // 
            // ucMpsSetTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSetMpsBankVal);
            this.Controls.Add(this.lblSetMpsSerialVal);
            this.Controls.Add(this.lblSetMpsMaskVal);
            this.Controls.Add(this.lblSetMpsIpVal);
            this.Controls.Add(this.lblSetTargetIpVal);
            this.Controls.Add(this.tbSetNewIpVal);
            this.Controls.Add(this.tbSetNewMaskVal);
            this.Controls.Add(this.lblSetTrg);
            this.Name = "ucMpsSetTarget";
            this.Size = new System.Drawing.Size(685, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.TextBox tbSetNewMaskVal;
        internal System.Windows.Forms.TextBox tbSetNewIpVal;
        private LabelControl lblSetTrg;
        internal LabelControl lblSetTargetIpVal;
        internal LabelControl lblSetMpsIpVal;
        internal LabelControl lblSetMpsMaskVal;
        internal LabelControl lblSetMpsSerialVal;
        internal LabelControl lblSetMpsBankVal;
    }
}
