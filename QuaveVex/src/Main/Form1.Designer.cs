namespace QuaveVex
{
    partial class Form1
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
            this.trvUnit = new System.Windows.Forms.TreeView();
            this.tmrRedraw = new System.Windows.Forms.Timer(this.components);
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnMaintenanceInfo = new System.Windows.Forms.Button();
            this.btnNetworkSetup = new System.Windows.Forms.Button();
            this.btnLicense = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnAllUpgrade = new System.Windows.Forms.Button();
            this.btnUpgradeResult = new System.Windows.Forms.Button();
            this.btnFileTransfer = new System.Windows.Forms.Button();
            this.btnMaintenanceSetup = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnMpsSettings = new System.Windows.Forms.Button();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // trvUnit
            //
            this.trvUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.trvUnit.HideSelection = false;
            this.trvUnit.Name = "trvUnit";
            this.trvUnit.Size = new System.Drawing.Size(280, 700);
            this.trvUnit.TabIndex = 0;
            //
            // flpButtons
            //
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpButtons.Controls.Add(this.btnSearch);
            this.flpButtons.Controls.Add(this.btnMaintenanceInfo);
            this.flpButtons.Controls.Add(this.btnNetworkSetup);
            this.flpButtons.Controls.Add(this.btnLicense);
            this.flpButtons.Controls.Add(this.btnUpgrade);
            this.flpButtons.Controls.Add(this.btnAllUpgrade);
            this.flpButtons.Controls.Add(this.btnUpgradeResult);
            this.flpButtons.Controls.Add(this.btnFileTransfer);
            this.flpButtons.Controls.Add(this.btnMaintenanceSetup);
            this.flpButtons.Controls.Add(this.btnLog);
            this.flpButtons.Controls.Add(this.btnMpsSettings);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(1280, 70);
            this.flpButtons.TabIndex = 1;
            //
            // btnSearch
            //
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(150, 28);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            //
            // btnMaintenanceInfo
            //
            this.btnMaintenanceInfo.Click += new System.EventHandler(this.btnMaintenanceInfo_Click);
            this.btnMaintenanceInfo.Name = "btnMaintenanceInfo";
            this.btnMaintenanceInfo.Size = new System.Drawing.Size(150, 28);
            this.btnMaintenanceInfo.TabIndex = 1;
            this.btnMaintenanceInfo.Text = "Maintenance Information";
            this.btnMaintenanceInfo.UseVisualStyleBackColor = true;
            //
            // btnNetworkSetup
            //
            this.btnNetworkSetup.Click += new System.EventHandler(this.btnNetworkSetup_Click);
            this.btnNetworkSetup.Name = "btnNetworkSetup";
            this.btnNetworkSetup.Size = new System.Drawing.Size(150, 28);
            this.btnNetworkSetup.TabIndex = 2;
            this.btnNetworkSetup.Text = "Configure Network";
            this.btnNetworkSetup.UseVisualStyleBackColor = true;
            //
            // btnLicense
            //
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(150, 28);
            this.btnLicense.TabIndex = 3;
            this.btnLicense.Text = "Register Licenses";
            this.btnLicense.UseVisualStyleBackColor = true;
            //
            // btnUpgrade
            //
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(150, 28);
            this.btnUpgrade.TabIndex = 4;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            //
            // btnAllUpgrade
            //
            this.btnAllUpgrade.Click += new System.EventHandler(this.btnAllUpgrade_Click);
            this.btnAllUpgrade.Name = "btnAllUpgrade";
            this.btnAllUpgrade.Size = new System.Drawing.Size(150, 28);
            this.btnAllUpgrade.TabIndex = 5;
            this.btnAllUpgrade.Text = "Batch Upgrade";
            this.btnAllUpgrade.UseVisualStyleBackColor = true;
            //
            // btnUpgradeResult
            //
            this.btnUpgradeResult.Click += new System.EventHandler(this.btnUpgradeResult_Click);
            this.btnUpgradeResult.Name = "btnUpgradeResult";
            this.btnUpgradeResult.Size = new System.Drawing.Size(150, 28);
            this.btnUpgradeResult.TabIndex = 6;
            this.btnUpgradeResult.Text = "Upgrade Result";
            this.btnUpgradeResult.UseVisualStyleBackColor = true;
            //
            // btnFileTransfer
            //
            this.btnFileTransfer.Click += new System.EventHandler(this.btnFileTransfer_Click);
            this.btnFileTransfer.Name = "btnFileTransfer";
            this.btnFileTransfer.Size = new System.Drawing.Size(150, 28);
            this.btnFileTransfer.TabIndex = 7;
            this.btnFileTransfer.Text = "Transfer Files";
            this.btnFileTransfer.UseVisualStyleBackColor = true;
            //
            // btnMaintenanceSetup
            //
            this.btnMaintenanceSetup.Click += new System.EventHandler(this.btnMaintenanceSetup_Click);
            this.btnMaintenanceSetup.Name = "btnMaintenanceSetup";
            this.btnMaintenanceSetup.Size = new System.Drawing.Size(150, 28);
            this.btnMaintenanceSetup.TabIndex = 8;
            this.btnMaintenanceSetup.Text = "Maintenance Setup";
            this.btnMaintenanceSetup.UseVisualStyleBackColor = true;
            //
            // btnLog
            //
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(150, 28);
            this.btnLog.TabIndex = 9;
            this.btnLog.Text = "Log";
            this.btnLog.UseVisualStyleBackColor = true;
            //
            // btnMpsSettings
            //
            this.btnMpsSettings.Click += new System.EventHandler(this.btnMpsSettings_Click);
            this.btnMpsSettings.Name = "btnMpsSettings";
            this.btnMpsSettings.Size = new System.Drawing.Size(150, 28);
            this.btnMpsSettings.TabIndex = 10;
            this.btnMpsSettings.Text = "MN8116A Settings";
            this.btnMpsSettings.UseVisualStyleBackColor = true;
            //
            // pnlScreen
            //
            this.pnlScreen.AutoScroll = true;
            this.pnlScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.TabIndex = 2;
            //
            // tmrRedraw
            //
            this.tmrRedraw.Enabled = true;
            this.tmrRedraw.Interval = 500;
            this.tmrRedraw.Tick += new System.EventHandler(this.tmrRedraw_Tick);
            //
            // Form1
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.pnlScreen);
            this.Controls.Add(this.trvUnit);
            this.Controls.Add(this.flpButtons);
            this.Name = "Form1";
            this.Text = StringResources.APPLICATIN_TITLE;
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TreeView trvUnit;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Panel pnlScreen;
        private System.Windows.Forms.Timer tmrRedraw;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnMaintenanceInfo;
        private System.Windows.Forms.Button btnNetworkSetup;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnAllUpgrade;
        private System.Windows.Forms.Button btnUpgradeResult;
        private System.Windows.Forms.Button btnFileTransfer;
        private System.Windows.Forms.Button btnMaintenanceSetup;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnMpsSettings;
    }
}
