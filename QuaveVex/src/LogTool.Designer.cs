namespace QuaveVex
{
    partial class LogTool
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

        #region 元件設計工具產生的程式碼
        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox13 = new GroupBoxControl();
            this.groupBoxControl4 = new GroupBoxControl();
            this.gbLogM4 = new GroupBoxControl();
            this.btnLogClearM4 = new System.Windows.Forms.Button();
            this.btnLogExportM4 = new System.Windows.Forms.Button();
            this.gbLogM3 = new GroupBoxControl();
            this.btnLogClearM3 = new System.Windows.Forms.Button();
            this.btnLogExportM3 = new System.Windows.Forms.Button();
            this.gbLogM2 = new GroupBoxControl();
            this.btnLogClearM2 = new System.Windows.Forms.Button();
            this.btnLogExportM2 = new System.Windows.Forms.Button();
            this.gbLogM1 = new GroupBoxControl();
            this.btnLogClearM1 = new System.Windows.Forms.Button();
            this.btnLogExportM1 = new System.Windows.Forms.Button();
            this.groupBox13.SuspendLayout();
            this.groupBoxControl4.SuspendLayout();
            this.gbLogM4.SuspendLayout();
            this.gbLogM3.SuspendLayout();
            this.gbLogM2.SuspendLayout();
            this.gbLogM1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBoxControl4);
            this.groupBox13.Location = new System.Drawing.Point(7, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(643, 101);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Log";
            // 
            // groupBoxControl4
            // 
            this.groupBoxControl4.Controls.Add(this.gbLogM4);
            this.groupBoxControl4.Controls.Add(this.gbLogM3);
            this.groupBoxControl4.Controls.Add(this.gbLogM2);
            this.groupBoxControl4.Controls.Add(this.gbLogM1);
            this.groupBoxControl4.Location = new System.Drawing.Point(0, 0);
            this.groupBoxControl4.Name = "groupBoxControl4";
            this.groupBoxControl4.Size = new System.Drawing.Size(643, 101);
            this.groupBoxControl4.TabIndex = 0;
            this.groupBoxControl4.TabStop = false;
            this.groupBoxControl4.Text = "Log";
            // 
            // gbLogM4
            // 
            this.gbLogM4.Controls.Add(this.btnLogClearM4);
            this.gbLogM4.Controls.Add(this.btnLogExportM4);
            this.gbLogM4.Location = new System.Drawing.Point(535, 18);
            this.gbLogM4.Name = "gbLogM4";
            this.gbLogM4.Size = new System.Drawing.Size(100, 77);
            this.gbLogM4.TabIndex = 3;
            this.gbLogM4.TabStop = false;
            this.gbLogM4.Text = "Module 4";
            // 
            // btnLogClearM4
            // 
            this.btnLogClearM4.Location = new System.Drawing.Point(8, 49);
            this.btnLogClearM4.Name = "btnLogClearM4";
            this.btnLogClearM4.Size = new System.Drawing.Size(84, 20);
            this.btnLogClearM4.TabIndex = 1;
            this.btnLogClearM4.Text = "Clear";
            this.btnLogClearM4.UseVisualStyleBackColor = true;
            this.btnLogClearM4.Click += new System.EventHandler(this.btnClearLogM4_Click);
            // 
            // btnLogExportM4
            // 
            this.btnLogExportM4.Location = new System.Drawing.Point(8, 17);
            this.btnLogExportM4.Name = "btnLogExportM4";
            this.btnLogExportM4.Size = new System.Drawing.Size(84, 20);
            this.btnLogExportM4.TabIndex = 0;
            this.btnLogExportM4.Text = "Export";
            this.btnLogExportM4.UseVisualStyleBackColor = true;
            this.btnLogExportM4.Click += new System.EventHandler(this.btnExportLogM4_Click);
            // 
            // gbLogM3
            // 
            this.gbLogM3.Controls.Add(this.btnLogClearM3);
            this.gbLogM3.Controls.Add(this.btnLogExportM3);
            this.gbLogM3.Location = new System.Drawing.Point(429, 18);
            this.gbLogM3.Name = "gbLogM3";
            this.gbLogM3.Size = new System.Drawing.Size(100, 77);
            this.gbLogM3.TabIndex = 2;
            this.gbLogM3.TabStop = false;
            this.gbLogM3.Text = "Module 3";
            // 
            // btnLogClearM3
            // 
            this.btnLogClearM3.Location = new System.Drawing.Point(8, 49);
            this.btnLogClearM3.Name = "btnLogClearM3";
            this.btnLogClearM3.Size = new System.Drawing.Size(84, 20);
            this.btnLogClearM3.TabIndex = 1;
            this.btnLogClearM3.Text = "Clear";
            this.btnLogClearM3.UseVisualStyleBackColor = true;
            this.btnLogClearM3.Click += new System.EventHandler(this.btnClearLogM3_Click);
            // 
            // btnLogExportM3
            // 
            this.btnLogExportM3.Location = new System.Drawing.Point(8, 17);
            this.btnLogExportM3.Name = "btnLogExportM3";
            this.btnLogExportM3.Size = new System.Drawing.Size(84, 20);
            this.btnLogExportM3.TabIndex = 0;
            this.btnLogExportM3.Text = "Export";
            this.btnLogExportM3.UseVisualStyleBackColor = true;
            this.btnLogExportM3.Click += new System.EventHandler(this.btnExportLogM3_Click);
            // 
            // gbLogM2
            // 
            this.gbLogM2.Controls.Add(this.btnLogClearM2);
            this.gbLogM2.Controls.Add(this.btnLogExportM2);
            this.gbLogM2.Location = new System.Drawing.Point(323, 18);
            this.gbLogM2.Name = "gbLogM2";
            this.gbLogM2.Size = new System.Drawing.Size(100, 77);
            this.gbLogM2.TabIndex = 1;
            this.gbLogM2.TabStop = false;
            this.gbLogM2.Text = "Module 2";
            // 
            // btnLogClearM2
            // 
            this.btnLogClearM2.Location = new System.Drawing.Point(8, 49);
            this.btnLogClearM2.Name = "btnLogClearM2";
            this.btnLogClearM2.Size = new System.Drawing.Size(84, 20);
            this.btnLogClearM2.TabIndex = 1;
            this.btnLogClearM2.Text = "Clear";
            this.btnLogClearM2.UseVisualStyleBackColor = true;
            this.btnLogClearM2.Click += new System.EventHandler(this.btnClearLogM2_Click);
            // 
            // btnLogExportM2
            // 
            this.btnLogExportM2.Location = new System.Drawing.Point(8, 17);
            this.btnLogExportM2.Name = "btnLogExportM2";
            this.btnLogExportM2.Size = new System.Drawing.Size(84, 20);
            this.btnLogExportM2.TabIndex = 0;
            this.btnLogExportM2.Text = "Export";
            this.btnLogExportM2.UseVisualStyleBackColor = true;
            this.btnLogExportM2.Click += new System.EventHandler(this.btnExportLogM2_Click);
            // 
            // gbLogM1
            // 
            this.gbLogM1.Controls.Add(this.btnLogClearM1);
            this.gbLogM1.Controls.Add(this.btnLogExportM1);
            this.gbLogM1.Location = new System.Drawing.Point(217, 18);
            this.gbLogM1.Name = "gbLogM1";
            this.gbLogM1.Size = new System.Drawing.Size(100, 77);
            this.gbLogM1.TabIndex = 0;
            this.gbLogM1.TabStop = false;
            this.gbLogM1.Text = "Module 1";
            // 
            // btnLogClearM1
            // 
            this.btnLogClearM1.Location = new System.Drawing.Point(8, 49);
            this.btnLogClearM1.Name = "btnLogClearM1";
            this.btnLogClearM1.Size = new System.Drawing.Size(84, 20);
            this.btnLogClearM1.TabIndex = 1;
            this.btnLogClearM1.Text = "Clear";
            this.btnLogClearM1.UseVisualStyleBackColor = true;
            this.btnLogClearM1.Click += new System.EventHandler(this.btnClearLogM1_Click);
            // 
            // btnLogExportM1
            // 
            this.btnLogExportM1.Location = new System.Drawing.Point(8, 17);
            this.btnLogExportM1.Name = "btnLogExportM1";
            this.btnLogExportM1.Size = new System.Drawing.Size(84, 20);
            this.btnLogExportM1.TabIndex = 0;
            this.btnLogExportM1.Text = "Export";
            this.btnLogExportM1.UseVisualStyleBackColor = true;
            this.btnLogExportM1.Click += new System.EventHandler(this.btnExportLogM1_Click);
            // 
            // LogTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this.Controls.Add(this.groupBox13);
            this.Name = "LogTool";
            this.Size = new System.Drawing.Size(650, 116);
            this.Load += new System.EventHandler(this.LogTool_Load);
            this.groupBox13.ResumeLayout(false);
            this.groupBoxControl4.ResumeLayout(false);
            this.gbLogM4.ResumeLayout(false);
            this.gbLogM3.ResumeLayout(false);
            this.gbLogM2.ResumeLayout(false);
            this.gbLogM1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBoxControl groupBox13;
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog;
        private GroupBoxControl groupBoxControl4;
        private GroupBoxControl gbLogM1;
        private System.Windows.Forms.Button btnLogClearM1;
        private System.Windows.Forms.Button btnLogExportM1;
        private GroupBoxControl gbLogM4;
        private System.Windows.Forms.Button btnLogClearM4;
        private System.Windows.Forms.Button btnLogExportM4;
        private GroupBoxControl gbLogM3;
        private System.Windows.Forms.Button btnLogClearM3;
        private System.Windows.Forms.Button btnLogExportM3;
        private GroupBoxControl gbLogM2;
        private System.Windows.Forms.Button btnLogClearM2;
        private System.Windows.Forms.Button btnLogExportM2;
    }
}
