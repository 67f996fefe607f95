namespace QuaveVex
{
    partial class FileTransfer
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtFreeSpace_Pc = new System.Windows.Forms.TextBox();
            this.txtSelectSize_Pc = new System.Windows.Forms.TextBox();
            this.lblFreeSpace_Pc = new System.Windows.Forms.Label();
            this.lblSelectSize_Pc = new System.Windows.Forms.Label();
            this.lstPcDir = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.txtPcDir = new System.Windows.Forms.TextBox();
            this.btnPcDir = new System.Windows.Forms.Button();
            this.btnPutFile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstModDir = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFreeSpace_Md = new System.Windows.Forms.TextBox();
            this.txtSelectSize_Md = new System.Windows.Forms.TextBox();
            this.lblFreeSpace_Md = new System.Windows.Forms.Label();
            this.lblSelectSize_Md = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtModDir = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnWaveData = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnLicense = new System.Windows.Forms.Button();
            this.btnModDir = new System.Windows.Forms.Button();
            this.btnMakeDir = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDeleteFile = new System.Windows.Forms.Button();
            this.btnGetFile = new System.Windows.Forms.Button();
            this.grpFileTrans = new System.Windows.Forms.GroupBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPcDir)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstModDir)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.grpFileTrans.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 15);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Size = new System.Drawing.Size(694, 458);
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.txtFreeSpace_Pc);
            this.groupBox2.Controls.Add(this.txtSelectSize_Pc);
            this.groupBox2.Controls.Add(this.lblFreeSpace_Pc);
            this.groupBox2.Controls.Add(this.lblSelectSize_Pc);
            this.groupBox2.Controls.Add(this.lstPcDir);
            this.groupBox2.Controls.Add(this.m_btnRefresh);
            this.groupBox2.Controls.Add(this.txtPcDir);
            this.groupBox2.Controls.Add(this.btnPcDir);
            this.groupBox2.Controls.Add(this.btnPutFile);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(333, 458);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PC";
            // 
            // txtFreeSpace_Pc
            // 
            this.txtFreeSpace_Pc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreeSpace_Pc.BackColor = System.Drawing.SystemColors.Control;
            this.txtFreeSpace_Pc.Location = new System.Drawing.Point(225, 397);
            this.txtFreeSpace_Pc.Name = "txtFreeSpace_Pc";
            this.txtFreeSpace_Pc.ReadOnly = true;
            this.txtFreeSpace_Pc.Size = new System.Drawing.Size(100, 19);
            this.txtFreeSpace_Pc.TabIndex = 14;
            this.txtFreeSpace_Pc.TabStop = false;
            this.txtFreeSpace_Pc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSelectSize_Pc
            // 
            this.txtSelectSize_Pc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectSize_Pc.BackColor = System.Drawing.SystemColors.Control;
            this.txtSelectSize_Pc.Location = new System.Drawing.Point(225, 376);
            this.txtSelectSize_Pc.Name = "txtSelectSize_Pc";
            this.txtSelectSize_Pc.ReadOnly = true;
            this.txtSelectSize_Pc.Size = new System.Drawing.Size(100, 19);
            this.txtSelectSize_Pc.TabIndex = 13;
            this.txtSelectSize_Pc.TabStop = false;
            this.txtSelectSize_Pc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFreeSpace_Pc
            // 
            this.lblFreeSpace_Pc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFreeSpace_Pc.AutoSize = true;
            this.lblFreeSpace_Pc.Location = new System.Drawing.Point(85, 400);
            this.lblFreeSpace_Pc.Name = "lblFreeSpace_Pc";
            this.lblFreeSpace_Pc.Size = new System.Drawing.Size(104, 12);
            this.lblFreeSpace_Pc.TabIndex = 10;
            this.lblFreeSpace_Pc.Text = "Free space (bytes):";
            // 
            // lblSelectSize_Pc
            // 
            this.lblSelectSize_Pc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectSize_Pc.AutoSize = true;
            this.lblSelectSize_Pc.Location = new System.Drawing.Point(85, 380);
            this.lblSelectSize_Pc.Name = "lblSelectSize_Pc";
            this.lblSelectSize_Pc.Size = new System.Drawing.Size(135, 12);
            this.lblSelectSize_Pc.TabIndex = 9;
            this.lblSelectSize_Pc.Text = "Selected file size (bytes):";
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstPcDir.DefaultCellStyle = dataGridViewCellStyle2;
            this.lstPcDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstPcDir.Location = new System.Drawing.Point(6, 50);
            this.lstPcDir.Name = "lstPcDir";
            this.lstPcDir.ReadOnly = true;
            this.lstPcDir.RowHeadersVisible = false;
            this.lstPcDir.RowTemplate.Height = 18;
            this.lstPcDir.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstPcDir.ShowCellErrors = false;
            this.lstPcDir.ShowCellToolTips = false;
            this.lstPcDir.ShowEditingIcon = false;
            this.lstPcDir.ShowRowErrors = false;
            this.lstPcDir.Size = new System.Drawing.Size(321, 320);
            this.lstPcDir.StandardTab = true;
            this.lstPcDir.TabIndex = 2;
            this.lstPcDir.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstPcDir_CellDoubleClick);
            this.lstPcDir.SelectionChanged += new System.EventHandler(this.lstPcDir_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = "Filename";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Size (bytes)";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnRefresh.Location = new System.Drawing.Point(6, 429);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.m_btnRefresh.TabIndex = 6;
            this.m_btnRefresh.Text = "Refresh";
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // txtPcDir
            // 
            this.txtPcDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPcDir.Location = new System.Drawing.Point(6, 22);
            this.txtPcDir.Name = "txtPcDir";
            this.txtPcDir.ReadOnly = true;
            this.txtPcDir.Size = new System.Drawing.Size(235, 19);
            this.txtPcDir.TabIndex = 0;
            // 
            // btnPcDir
            // 
            this.btnPcDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPcDir.Location = new System.Drawing.Point(247, 18);
            this.btnPcDir.Name = "btnPcDir";
            this.btnPcDir.Size = new System.Drawing.Size(80, 26);
            this.btnPcDir.TabIndex = 1;
            this.btnPcDir.Text = "Browse";
            this.btnPcDir.UseVisualStyleBackColor = true;
            this.btnPcDir.Click += new System.EventHandler(this.btnPcDir_Click);
            // 
            // btnPutFile
            // 
            this.btnPutFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPutFile.Enabled = false;
            this.btnPutFile.Location = new System.Drawing.Point(252, 429);
            this.btnPutFile.Name = "btnPutFile";
            this.btnPutFile.Size = new System.Drawing.Size(75, 23);
            this.btnPutFile.TabIndex = 3;
            this.btnPutFile.Text = "->";
            this.btnPutFile.UseVisualStyleBackColor = true;
            this.btnPutFile.Click += new System.EventHandler(this.btnPutFile_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.lstModDir);
            this.groupBox3.Controls.Add(this.txtFreeSpace_Md);
            this.groupBox3.Controls.Add(this.txtSelectSize_Md);
            this.groupBox3.Controls.Add(this.lblFreeSpace_Md);
            this.groupBox3.Controls.Add(this.lblSelectSize_Md);
            this.groupBox3.Controls.Add(this.btnRefresh);
            this.groupBox3.Controls.Add(this.txtModDir);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.btnModDir);
            this.groupBox3.Controls.Add(this.btnMakeDir);
            this.groupBox3.Controls.Add(this.flowLayoutPanel1);
            this.groupBox3.Controls.Add(this.btnDeleteFile);
            this.groupBox3.Controls.Add(this.btnGetFile);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(357, 458);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Instrument";
            // 
            // lstModDir
            // 
            this.lstModDir.AllowUserToAddRows = false;
            this.lstModDir.AllowUserToDeleteRows = false;
            this.lstModDir.AllowUserToResizeRows = false;
            this.lstModDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstModDir.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstModDir.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.lstModDir.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstModDir.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.lstModDir.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstModDir.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstModDir.DefaultCellStyle = dataGridViewCellStyle6;
            this.lstModDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstModDir.Location = new System.Drawing.Point(6, 118);
            this.lstModDir.Name = "lstModDir";
            this.lstModDir.ReadOnly = true;
            this.lstModDir.RowHeadersVisible = false;
            this.lstModDir.RowTemplate.Height = 18;
            this.lstModDir.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstModDir.ShowCellErrors = false;
            this.lstModDir.ShowCellToolTips = false;
            this.lstModDir.ShowEditingIcon = false;
            this.lstModDir.ShowRowErrors = false;
            this.lstModDir.Size = new System.Drawing.Size(345, 252);
            this.lstModDir.StandardTab = true;
            this.lstModDir.TabIndex = 2;
            this.lstModDir.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstModDir_CellDoubleClick);
            this.lstModDir.SelectionChanged += new System.EventHandler(this.lstModDir_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.HeaderText = "Filename";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.FillWeight = 50F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Size (bytes)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // txtFreeSpace_Md
            // 
            this.txtFreeSpace_Md.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreeSpace_Md.BackColor = System.Drawing.SystemColors.Control;
            this.txtFreeSpace_Md.Location = new System.Drawing.Point(250, 397);
            this.txtFreeSpace_Md.Name = "txtFreeSpace_Md";
            this.txtFreeSpace_Md.ReadOnly = true;
            this.txtFreeSpace_Md.Size = new System.Drawing.Size(100, 19);
            this.txtFreeSpace_Md.TabIndex = 20;
            this.txtFreeSpace_Md.TabStop = false;
            this.txtFreeSpace_Md.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSelectSize_Md
            // 
            this.txtSelectSize_Md.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectSize_Md.BackColor = System.Drawing.SystemColors.Control;
            this.txtSelectSize_Md.Location = new System.Drawing.Point(250, 376);
            this.txtSelectSize_Md.Name = "txtSelectSize_Md";
            this.txtSelectSize_Md.ReadOnly = true;
            this.txtSelectSize_Md.Size = new System.Drawing.Size(100, 19);
            this.txtSelectSize_Md.TabIndex = 19;
            this.txtSelectSize_Md.TabStop = false;
            this.txtSelectSize_Md.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFreeSpace_Md
            // 
            this.lblFreeSpace_Md.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFreeSpace_Md.AutoSize = true;
            this.lblFreeSpace_Md.Location = new System.Drawing.Point(110, 400);
            this.lblFreeSpace_Md.Name = "lblFreeSpace_Md";
            this.lblFreeSpace_Md.Size = new System.Drawing.Size(104, 12);
            this.lblFreeSpace_Md.TabIndex = 16;
            this.lblFreeSpace_Md.Text = "Free space (bytes):";
            // 
            // lblSelectSize_Md
            // 
            this.lblSelectSize_Md.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectSize_Md.AutoSize = true;
            this.lblSelectSize_Md.Location = new System.Drawing.Point(110, 380);
            this.lblSelectSize_Md.Name = "lblSelectSize_Md";
            this.lblSelectSize_Md.Size = new System.Drawing.Size(135, 12);
            this.lblSelectSize_Md.TabIndex = 15;
            this.lblSelectSize_Md.Text = "Selected file size (bytes):";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(114, 429);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtModDir
            // 
            this.txtModDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtModDir.Location = new System.Drawing.Point(6, 96);
            this.txtModDir.Name = "txtModDir";
            this.txtModDir.ReadOnly = true;
            this.txtModDir.Size = new System.Drawing.Size(263, 19);
            this.txtModDir.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.Controls.Add(this.btnLog);
            this.groupBox4.Controls.Add(this.btnWaveData);
            this.groupBox4.Controls.Add(this.btnUpgrade);
            this.groupBox4.Controls.Add(this.btnLicense);
            this.groupBox4.Location = new System.Drawing.Point(6, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(319, 75);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Shortcut";
            // 
            // btnLog
            // 
            this.btnLog.Location = new System.Drawing.Point(162, 43);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(150, 26);
            this.btnLog.TabIndex = 3;
            this.btnLog.Text = "Progress";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click_1);
            // 
            // btnWaveData
            // 
            this.btnWaveData.Location = new System.Drawing.Point(162, 15);
            this.btnWaveData.Name = "btnWaveData";
            this.btnWaveData.Size = new System.Drawing.Size(150, 26);
            this.btnWaveData.TabIndex = 2;
            this.btnWaveData.Text = "Waveform Files";
            this.btnWaveData.UseVisualStyleBackColor = true;
            this.btnWaveData.Click += new System.EventHandler(this.btnWaveData_Click_1);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(6, 43);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(150, 26);
            this.btnUpgrade.TabIndex = 1;
            this.btnUpgrade.Text = "Upgrade Files";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click_1);
            // 
            // btnLicense
            // 
            this.btnLicense.Location = new System.Drawing.Point(6, 15);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(150, 26);
            this.btnLicense.TabIndex = 0;
            this.btnLicense.Text = "License Files";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click_1);
            // 
            // btnModDir
            // 
            this.btnModDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModDir.Location = new System.Drawing.Point(271, 53);
            this.btnModDir.Name = "btnModDir";
            this.btnModDir.Size = new System.Drawing.Size(80, 26);
            this.btnModDir.TabIndex = 4;
            this.btnModDir.Text = "Move Folder";
            this.btnModDir.UseVisualStyleBackColor = true;
            this.btnModDir.Visible = false;
            this.btnModDir.Click += new System.EventHandler(this.btnModDir_Click);
            // 
            // btnMakeDir
            // 
            this.btnMakeDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMakeDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMakeDir.Location = new System.Drawing.Point(195, 429);
            this.btnMakeDir.Name = "btnMakeDir";
            this.btnMakeDir.Size = new System.Drawing.Size(75, 23);
            this.btnMakeDir.TabIndex = 5;
            this.btnMakeDir.Text = "New Folder";
            this.btnMakeDir.UseVisualStyleBackColor = true;
            this.btnMakeDir.Click += new System.EventHandler(this.btnMakeDir_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(351, 0);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // btnDeleteFile
            // 
            this.btnDeleteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteFile.Enabled = false;
            this.btnDeleteFile.Location = new System.Drawing.Point(276, 429);
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteFile.TabIndex = 6;
            this.btnDeleteFile.Text = "Delete";
            this.btnDeleteFile.UseVisualStyleBackColor = true;
            this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // btnGetFile
            // 
            this.btnGetFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGetFile.Enabled = false;
            this.btnGetFile.Location = new System.Drawing.Point(6, 429);
            this.btnGetFile.Name = "btnGetFile";
            this.btnGetFile.Size = new System.Drawing.Size(75, 23);
            this.btnGetFile.TabIndex = 3;
            this.btnGetFile.Text = "<-";
            this.btnGetFile.UseVisualStyleBackColor = true;
            this.btnGetFile.Click += new System.EventHandler(this.btnGetFile_Click);
            // 
            // grpFileTrans
            // 
            this.grpFileTrans.Controls.Add(this.splitContainer1);
            this.grpFileTrans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFileTrans.Location = new System.Drawing.Point(0, 0);
            this.grpFileTrans.Name = "grpFileTrans";
            this.grpFileTrans.Size = new System.Drawing.Size(700, 476);
            this.grpFileTrans.TabIndex = 0;
            this.grpFileTrans.TabStop = false;
            this.grpFileTrans.Text = "Transfer Files";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // FileTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.grpFileTrans);
            this.Name = "FileTransfer";
            this.Size = new System.Drawing.Size(700, 476);
            this.Load += new System.EventHandler(this.FileTransfer_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPcDir)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstModDir)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.grpFileTrans.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFileTrans;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnPutFile;
        private System.Windows.Forms.Button btnPcDir;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnDeleteFile;
        private System.Windows.Forms.Button btnGetFile;
        private System.Windows.Forms.Button btnModDir;
        private System.Windows.Forms.Button btnMakeDir;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnWaveData;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.TextBox txtPcDir;
        private System.Windows.Forms.TextBox txtModDir;
        private System.Windows.Forms.Button m_btnRefresh;
        private System.Windows.Forms.DataGridView lstPcDir;
        private System.Windows.Forms.Label lblSelectSize_Pc;
        private System.Windows.Forms.Label lblFreeSpace_Pc;
        private System.Windows.Forms.TextBox txtSelectSize_Pc;
        private System.Windows.Forms.TextBox txtFreeSpace_Pc;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtFreeSpace_Md;
        private System.Windows.Forms.TextBox txtSelectSize_Md;
        private System.Windows.Forms.Label lblFreeSpace_Md;
        private System.Windows.Forms.Label lblSelectSize_Md;
        private System.Windows.Forms.DataGridView lstModDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    }
}
