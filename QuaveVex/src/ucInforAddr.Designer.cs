namespace QuaveVex
{
    partial class ucInforAddr
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.grpInforAddr = new System.Windows.Forms.GroupBox();
            this.lblHostNameFull = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblIpAddr = new System.Windows.Forms.Label();
            this.lblMacAddr = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblGpibAddr = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.grpInforAddr.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInforAddr
            // 
            this.grpInforAddr.Controls.Add(this.lblHostNameFull);
            this.grpInforAddr.Controls.Add(this.label2);
            this.grpInforAddr.Controls.Add(this.lblIpAddr);
            this.grpInforAddr.Controls.Add(this.lblMacAddr);
            this.grpInforAddr.Controls.Add(this.label18);
            this.grpInforAddr.Controls.Add(this.label23);
            this.grpInforAddr.Controls.Add(this.lblGpibAddr);
            this.grpInforAddr.Controls.Add(this.label27);
            this.grpInforAddr.Location = new System.Drawing.Point(0, 0);
            this.grpInforAddr.Name = "grpInforAddr";
            this.grpInforAddr.Size = new System.Drawing.Size(619, 73);
            this.grpInforAddr.TabIndex = 32;
            this.grpInforAddr.TabStop = false;
            this.grpInforAddr.Text = "Module 1";
            // 
            // lblHostNameFull
            // 
            this.lblHostNameFull.AutoSize = true;
            this.lblHostNameFull.Location = new System.Drawing.Point(135, 52);
            this.lblHostNameFull.Name = "lblHostNameFull";
            this.lblHostNameFull.Size = new System.Drawing.Size(120, 12);
            this.lblHostNameFull.TabIndex = 21;
            this.lblHostNameFull.Text = "HOST+ModNo+Damain";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "Host Name:";
            // 
            // lblIpAddr
            // 
            this.lblIpAddr.AutoSize = true;
            this.lblIpAddr.Location = new System.Drawing.Point(135, 32);
            this.lblIpAddr.Name = "lblIpAddr";
            this.lblIpAddr.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddr.TabIndex = 19;
            this.lblIpAddr.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblMacAddr
            // 
            this.lblMacAddr.AutoSize = true;
            this.lblMacAddr.Location = new System.Drawing.Point(135, 15);
            this.lblMacAddr.Name = "lblMacAddr";
            this.lblMacAddr.Size = new System.Drawing.Size(111, 12);
            this.lblMacAddr.TabIndex = 18;
            this.lblMacAddr.Text = "01-23-45-67-89-AB";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(40, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(78, 12);
            this.label18.TabIndex = 15;
            this.label18.Text = "MAC Address:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(51, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 12);
            this.label23.TabIndex = 15;
            this.label23.Text = "IP Address:";
            // 
            // lblGpibAddr
            // 
            this.lblGpibAddr.AutoSize = true;
            this.lblGpibAddr.Location = new System.Drawing.Point(461, 15);
            this.lblGpibAddr.Name = "lblGpibAddr";
            this.lblGpibAddr.Size = new System.Drawing.Size(11, 12);
            this.lblGpibAddr.TabIndex = 0;
            this.lblGpibAddr.Text = "1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(361, 15);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 12);
            this.label27.TabIndex = 17;
            this.label27.Text = "GPIB Address:";
            // 
            // ucInforAddr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grpInforAddr);
            this.Name = "ucInforAddr";
            this.Size = new System.Drawing.Size(619, 73);
            this.grpInforAddr.ResumeLayout(false);
            this.grpInforAddr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpInforAddr;
        private System.Windows.Forms.Label lblIpAddr;
        private System.Windows.Forms.Label lblMacAddr;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblGpibAddr;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblHostNameFull;
        private System.Windows.Forms.Label label2;
    }
}
