namespace QuaveVex
{
    partial class formUpgradeSummary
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFileTransfer = new System.Windows.Forms.Label();
            this.lblFWUpgrade = new System.Windows.Forms.Label();
            this.lblUnitRestart = new System.Windows.Forms.Label();
            this.lblFileTransferStatus = new System.Windows.Forms.Label();
            this.lblFWUpgradeStatus = new System.Windows.Forms.Label();
            this.lblUnitRestartStatus = new System.Windows.Forms.Label();
            this.lblFileTransferCnt = new System.Windows.Forms.Label();
            this.lblFWUpgradeCnt = new System.Windows.Forms.Label();
            this.lblUnitRestartCnt = new System.Windows.Forms.Label();
            this.lblAttention = new System.Windows.Forms.Label();
            this.lblTimerExp = new System.Windows.Forms.Label();
            this.lblPingDisConnectTimer = new System.Windows.Forms.Label();
            this.lblPingConnectTimer = new System.Windows.Forms.Label();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvSummary = new System.Windows.Forms.DataGridView();
            this.colUnitSn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModuleSn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPackageVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFpgaVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmrBlink = new System.Windows.Forms.Timer(this.components);
            this.tmrCntDown = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).BeginInit();
            this.SuspendLayout();
            //
            // lblFileTransfer
            //
            this.lblFileTransfer.Location = new System.Drawing.Point(12, 12);
            this.lblFileTransfer.Name = "lblFileTransfer";
            this.lblFileTransfer.Size = new System.Drawing.Size(140, 20);
            this.lblFileTransfer.TabIndex = 0;
            this.lblFileTransfer.Text = "File Transfer";
            //
            // lblFWUpgrade
            //
            this.lblFWUpgrade.Location = new System.Drawing.Point(12, 36);
            this.lblFWUpgrade.Name = "lblFWUpgrade";
            this.lblFWUpgrade.Size = new System.Drawing.Size(140, 20);
            this.lblFWUpgrade.TabIndex = 1;
            this.lblFWUpgrade.Text = "Firmware Upgrade";
            //
            // lblUnitRestart
            //
            this.lblUnitRestart.Location = new System.Drawing.Point(12, 60);
            this.lblUnitRestart.Name = "lblUnitRestart";
            this.lblUnitRestart.Size = new System.Drawing.Size(140, 20);
            this.lblUnitRestart.TabIndex = 2;
            this.lblUnitRestart.Text = "Unit Restart";
            //
            // lblFileTransferStatus
            //
            this.lblFileTransferStatus.Location = new System.Drawing.Point(160, 12);
            this.lblFileTransferStatus.Name = "lblFileTransferStatus";
            this.lblFileTransferStatus.Size = new System.Drawing.Size(200, 20);
            this.lblFileTransferStatus.TabIndex = 3;
            this.lblFileTransferStatus.Text = "";
            //
            // lblFWUpgradeStatus
            //
            this.lblFWUpgradeStatus.Location = new System.Drawing.Point(160, 36);
            this.lblFWUpgradeStatus.Name = "lblFWUpgradeStatus";
            this.lblFWUpgradeStatus.Size = new System.Drawing.Size(200, 20);
            this.lblFWUpgradeStatus.TabIndex = 4;
            this.lblFWUpgradeStatus.Text = "";
            //
            // lblUnitRestartStatus
            //
            this.lblUnitRestartStatus.Location = new System.Drawing.Point(160, 60);
            this.lblUnitRestartStatus.Name = "lblUnitRestartStatus";
            this.lblUnitRestartStatus.Size = new System.Drawing.Size(200, 20);
            this.lblUnitRestartStatus.TabIndex = 5;
            this.lblUnitRestartStatus.Text = "";
            //
            // lblFileTransferCnt
            //
            this.lblFileTransferCnt.Location = new System.Drawing.Point(370, 12);
            this.lblFileTransferCnt.Name = "lblFileTransferCnt";
            this.lblFileTransferCnt.Size = new System.Drawing.Size(140, 20);
            this.lblFileTransferCnt.TabIndex = 6;
            this.lblFileTransferCnt.Text = "";
            //
            // lblFWUpgradeCnt
            //
            this.lblFWUpgradeCnt.Location = new System.Drawing.Point(370, 36);
            this.lblFWUpgradeCnt.Name = "lblFWUpgradeCnt";
            this.lblFWUpgradeCnt.Size = new System.Drawing.Size(140, 20);
            this.lblFWUpgradeCnt.TabIndex = 7;
            this.lblFWUpgradeCnt.Text = "";
            //
            // lblUnitRestartCnt
            //
            this.lblUnitRestartCnt.Location = new System.Drawing.Point(370, 60);
            this.lblUnitRestartCnt.Name = "lblUnitRestartCnt";
            this.lblUnitRestartCnt.Size = new System.Drawing.Size(140, 20);
            this.lblUnitRestartCnt.TabIndex = 8;
            this.lblUnitRestartCnt.Text = "";
            //
            // lblAttention
            //
            this.lblAttention.Location = new System.Drawing.Point(12, 116);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(655, 20);
            this.lblAttention.TabIndex = 9;
            this.lblAttention.Text = "Upgrading. Do not turn off the instruments or disconnect the LAN until the upgrade is complete.";
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Visible = false;
            //
            // lblTimerExp
            //
            this.lblTimerExp.Location = new System.Drawing.Point(12, 140);
            this.lblTimerExp.Name = "lblTimerExp";
            this.lblTimerExp.Size = new System.Drawing.Size(400, 20);
            this.lblTimerExp.TabIndex = 10;
            this.lblTimerExp.Text = "Time left for the instruments to restart:";
            this.lblTimerExp.Visible = false;
            //
            // lblPingDisConnectTimer
            //
            this.lblPingDisConnectTimer.Location = new System.Drawing.Point(420, 140);
            this.lblPingDisConnectTimer.Name = "lblPingDisConnectTimer";
            this.lblPingDisConnectTimer.Size = new System.Drawing.Size(100, 20);
            this.lblPingDisConnectTimer.TabIndex = 11;
            this.lblPingDisConnectTimer.Text = "";
            this.lblPingDisConnectTimer.Visible = false;
            //
            // lblPingConnectTimer
            //
            this.lblPingConnectTimer.Location = new System.Drawing.Point(420, 140);
            this.lblPingConnectTimer.Name = "lblPingConnectTimer";
            this.lblPingConnectTimer.Size = new System.Drawing.Size(100, 20);
            this.lblPingConnectTimer.TabIndex = 12;
            this.lblPingConnectTimer.Text = "";
            this.lblPingConnectTimer.Visible = false;
            //
            // prgProgress
            //
            this.prgProgress.Location = new System.Drawing.Point(12, 88);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(655, 20);
            this.prgProgress.TabIndex = 20;
            //
            // btnStop
            //
            this.btnStop.Location = new System.Drawing.Point(583, 160);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(84, 28);
            this.btnStop.TabIndex = 21;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            //
            // dgvSummary
            //
            this.dgvSummary.AllowUserToAddRows = false;
            this.dgvSummary.AllowUserToDeleteRows = false;
            this.dgvSummary.ReadOnly = true;
            this.dgvSummary.RowHeadersVisible = false;
            this.dgvSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSummary.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUnitSn,
            this.colModuleSn,
            this.colResult,
            this.colPackageVer,
            this.colFpgaVer});
            this.dgvSummary.Enabled = false;
            this.dgvSummary.Location = new System.Drawing.Point(12, 196);
            this.dgvSummary.Name = "dgvSummary";
            this.dgvSummary.Size = new System.Drawing.Size(655, 380);
            this.dgvSummary.TabIndex = 22;
            this.dgvSummary.Visible = false;
            //
            // colUnitSn
            //
            this.colUnitSn.HeaderText = "Unit S/N";
            this.colUnitSn.Name = "colUnitSn";
            this.colUnitSn.Width = 90;
            //
            // colModuleSn
            //
            this.colModuleSn.HeaderText = "Module S/N";
            this.colModuleSn.Name = "colModuleSn";
            this.colModuleSn.Width = 90;
            //
            // colResult
            //
            this.colResult.HeaderText = "Upgrade Result";
            this.colResult.Name = "colResult";
            this.colResult.Width = 270;
            //
            // colPackageVer
            //
            this.colPackageVer.HeaderText = "Package Ver";
            this.colPackageVer.Name = "colPackageVer";
            this.colPackageVer.Width = 90;
            //
            // colFpgaVer
            //
            this.colFpgaVer.HeaderText = "Control FPGA Ver";
            this.colFpgaVer.Name = "colFpgaVer";
            this.colFpgaVer.Width = 110;
            this.colResult.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            //
            // btnOK
            //
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(583, 588);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // tmrBlink
            //
            this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
            //
            // tmrCntDown
            //
            this.tmrCntDown.Interval = 1000;
            this.tmrCntDown.Tick += new System.EventHandler(this.tmrCntDown_Tick);
            //
            // formUpgradeSummary
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 215);
            this.ControlBox = false;
            this.Controls.Add(this.lblFileTransfer);
            this.Controls.Add(this.lblFWUpgrade);
            this.Controls.Add(this.lblUnitRestart);
            this.Controls.Add(this.lblFileTransferStatus);
            this.Controls.Add(this.lblFWUpgradeStatus);
            this.Controls.Add(this.lblUnitRestartStatus);
            this.Controls.Add(this.lblFileTransferCnt);
            this.Controls.Add(this.lblFWUpgradeCnt);
            this.Controls.Add(this.lblUnitRestartCnt);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.lblTimerExp);
            this.Controls.Add(this.lblPingDisConnectTimer);
            this.Controls.Add(this.lblPingConnectTimer);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.dgvSummary);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formUpgradeSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.APPLICATIN_TITLE;
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblFileTransfer;
        private System.Windows.Forms.Label lblFWUpgrade;
        private System.Windows.Forms.Label lblUnitRestart;
        public System.Windows.Forms.Label lblFileTransferStatus;
        public System.Windows.Forms.Label lblFWUpgradeStatus;
        public System.Windows.Forms.Label lblUnitRestartStatus;
        public System.Windows.Forms.Label lblFileTransferCnt;
        public System.Windows.Forms.Label lblFWUpgradeCnt;
        public System.Windows.Forms.Label lblUnitRestartCnt;
        public System.Windows.Forms.Label lblAttention;
        public System.Windows.Forms.Label lblTimerExp;
        public System.Windows.Forms.Label lblPingDisConnectTimer;
        public System.Windows.Forms.Label lblPingConnectTimer;
        private System.Windows.Forms.ProgressBar prgProgress;
        public System.Windows.Forms.Button btnStop;
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.DataGridView dgvSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitSn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModuleSn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPackageVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFpgaVer;
        private System.Windows.Forms.Timer tmrBlink;
        private System.Windows.Forms.Timer tmrCntDown;
    }
}
