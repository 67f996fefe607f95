namespace QuaveVex
{
    partial class ucSetModule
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
            this.gbSetModule = new QuaveVex.GroupBoxControl();
            this.ucSetTarget2 = new QuaveVex.ucMpsSetTarget();
            this.ucSetTarget1 = new QuaveVex.ucMpsSetTarget();
            this.gbSetModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSetModule
            // 
            this.gbSetModule.Controls.Add(this.ucSetTarget2);
            this.gbSetModule.Controls.Add(this.ucSetTarget1);
            this.gbSetModule.Location = new System.Drawing.Point(0, 0);
            this.gbSetModule.Name = "gbSetModule";
            this.gbSetModule.Size = new System.Drawing.Size(710, 68);
            this.gbSetModule.TabIndex = 30;
            this.gbSetModule.TabStop = false;
            this.gbSetModule.Text = "Module 1";
            // 
            // ucSetTarget2
            // 
            this.ucSetTarget2.Location = new System.Drawing.Point(20, 40);
            this.ucSetTarget2.Name = "ucSetTarget2";
            this.ucSetTarget2.Size = new System.Drawing.Size(685, 19);
            this.ucSetTarget2.TabIndex = 1;
            // 
            // ucSetTarget1
            // 
            this.ucSetTarget1.Location = new System.Drawing.Point(20, 20);
            this.ucSetTarget1.Name = "ucSetTarget1";
            this.ucSetTarget1.Size = new System.Drawing.Size(685, 19);
            this.ucSetTarget1.TabIndex = 0;
            // 
            // ucSetModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSetModule);
            this.Name = "ucSetModule";
            this.Size = new System.Drawing.Size(710, 68);
            this.gbSetModule.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBoxControl gbSetModule;
        private ucMpsSetTarget ucSetTarget2;
        private ucMpsSetTarget ucSetTarget1;
    }
}
