namespace QuaveVex {
    partial class ucInforCounter {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.grpInforCounter = new System.Windows.Forms.GroupBox();
            this.lblRemoveCnt = new System.Windows.Forms.Label();
            this.lblPwrOnCnt = new System.Windows.Forms.Label();
            this.grpInforCounter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInforCounter
            // 
            this.grpInforCounter.Controls.Add(this.lblRemoveCnt);
            this.grpInforCounter.Controls.Add(this.lblPwrOnCnt);
            this.grpInforCounter.Location = new System.Drawing.Point(0, 0);
            this.grpInforCounter.Name = "grpInforCounter";
            this.grpInforCounter.Size = new System.Drawing.Size(100, 62);
            this.grpInforCounter.TabIndex = 21;
            this.grpInforCounter.TabStop = false;
            this.grpInforCounter.Text = "Module1";
            // 
            // lblRemoveCnt
            // 
            this.lblRemoveCnt.AutoSize = true;
            this.lblRemoveCnt.Location = new System.Drawing.Point(10, 43);
            this.lblRemoveCnt.Name = "lblRemoveCnt";
            this.lblRemoveCnt.Size = new System.Drawing.Size(23, 12);
            this.lblRemoveCnt.TabIndex = 4;
            this.lblRemoveCnt.Text = "642";
            // 
            // lblPwrOnCnt
            // 
            this.lblPwrOnCnt.AutoSize = true;
            this.lblPwrOnCnt.Location = new System.Drawing.Point(10, 19);
            this.lblPwrOnCnt.Name = "lblPwrOnCnt";
            this.lblPwrOnCnt.Size = new System.Drawing.Size(23, 12);
            this.lblPwrOnCnt.TabIndex = 2;
            this.lblPwrOnCnt.Text = "121";
            // 
            // ucInforCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpInforCounter);
            this.Name = "ucInforCounter";
            this.Size = new System.Drawing.Size(100, 62);
            this.grpInforCounter.ResumeLayout(false);
            this.grpInforCounter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpInforCounter;
        private System.Windows.Forms.Label lblRemoveCnt;
        private System.Windows.Forms.Label lblPwrOnCnt;
        
    }
}
