namespace QuaveVex
{
    partial class AllLicense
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpLicense = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstPcDir = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.btnEntry = new System.Windows.Forms.Button();
            this.btnPcDir = new System.Windows.Forms.Button();
            this.txtPcDir = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lstProgress = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.grpLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPcDir)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLicense
            // 
            this.grpLicense.Controls.Add(this.splitContainer1);
            this.grpLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLicense.Location = new System.Drawing.Point(0, 0);
            this.grpLicense.Name = "grpLicense";
            this.grpLicense.Size = new System.Drawing.Size(700, 448);
            this.grpLicense.TabIndex = 0;
            this.grpLicense.TabStop = false;
            this.grpLicense.Text = "Register Licenses";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 15);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Size = new System.Drawing.Size(694, 430);
            this.splitContainer1.SplitterDistance = 347;
            this.splitContainer1.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.lstPcDir);
            this.groupBox3.Controls.Add(this.m_btnRefresh);
            this.groupBox3.Controls.Add(this.btnEntry);
            this.groupBox3.Controls.Add(this.btnPcDir);
            this.groupBox3.Controls.Add(this.txtPcDir);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(347, 430);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select License File";
            // 
            // lstPcDir
            // 
            this.lstPcDir.AllowUserToAddRows = false;
            this.lstPcDir.AllowUserToDeleteRows = false;
            this.lstPcDir.AllowUserToResizeRows = false;
            this.lstPcDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPcDir.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstPcDir.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.lstPcDir.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstPcDir.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.lstPcDir.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstPcDir.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.lstPcDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstPcDir.Location = new System.Drawing.Point(6, 46);
            this.lstPcDir.Name = "lstPcDir";
            this.lstPcDir.ReadOnly = true;
            this.lstPcDir.RowHeadersVisible = false;
            this.lstPcDir.RowTemplate.Height = 18;
            this.lstPcDir.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstPcDir.ShowCellErrors = false;
            this.lstPcDir.ShowCellToolTips = false;
            this.lstPcDir.ShowEditingIcon = false;
            this.lstPcDir.ShowRowErrors = false;
            this.lstPcDir.Size = new System.Drawing.Size(335, 346);
            this.lstPcDir.StandardTab = true;
            this.lstPcDir.TabIndex = 2;
            this.lstPcDir.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstPcDir_CellDoubleClick);
            this.lstPcDir.SelectionChanged += new System.EventHandler(this.lstPcDir_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "Filename";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Size (bytes)";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnRefresh.Location = new System.Drawing.Point(6, 398);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(80, 26);
            this.m_btnRefresh.TabIndex = 4;
            this.m_btnRefresh.Text = "Refresh";
            this.m_btnRefresh.UseCompatibleTextRendering = true;
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // btnEntry
            // 
            this.btnEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEntry.Enabled = false;
            this.btnEntry.Location = new System.Drawing.Point(261, 398);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(80, 26);
            this.btnEntry.TabIndex = 3;
            this.btnEntry.Text = "Register";
            this.btnEntry.UseCompatibleTextRendering = true;
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // btnPcDir
            // 
            this.btnPcDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPcDir.Location = new System.Drawing.Point(261, 15);
            this.btnPcDir.Name = "btnPcDir";
            this.btnPcDir.Size = new System.Drawing.Size(80, 26);
            this.btnPcDir.TabIndex = 1;
            this.btnPcDir.Text = "Browse";
            this.btnPcDir.UseVisualStyleBackColor = true;
            this.btnPcDir.Click += new System.EventHandler(this.btnPcDir_Click);
            // 
            // txtPcDir
            // 
            this.txtPcDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPcDir.Location = new System.Drawing.Point(6, 18);
            this.txtPcDir.Name = "txtPcDir";
            this.txtPcDir.ReadOnly = true;
            this.txtPcDir.Size = new System.Drawing.Size(249, 19);
            this.txtPcDir.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox4.Controls.Add(this.lstProgress);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(343, 430);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Progress";
            // 
            // lstProgress
            // 
            this.lstProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstProgress.FormattingEnabled = true;
            this.lstProgress.ItemHeight = 12;
            this.lstProgress.Location = new System.Drawing.Point(3, 15);
            this.lstProgress.Name = "lstProgress";
            this.lstProgress.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstProgress.Size = new System.Drawing.Size(337, 412);
            this.lstProgress.TabIndex = 0;
            // 
            // AllLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpLicense);
            this.Name = "AllLicense";
            this.Size = new System.Drawing.Size(700, 448);
            this.Load += new System.EventHandler(this.AllLicense_Load);
            this.grpLicense.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPcDir)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLicense;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnEntry;
        private System.Windows.Forms.Button btnPcDir;
        private System.Windows.Forms.TextBox txtPcDir;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox lstProgress;
        private System.Windows.Forms.Button m_btnRefresh;
        private System.Windows.Forms.DataGridView lstPcDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
