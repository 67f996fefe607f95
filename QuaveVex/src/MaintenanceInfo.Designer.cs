namespace QuaveVex
{
    partial class MaintenanceInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceInfo));
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.lblTempChs = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.lblTempM4 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.lblTempM3 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.lblTempM2 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.lblTempM1 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.lblRefClockVal = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelControl7 = new System.Windows.Forms.Label();
            this.ucInforVerM4 = new QuaveVex.ucInforVer();
            this.ucInforVerM3 = new QuaveVex.ucInforVer();
            this.ucInforVerM2 = new QuaveVex.ucInforVer();
            this.ucInforVerM1 = new QuaveVex.ucInforVer();
            this.ucInforVerChs = new QuaveVex.ucInforVer();
            this.label126 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.lblNowDateTime = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblCorporation = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblReportTime = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lblDelTrmM4 = new System.Windows.Forms.Label();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.lblDelTrmM3 = new System.Windows.Forms.Label();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.lblDelTrmM2 = new System.Windows.Forms.Label();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.lblDelTrmM1 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.txtDnsDomainName = new System.Windows.Forms.TextBox();
            this.txtDnsHostName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblMacAddrM4 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lblMacAddrM3 = new System.Windows.Forms.Label();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblMacAddrM2 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblMacAddrM1 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.lblGpibAddrM4 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.lblGpibAddrM3 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblGpibAddrM2 = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblGpibAddrM1 = new System.Windows.Forms.Label();
            this.grpBoxIpv6 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.lblLinkLocalAddrM4V6 = new System.Windows.Forms.Label();
            this.lblLinkLocalAddrM3V6 = new System.Windows.Forms.Label();
            this.lblLinkLocalAddrM2V6 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.lblLinkLocalAddrM1V6 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.lblDefaultRouterCurrentV6 = new System.Windows.Forms.Label();
            this.lblPrefixCurrentV6 = new System.Windows.Forms.Label();
            this.lblPrefixV6 = new System.Windows.Forms.Label();
            this.lblDefaultRouterV6 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblDhcpV6 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM4V6 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM3V6 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM2V6 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM1V6 = new System.Windows.Forms.Label();
            this.lblIpAddrM4V6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblIpAddrM3V6 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblIpAddrM2V6 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblIpAddrM1V6 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lblDnsServerAddr2V6 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblDnsV6 = new System.Windows.Forms.Label();
            this.lblDnsServerAddr1V6 = new System.Windows.Forms.Label();
            this.lblIfProtcol = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.grpBoxIpv4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblDefaultGatewayCurrent = new System.Windows.Forms.Label();
            this.lblSubnetMaskCurrent = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lblDhcp = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM4 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM3 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM2 = new System.Windows.Forms.Label();
            this.lblIpAddrCurrentM1 = new System.Windows.Forms.Label();
            this.lblIpAddrM4 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblIpAddrM3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblIpAddrM2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblIpAddrM1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDnsServerAddr2 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblDns = new System.Windows.Forms.Label();
            this.lblDnsServerAddr1 = new System.Windows.Forms.Label();
            this.gpbxTriggerSettings = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.lblTrigerSetM4 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.lblTrigerSetM3 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.lblTrigerSetM2 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.lblTrigerSetM1 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.grbxReferenceSettings = new System.Windows.Forms.GroupBox();
            this.lblRefSource = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblRefSet = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtLicenseInfo = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucUsageM4 = new QuaveVex.ucInforUsage();
            this.ucUsageM3 = new QuaveVex.ucInforUsage();
            this.ucUsageM2 = new QuaveVex.ucInforUsage();
            this.ucUsageM1 = new QuaveVex.ucInforUsage();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.gpbxRunTime = new System.Windows.Forms.GroupBox();
            this.ucRunTimeM4 = new QuaveVex.ucRunTime();
            this.ucRunTimeM3 = new QuaveVex.ucRunTime();
            this.ucRunTimeM2 = new QuaveVex.ucRunTime();
            this.ucRunTimeM1 = new QuaveVex.ucRunTime();
            this.ucRunTimeChs = new QuaveVex.ucRunTime();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblPwrOnCnt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ucInforCounterM4 = new QuaveVex.ucInforCounter();
            this.ucInforCounterM3 = new QuaveVex.ucInforCounter();
            this.ucInforCounterM2 = new QuaveVex.ucInforCounter();
            this.ucInforCounterM1 = new QuaveVex.ucInforCounter();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl6 = new System.Windows.Forms.Label();
            this.labelControl5 = new System.Windows.Forms.Label();
            this.labelControl4 = new System.Windows.Forms.Label();
            this.ucInforSelfM4 = new QuaveVex.ucInforSelf();
            this.ucInforSelfM3 = new QuaveVex.ucInforSelf();
            this.ucInforSelfM2 = new QuaveVex.ucInforSelf();
            this.ucInforSelfM1 = new QuaveVex.ucInforSelf();
            this.ucOkNgE2promCheck = new QuaveVex.ucOkNg();
            this.label120 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox19.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.grpBoxIpv6.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.grpBoxIpv4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.gpbxTriggerSettings.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox37.SuspendLayout();
            this.groupBox38.SuspendLayout();
            this.groupBox39.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.grbxReferenceSettings.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gpbxRunTime.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Location = new System.Drawing.Point(546, 2487);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(84, 26);
            this.btnSaveLog.TabIndex = 4;
            this.btnSaveLog.Text = "Export";
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click_1);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.groupBox24);
            this.groupBox19.Controls.Add(this.groupBox20);
            this.groupBox19.Controls.Add(this.groupBox21);
            this.groupBox19.Controls.Add(this.groupBox22);
            this.groupBox19.Controls.Add(this.groupBox23);
            this.groupBox19.Location = new System.Drawing.Point(3, 2215);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(643, 70);
            this.groupBox19.TabIndex = 32;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Temperature [degrees]";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.lblTempChs);
            this.groupBox24.Controls.Add(this.label76);
            this.groupBox24.Controls.Add(this.label77);
            this.groupBox24.Location = new System.Drawing.Point(111, 18);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(100, 43);
            this.groupBox24.TabIndex = 20;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Chassis";
            // 
            // lblTempChs
            // 
            this.lblTempChs.AutoSize = true;
            this.lblTempChs.Location = new System.Drawing.Point(8, 19);
            this.lblTempChs.Name = "lblTempChs";
            this.lblTempChs.Size = new System.Drawing.Size(23, 12);
            this.lblTempChs.TabIndex = 4;
            this.lblTempChs.Text = "-10";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(19, 68);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(23, 12);
            this.label76.TabIndex = 3;
            this.label76.Text = "158";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(19, 43);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(23, 12);
            this.label77.TabIndex = 2;
            this.label77.Text = "450";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.lblTempM4);
            this.groupBox20.Controls.Add(this.label61);
            this.groupBox20.Controls.Add(this.label62);
            this.groupBox20.Location = new System.Drawing.Point(535, 18);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(100, 43);
            this.groupBox20.TabIndex = 17;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Module 4";
            // 
            // lblTempM4
            // 
            this.lblTempM4.AutoSize = true;
            this.lblTempM4.Location = new System.Drawing.Point(8, 19);
            this.lblTempM4.Name = "lblTempM4";
            this.lblTempM4.Size = new System.Drawing.Size(17, 12);
            this.lblTempM4.TabIndex = 4;
            this.lblTempM4.Text = "30";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(19, 68);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(23, 12);
            this.label61.TabIndex = 3;
            this.label61.Text = "158";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(19, 43);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(23, 12);
            this.label62.TabIndex = 2;
            this.label62.Text = "450";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.lblTempM3);
            this.groupBox21.Controls.Add(this.label64);
            this.groupBox21.Controls.Add(this.label65);
            this.groupBox21.Location = new System.Drawing.Point(429, 18);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(100, 43);
            this.groupBox21.TabIndex = 18;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Module 3";
            // 
            // lblTempM3
            // 
            this.lblTempM3.AutoSize = true;
            this.lblTempM3.Location = new System.Drawing.Point(8, 19);
            this.lblTempM3.Name = "lblTempM3";
            this.lblTempM3.Size = new System.Drawing.Size(17, 12);
            this.lblTempM3.TabIndex = 4;
            this.lblTempM3.Text = "20";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(19, 68);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(23, 12);
            this.label64.TabIndex = 3;
            this.label64.Text = "158";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(19, 43);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(23, 12);
            this.label65.TabIndex = 2;
            this.label65.Text = "450";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.lblTempM2);
            this.groupBox22.Controls.Add(this.label67);
            this.groupBox22.Controls.Add(this.label68);
            this.groupBox22.Location = new System.Drawing.Point(323, 18);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(100, 43);
            this.groupBox22.TabIndex = 19;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Module 2";
            // 
            // lblTempM2
            // 
            this.lblTempM2.AutoSize = true;
            this.lblTempM2.Location = new System.Drawing.Point(8, 19);
            this.lblTempM2.Name = "lblTempM2";
            this.lblTempM2.Size = new System.Drawing.Size(17, 12);
            this.lblTempM2.TabIndex = 4;
            this.lblTempM2.Text = "10";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(19, 68);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(23, 12);
            this.label67.TabIndex = 3;
            this.label67.Text = "158";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(19, 43);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(23, 12);
            this.label68.TabIndex = 2;
            this.label68.Text = "450";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.lblTempM1);
            this.groupBox23.Controls.Add(this.label70);
            this.groupBox23.Controls.Add(this.label74);
            this.groupBox23.Location = new System.Drawing.Point(217, 18);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(100, 43);
            this.groupBox23.TabIndex = 16;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Module 1";
            // 
            // lblTempM1
            // 
            this.lblTempM1.AutoSize = true;
            this.lblTempM1.Location = new System.Drawing.Point(8, 19);
            this.lblTempM1.Name = "lblTempM1";
            this.lblTempM1.Size = new System.Drawing.Size(11, 12);
            this.lblTempM1.TabIndex = 4;
            this.lblTempM1.Text = "0";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(19, 68);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(23, 12);
            this.label70.TabIndex = 3;
            this.label70.Text = "158";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(19, 43);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(23, 12);
            this.label74.TabIndex = 2;
            this.label74.Text = "450";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.lblRefClockVal);
            this.groupBox6.Location = new System.Drawing.Point(3, 2057);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(643, 46);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Reference Signal Adjustment";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(78, 20);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(98, 12);
            this.label42.TabIndex = 21;
            this.label42.Text = "Adjustment Value:";
            // 
            // lblRefClockVal
            // 
            this.lblRefClockVal.AutoSize = true;
            this.lblRefClockVal.Location = new System.Drawing.Point(215, 20);
            this.lblRefClockVal.Name = "lblRefClockVal";
            this.lblRefClockVal.Size = new System.Drawing.Size(23, 12);
            this.lblRefClockVal.TabIndex = 18;
            this.lblRefClockVal.Text = "300";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelControl7);
            this.groupBox4.Controls.Add(this.ucInforVerM4);
            this.groupBox4.Controls.Add(this.ucInforVerM3);
            this.groupBox4.Controls.Add(this.ucInforVerM2);
            this.groupBox4.Controls.Add(this.ucInforVerM1);
            this.groupBox4.Controls.Add(this.ucInforVerChs);
            this.groupBox4.Controls.Add(this.label126);
            this.groupBox4.Controls.Add(this.label125);
            this.groupBox4.Controls.Add(this.lblNowDateTime);
            this.groupBox4.Controls.Add(this.label105);
            this.groupBox4.Controls.Add(this.label73);
            this.groupBox4.Controls.Add(this.label72);
            this.groupBox4.Controls.Add(this.label71);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.lblCorporation);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Location = new System.Drawing.Point(3, 553);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(643, 279);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Information";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSize = true;
            this.labelControl7.Location = new System.Drawing.Point(12, 175);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(97, 12);
            this.labelControl7.TabIndex = 28;
            this.labelControl7.Text = "Firmware Version:";
            this.labelControl7.Visible = false;
            // 
            // ucInforVerM4
            // 
            this.ucInforVerM4.Location = new System.Drawing.Point(535, 36);
            this.ucInforVerM4.Name = "ucInforVerM4";
            this.ucInforVerM4.Size = new System.Drawing.Size(100, 215);
            this.ucInforVerM4.TabIndex = 27;
            // 
            // ucInforVerM3
            // 
            this.ucInforVerM3.Location = new System.Drawing.Point(429, 36);
            this.ucInforVerM3.Name = "ucInforVerM3";
            this.ucInforVerM3.Size = new System.Drawing.Size(100, 215);
            this.ucInforVerM3.TabIndex = 26;
            // 
            // ucInforVerM2
            // 
            this.ucInforVerM2.Location = new System.Drawing.Point(323, 36);
            this.ucInforVerM2.Name = "ucInforVerM2";
            this.ucInforVerM2.Size = new System.Drawing.Size(100, 215);
            this.ucInforVerM2.TabIndex = 25;
            // 
            // ucInforVerM1
            // 
            this.ucInforVerM1.Location = new System.Drawing.Point(217, 36);
            this.ucInforVerM1.Name = "ucInforVerM1";
            this.ucInforVerM1.Size = new System.Drawing.Size(100, 215);
            this.ucInforVerM1.TabIndex = 24;
            // 
            // ucInforVerChs
            // 
            this.ucInforVerChs.Location = new System.Drawing.Point(111, 36);
            this.ucInforVerChs.Name = "ucInforVerChs";
            this.ucInforVerChs.Size = new System.Drawing.Size(100, 215);
            this.ucInforVerChs.TabIndex = 23;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(29, 129);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(80, 12);
            this.label126.TabIndex = 22;
            this.label126.Text = "FPGA Version:";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(44, 106);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(65, 12);
            this.label125.TabIndex = 21;
            this.label125.Text = "OS Version:";
            // 
            // lblNowDateTime
            // 
            this.lblNowDateTime.AutoSize = true;
            this.lblNowDateTime.Location = new System.Drawing.Point(111, 254);
            this.lblNowDateTime.Name = "lblNowDateTime";
            this.lblNowDateTime.Size = new System.Drawing.Size(103, 12);
            this.lblNowDateTime.TabIndex = 17;
            this.lblNowDateTime.Text = "2011/0915 02:36:12";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(16, 196);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(93, 12);
            this.label105.TabIndex = 14;
            this.label105.Text = "Package Version:";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(12, 153);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(97, 12);
            this.label73.TabIndex = 13;
            this.label73.Text = "Firmware Version:";
            this.label73.Visible = false;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(30, 82);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(79, 12);
            this.label72.TabIndex = 12;
            this.label72.Text = "Serial Number:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(29, 57);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(80, 12);
            this.label71.TabIndex = 11;
            this.label71.Text = "Model Number:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(22, 254);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "Date Time:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 220);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "Active Application:";
            // 
            // lblCorporation
            // 
            this.lblCorporation.AutoSize = true;
            this.lblCorporation.Location = new System.Drawing.Point(119, 17);
            this.lblCorporation.Name = "lblCorporation";
            this.lblCorporation.Size = new System.Drawing.Size(105, 12);
            this.lblCorporation.TabIndex = 2;
            this.lblCorporation.Text = "Rendalor Corporation";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(35, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(74, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "Manufacturer:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblReportTime);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(643, 34);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Time of Report";
            // 
            // lblReportTime
            // 
            this.lblReportTime.AutoSize = true;
            this.lblReportTime.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblReportTime.Location = new System.Drawing.Point(505, 15);
            this.lblReportTime.Name = "lblReportTime";
            this.lblReportTime.Size = new System.Drawing.Size(109, 12);
            this.lblReportTime.TabIndex = 0;
            this.lblReportTime.Text = "2012/01/02 12:34:56";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox25);
            this.groupBox8.Controls.Add(this.groupBox18);
            this.groupBox8.Controls.Add(this.groupBox17);
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Controls.Add(this.grpBoxIpv6);
            this.groupBox8.Controls.Add(this.lblIfProtcol);
            this.groupBox8.Controls.Add(this.label50);
            this.groupBox8.Controls.Add(this.grpBoxIpv4);
            this.groupBox8.Location = new System.Drawing.Point(3, 838);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(643, 1161);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Network Information";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.groupBox33);
            this.groupBox25.Controls.Add(this.groupBox34);
            this.groupBox25.Controls.Add(this.groupBox35);
            this.groupBox25.Controls.Add(this.groupBox36);
            this.groupBox25.Location = new System.Drawing.Point(6, 1079);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(629, 69);
            this.groupBox25.TabIndex = 45;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Delimiter/Terminator";
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.label33);
            this.groupBox33.Controls.Add(this.label53);
            this.groupBox33.Controls.Add(this.lblDelTrmM4);
            this.groupBox33.Location = new System.Drawing.Point(504, 18);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(120, 43);
            this.groupBox33.TabIndex = 29;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Module 4";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(19, 68);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(23, 12);
            this.label33.TabIndex = 3;
            this.label33.Text = "158";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(19, 43);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(23, 12);
            this.label53.TabIndex = 2;
            this.label53.Text = "450";
            // 
            // lblDelTrmM4
            // 
            this.lblDelTrmM4.AutoSize = true;
            this.lblDelTrmM4.Location = new System.Drawing.Point(11, 20);
            this.lblDelTrmM4.Name = "lblDelTrmM4";
            this.lblDelTrmM4.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM4.TabIndex = 23;
            this.lblDelTrmM4.Text = "CR/LF";
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.label57);
            this.groupBox34.Controls.Add(this.label63);
            this.groupBox34.Controls.Add(this.lblDelTrmM3);
            this.groupBox34.Location = new System.Drawing.Point(378, 18);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(120, 43);
            this.groupBox34.TabIndex = 30;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "Module 3";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(19, 68);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(23, 12);
            this.label57.TabIndex = 3;
            this.label57.Text = "158";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(19, 43);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(23, 12);
            this.label63.TabIndex = 2;
            this.label63.Text = "450";
            // 
            // lblDelTrmM3
            // 
            this.lblDelTrmM3.AutoSize = true;
            this.lblDelTrmM3.Location = new System.Drawing.Point(11, 20);
            this.lblDelTrmM3.Name = "lblDelTrmM3";
            this.lblDelTrmM3.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM3.TabIndex = 21;
            this.lblDelTrmM3.Text = "CR/LF";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.label66);
            this.groupBox35.Controls.Add(this.label69);
            this.groupBox35.Controls.Add(this.lblDelTrmM2);
            this.groupBox35.Location = new System.Drawing.Point(252, 18);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(120, 43);
            this.groupBox35.TabIndex = 31;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Module 2";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(19, 68);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(23, 12);
            this.label66.TabIndex = 3;
            this.label66.Text = "158";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(19, 43);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(23, 12);
            this.label69.TabIndex = 2;
            this.label69.Text = "450";
            // 
            // lblDelTrmM2
            // 
            this.lblDelTrmM2.AutoSize = true;
            this.lblDelTrmM2.Location = new System.Drawing.Point(13, 20);
            this.lblDelTrmM2.Name = "lblDelTrmM2";
            this.lblDelTrmM2.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM2.TabIndex = 19;
            this.lblDelTrmM2.Text = "CR/LF";
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.label78);
            this.groupBox36.Controls.Add(this.label79);
            this.groupBox36.Controls.Add(this.lblDelTrmM1);
            this.groupBox36.Location = new System.Drawing.Point(126, 18);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(120, 43);
            this.groupBox36.TabIndex = 28;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Module 1";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(19, 68);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(23, 12);
            this.label78.TabIndex = 3;
            this.label78.Text = "158";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(19, 43);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(23, 12);
            this.label79.TabIndex = 2;
            this.label79.Text = "450";
            // 
            // lblDelTrmM1
            // 
            this.lblDelTrmM1.AutoSize = true;
            this.lblDelTrmM1.Location = new System.Drawing.Point(11, 20);
            this.lblDelTrmM1.Name = "lblDelTrmM1";
            this.lblDelTrmM1.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM1.TabIndex = 17;
            this.lblDelTrmM1.Text = "CR/LF";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.txtFullName);
            this.groupBox18.Controls.Add(this.txtDnsDomainName);
            this.groupBox18.Controls.Add(this.txtDnsHostName);
            this.groupBox18.Controls.Add(this.label10);
            this.groupBox18.Controls.Add(this.label40);
            this.groupBox18.Location = new System.Drawing.Point(6, 785);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(629, 138);
            this.groupBox18.TabIndex = 1;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Host Name";
            // 
            // txtFullName
            // 
            this.txtFullName.Location = new System.Drawing.Point(38, 70);
            this.txtFullName.Multiline = true;
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFullName.Size = new System.Drawing.Size(580, 54);
            this.txtFullName.TabIndex = 3;
            this.txtFullName.Text = resources.GetString("txtFullName.Text");
            // 
            // txtDnsDomainName
            // 
            this.txtDnsDomainName.Location = new System.Drawing.Point(140, 42);
            this.txtDnsDomainName.Multiline = true;
            this.txtDnsDomainName.Name = "txtDnsDomainName";
            this.txtDnsDomainName.ReadOnly = true;
            this.txtDnsDomainName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDnsDomainName.Size = new System.Drawing.Size(478, 19);
            this.txtDnsDomainName.TabIndex = 2;
            this.txtDnsDomainName.Text = resources.GetString("txtDnsDomainName.Text");
            // 
            // txtDnsHostName
            // 
            this.txtDnsHostName.Location = new System.Drawing.Point(140, 17);
            this.txtDnsHostName.Multiline = true;
            this.txtDnsHostName.Name = "txtDnsHostName";
            this.txtDnsHostName.ReadOnly = true;
            this.txtDnsHostName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDnsHostName.Size = new System.Drawing.Size(478, 19);
            this.txtDnsHostName.TabIndex = 1;
            this.txtDnsHostName.Text = resources.GetString("txtDnsHostName.Text");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(35, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 12);
            this.label10.TabIndex = 42;
            this.label10.Text = "Domain Name:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(47, 20);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(64, 12);
            this.label40.TabIndex = 40;
            this.label40.Text = "Host Name:";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.groupBox28);
            this.groupBox17.Controls.Add(this.groupBox27);
            this.groupBox17.Controls.Add(this.groupBox26);
            this.groupBox17.Controls.Add(this.groupBox16);
            this.groupBox17.Location = new System.Drawing.Point(6, 929);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(629, 69);
            this.groupBox17.TabIndex = 43;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "MAC Address";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.label31);
            this.groupBox28.Controls.Add(this.label32);
            this.groupBox28.Controls.Add(this.lblMacAddrM4);
            this.groupBox28.Location = new System.Drawing.Point(504, 18);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(120, 43);
            this.groupBox28.TabIndex = 24;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Module 4";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(19, 68);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(23, 12);
            this.label31.TabIndex = 3;
            this.label31.Text = "158";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(19, 43);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(23, 12);
            this.label32.TabIndex = 2;
            this.label32.Text = "450";
            // 
            // lblMacAddrM4
            // 
            this.lblMacAddrM4.AutoSize = true;
            this.lblMacAddrM4.Location = new System.Drawing.Point(5, 20);
            this.lblMacAddrM4.Name = "lblMacAddrM4";
            this.lblMacAddrM4.Size = new System.Drawing.Size(111, 12);
            this.lblMacAddrM4.TabIndex = 7;
            this.lblMacAddrM4.Text = "01-23-45-67-89-AB";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.label27);
            this.groupBox27.Controls.Add(this.label30);
            this.groupBox27.Controls.Add(this.lblMacAddrM3);
            this.groupBox27.Location = new System.Drawing.Point(378, 18);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(120, 43);
            this.groupBox27.TabIndex = 23;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Module 3";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(19, 68);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 12);
            this.label27.TabIndex = 3;
            this.label27.Text = "158";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(19, 43);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(23, 12);
            this.label30.TabIndex = 2;
            this.label30.Text = "450";
            // 
            // lblMacAddrM3
            // 
            this.lblMacAddrM3.AutoSize = true;
            this.lblMacAddrM3.Location = new System.Drawing.Point(5, 20);
            this.lblMacAddrM3.Name = "lblMacAddrM3";
            this.lblMacAddrM3.Size = new System.Drawing.Size(111, 12);
            this.lblMacAddrM3.TabIndex = 5;
            this.lblMacAddrM3.Text = "01-23-45-67-89-AB";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.label11);
            this.groupBox26.Controls.Add(this.label24);
            this.groupBox26.Controls.Add(this.lblMacAddrM2);
            this.groupBox26.Location = new System.Drawing.Point(252, 18);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(120, 43);
            this.groupBox26.TabIndex = 22;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Module 2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "158";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(19, 43);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "450";
            // 
            // lblMacAddrM2
            // 
            this.lblMacAddrM2.AutoSize = true;
            this.lblMacAddrM2.Location = new System.Drawing.Point(5, 20);
            this.lblMacAddrM2.Name = "lblMacAddrM2";
            this.lblMacAddrM2.Size = new System.Drawing.Size(111, 12);
            this.lblMacAddrM2.TabIndex = 3;
            this.lblMacAddrM2.Text = "01-23-45-67-89-AB";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label15);
            this.groupBox16.Controls.Add(this.label21);
            this.groupBox16.Controls.Add(this.lblMacAddrM1);
            this.groupBox16.Location = new System.Drawing.Point(126, 18);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(120, 43);
            this.groupBox16.TabIndex = 21;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Module 1";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "158";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(19, 43);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "450";
            // 
            // lblMacAddrM1
            // 
            this.lblMacAddrM1.AutoSize = true;
            this.lblMacAddrM1.Location = new System.Drawing.Point(5, 20);
            this.lblMacAddrM1.Name = "lblMacAddrM1";
            this.lblMacAddrM1.Size = new System.Drawing.Size(111, 12);
            this.lblMacAddrM1.TabIndex = 1;
            this.lblMacAddrM1.Text = "01-23-45-67-89-AB";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox29);
            this.groupBox10.Controls.Add(this.groupBox30);
            this.groupBox10.Controls.Add(this.groupBox31);
            this.groupBox10.Controls.Add(this.groupBox32);
            this.groupBox10.Location = new System.Drawing.Point(6, 1004);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(629, 69);
            this.groupBox10.TabIndex = 42;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "GPIB Address";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.label38);
            this.groupBox29.Controls.Add(this.lblGpibAddrM4);
            this.groupBox29.Controls.Add(this.label41);
            this.groupBox29.Location = new System.Drawing.Point(504, 18);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(120, 43);
            this.groupBox29.TabIndex = 25;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Module 4";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(19, 68);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(23, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "158";
            // 
            // lblGpibAddrM4
            // 
            this.lblGpibAddrM4.AutoSize = true;
            this.lblGpibAddrM4.Location = new System.Drawing.Point(14, 21);
            this.lblGpibAddrM4.Name = "lblGpibAddrM4";
            this.lblGpibAddrM4.Size = new System.Drawing.Size(17, 12);
            this.lblGpibAddrM4.TabIndex = 7;
            this.lblGpibAddrM4.Text = "13";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(19, 43);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(23, 12);
            this.label41.TabIndex = 2;
            this.label41.Text = "450";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.label51);
            this.groupBox30.Controls.Add(this.lblGpibAddrM3);
            this.groupBox30.Controls.Add(this.label52);
            this.groupBox30.Location = new System.Drawing.Point(378, 18);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(120, 43);
            this.groupBox30.TabIndex = 26;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Module 3";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(19, 68);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(23, 12);
            this.label51.TabIndex = 3;
            this.label51.Text = "158";
            // 
            // lblGpibAddrM3
            // 
            this.lblGpibAddrM3.AutoSize = true;
            this.lblGpibAddrM3.Location = new System.Drawing.Point(16, 21);
            this.lblGpibAddrM3.Name = "lblGpibAddrM3";
            this.lblGpibAddrM3.Size = new System.Drawing.Size(17, 12);
            this.lblGpibAddrM3.TabIndex = 5;
            this.lblGpibAddrM3.Text = "12";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(19, 43);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(23, 12);
            this.label52.TabIndex = 2;
            this.label52.Text = "450";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.label55);
            this.groupBox31.Controls.Add(this.label56);
            this.groupBox31.Controls.Add(this.lblGpibAddrM2);
            this.groupBox31.Location = new System.Drawing.Point(252, 18);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(120, 43);
            this.groupBox31.TabIndex = 27;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Module 2";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(19, 68);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(23, 12);
            this.label55.TabIndex = 3;
            this.label55.Text = "158";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(19, 43);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(23, 12);
            this.label56.TabIndex = 2;
            this.label56.Text = "450";
            // 
            // lblGpibAddrM2
            // 
            this.lblGpibAddrM2.AutoSize = true;
            this.lblGpibAddrM2.Location = new System.Drawing.Point(16, 21);
            this.lblGpibAddrM2.Name = "lblGpibAddrM2";
            this.lblGpibAddrM2.Size = new System.Drawing.Size(17, 12);
            this.lblGpibAddrM2.TabIndex = 3;
            this.lblGpibAddrM2.Text = "11";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.label58);
            this.groupBox32.Controls.Add(this.label59);
            this.groupBox32.Controls.Add(this.lblGpibAddrM1);
            this.groupBox32.Location = new System.Drawing.Point(126, 18);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(120, 43);
            this.groupBox32.TabIndex = 24;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Module 1";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(19, 68);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(23, 12);
            this.label58.TabIndex = 3;
            this.label58.Text = "158";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(19, 43);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(23, 12);
            this.label59.TabIndex = 2;
            this.label59.Text = "450";
            // 
            // lblGpibAddrM1
            // 
            this.lblGpibAddrM1.AutoSize = true;
            this.lblGpibAddrM1.Location = new System.Drawing.Point(14, 21);
            this.lblGpibAddrM1.Name = "lblGpibAddrM1";
            this.lblGpibAddrM1.Size = new System.Drawing.Size(17, 12);
            this.lblGpibAddrM1.TabIndex = 1;
            this.lblGpibAddrM1.Text = "10";
            // 
            // grpBoxIpv6
            // 
            this.grpBoxIpv6.Controls.Add(this.groupBox14);
            this.grpBoxIpv6.Controls.Add(this.groupBox15);
            this.grpBoxIpv6.Location = new System.Drawing.Point(6, 370);
            this.grpBoxIpv6.Name = "grpBoxIpv6";
            this.grpBoxIpv6.Size = new System.Drawing.Size(629, 409);
            this.grpBoxIpv6.TabIndex = 41;
            this.grpBoxIpv6.TabStop = false;
            this.grpBoxIpv6.Text = "IPv6";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.lblLinkLocalAddrM4V6);
            this.groupBox14.Controls.Add(this.lblLinkLocalAddrM3V6);
            this.groupBox14.Controls.Add(this.lblLinkLocalAddrM2V6);
            this.groupBox14.Controls.Add(this.label47);
            this.groupBox14.Controls.Add(this.label60);
            this.groupBox14.Controls.Add(this.label75);
            this.groupBox14.Controls.Add(this.label80);
            this.groupBox14.Controls.Add(this.lblLinkLocalAddrM1V6);
            this.groupBox14.Controls.Add(this.label43);
            this.groupBox14.Controls.Add(this.label85);
            this.groupBox14.Controls.Add(this.label86);
            this.groupBox14.Controls.Add(this.lblDefaultRouterCurrentV6);
            this.groupBox14.Controls.Add(this.lblPrefixCurrentV6);
            this.groupBox14.Controls.Add(this.lblPrefixV6);
            this.groupBox14.Controls.Add(this.lblDefaultRouterV6);
            this.groupBox14.Controls.Add(this.label34);
            this.groupBox14.Controls.Add(this.label37);
            this.groupBox14.Controls.Add(this.lblDhcpV6);
            this.groupBox14.Controls.Add(this.label39);
            this.groupBox14.Controls.Add(this.lblIpAddrCurrentM4V6);
            this.groupBox14.Controls.Add(this.lblIpAddrCurrentM3V6);
            this.groupBox14.Controls.Add(this.lblIpAddrCurrentM2V6);
            this.groupBox14.Controls.Add(this.lblIpAddrCurrentM1V6);
            this.groupBox14.Controls.Add(this.lblIpAddrM4V6);
            this.groupBox14.Controls.Add(this.label12);
            this.groupBox14.Controls.Add(this.lblIpAddrM3V6);
            this.groupBox14.Controls.Add(this.label17);
            this.groupBox14.Controls.Add(this.lblIpAddrM2V6);
            this.groupBox14.Controls.Add(this.label23);
            this.groupBox14.Controls.Add(this.lblIpAddrM1V6);
            this.groupBox14.Controls.Add(this.label25);
            this.groupBox14.Location = new System.Drawing.Point(6, 18);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(615, 291);
            this.groupBox14.TabIndex = 31;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "IP / DHCP Settings";
            // 
            // lblLinkLocalAddrM4V6
            // 
            this.lblLinkLocalAddrM4V6.AutoSize = true;
            this.lblLinkLocalAddrM4V6.Location = new System.Drawing.Point(362, 270);
            this.lblLinkLocalAddrM4V6.Name = "lblLinkLocalAddrM4V6";
            this.lblLinkLocalAddrM4V6.Size = new System.Drawing.Size(211, 12);
            this.lblLinkLocalAddrM4V6.TabIndex = 72;
            this.lblLinkLocalAddrM4V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblLinkLocalAddrM3V6
            // 
            this.lblLinkLocalAddrM3V6.AutoSize = true;
            this.lblLinkLocalAddrM3V6.Location = new System.Drawing.Point(362, 250);
            this.lblLinkLocalAddrM3V6.Name = "lblLinkLocalAddrM3V6";
            this.lblLinkLocalAddrM3V6.Size = new System.Drawing.Size(211, 12);
            this.lblLinkLocalAddrM3V6.TabIndex = 71;
            this.lblLinkLocalAddrM3V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblLinkLocalAddrM2V6
            // 
            this.lblLinkLocalAddrM2V6.AutoSize = true;
            this.lblLinkLocalAddrM2V6.Location = new System.Drawing.Point(362, 230);
            this.lblLinkLocalAddrM2V6.Name = "lblLinkLocalAddrM2V6";
            this.lblLinkLocalAddrM2V6.Size = new System.Drawing.Size(211, 12);
            this.lblLinkLocalAddrM2V6.TabIndex = 70;
            this.lblLinkLocalAddrM2V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(53, 270);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 69;
            this.label47.Text = "Module 4:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(52, 250);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(53, 12);
            this.label60.TabIndex = 68;
            this.label60.Text = "Module 3:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(52, 230);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(53, 12);
            this.label75.TabIndex = 67;
            this.label75.Text = "Module 2:";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(52, 210);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(53, 12);
            this.label80.TabIndex = 66;
            this.label80.Text = "Module 1:";
            // 
            // lblLinkLocalAddrM1V6
            // 
            this.lblLinkLocalAddrM1V6.AutoSize = true;
            this.lblLinkLocalAddrM1V6.Location = new System.Drawing.Point(362, 210);
            this.lblLinkLocalAddrM1V6.Name = "lblLinkLocalAddrM1V6";
            this.lblLinkLocalAddrM1V6.Size = new System.Drawing.Size(211, 12);
            this.lblLinkLocalAddrM1V6.TabIndex = 65;
            this.lblLinkLocalAddrM1V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(1, 190);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(105, 12);
            this.label43.TabIndex = 64;
            this.label43.Text = "Link Local Address:";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(358, 40);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(105, 12);
            this.label85.TabIndex = 63;
            this.label85.Text = "Current IP Address:";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(135, 40);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(97, 12);
            this.label86.TabIndex = 62;
            this.label86.Text = "Static IP Address:";
            // 
            // lblDefaultRouterCurrentV6
            // 
            this.lblDefaultRouterCurrentV6.AutoSize = true;
            this.lblDefaultRouterCurrentV6.Location = new System.Drawing.Point(362, 170);
            this.lblDefaultRouterCurrentV6.Name = "lblDefaultRouterCurrentV6";
            this.lblDefaultRouterCurrentV6.Size = new System.Drawing.Size(211, 12);
            this.lblDefaultRouterCurrentV6.TabIndex = 21;
            this.lblDefaultRouterCurrentV6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblPrefixCurrentV6
            // 
            this.lblPrefixCurrentV6.AutoSize = true;
            this.lblPrefixCurrentV6.Location = new System.Drawing.Point(362, 150);
            this.lblPrefixCurrentV6.Name = "lblPrefixCurrentV6";
            this.lblPrefixCurrentV6.Size = new System.Drawing.Size(23, 12);
            this.lblPrefixCurrentV6.TabIndex = 20;
            this.lblPrefixCurrentV6.Text = "128";
            // 
            // lblPrefixV6
            // 
            this.lblPrefixV6.AutoSize = true;
            this.lblPrefixV6.Location = new System.Drawing.Point(137, 150);
            this.lblPrefixV6.Name = "lblPrefixV6";
            this.lblPrefixV6.Size = new System.Drawing.Size(23, 12);
            this.lblPrefixV6.TabIndex = 17;
            this.lblPrefixV6.Text = "128";
            // 
            // lblDefaultRouterV6
            // 
            this.lblDefaultRouterV6.AutoSize = true;
            this.lblDefaultRouterV6.Location = new System.Drawing.Point(137, 170);
            this.lblDefaultRouterV6.Name = "lblDefaultRouterV6";
            this.lblDefaultRouterV6.Size = new System.Drawing.Size(211, 12);
            this.lblDefaultRouterV6.TabIndex = 16;
            this.lblDefaultRouterV6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(30, 150);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(75, 12);
            this.label34.TabIndex = 19;
            this.label34.Text = "Prefix Length:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(23, 170);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(82, 12);
            this.label37.TabIndex = 18;
            this.label37.Text = "Default Router:";
            // 
            // lblDhcpV6
            // 
            this.lblDhcpV6.AutoSize = true;
            this.lblDhcpV6.Location = new System.Drawing.Point(135, 20);
            this.lblDhcpV6.Name = "lblDhcpV6";
            this.lblDhcpV6.Size = new System.Drawing.Size(21, 12);
            this.lblDhcpV6.TabIndex = 13;
            this.lblDhcpV6.Text = "ON";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(52, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(38, 12);
            this.label39.TabIndex = 12;
            this.label39.Text = "DHCP:";
            // 
            // lblIpAddrCurrentM4V6
            // 
            this.lblIpAddrCurrentM4V6.AutoSize = true;
            this.lblIpAddrCurrentM4V6.Location = new System.Drawing.Point(362, 120);
            this.lblIpAddrCurrentM4V6.Name = "lblIpAddrCurrentM4V6";
            this.lblIpAddrCurrentM4V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrCurrentM4V6.TabIndex = 11;
            this.lblIpAddrCurrentM4V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblIpAddrCurrentM3V6
            // 
            this.lblIpAddrCurrentM3V6.AutoSize = true;
            this.lblIpAddrCurrentM3V6.Location = new System.Drawing.Point(362, 100);
            this.lblIpAddrCurrentM3V6.Name = "lblIpAddrCurrentM3V6";
            this.lblIpAddrCurrentM3V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrCurrentM3V6.TabIndex = 10;
            this.lblIpAddrCurrentM3V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblIpAddrCurrentM2V6
            // 
            this.lblIpAddrCurrentM2V6.AutoSize = true;
            this.lblIpAddrCurrentM2V6.Location = new System.Drawing.Point(362, 80);
            this.lblIpAddrCurrentM2V6.Name = "lblIpAddrCurrentM2V6";
            this.lblIpAddrCurrentM2V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrCurrentM2V6.TabIndex = 9;
            this.lblIpAddrCurrentM2V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblIpAddrCurrentM1V6
            // 
            this.lblIpAddrCurrentM1V6.AutoSize = true;
            this.lblIpAddrCurrentM1V6.Location = new System.Drawing.Point(362, 60);
            this.lblIpAddrCurrentM1V6.Name = "lblIpAddrCurrentM1V6";
            this.lblIpAddrCurrentM1V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrCurrentM1V6.TabIndex = 8;
            this.lblIpAddrCurrentM1V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblIpAddrM4V6
            // 
            this.lblIpAddrM4V6.AutoSize = true;
            this.lblIpAddrM4V6.Location = new System.Drawing.Point(135, 120);
            this.lblIpAddrM4V6.Name = "lblIpAddrM4V6";
            this.lblIpAddrM4V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrM4V6.TabIndex = 7;
            this.lblIpAddrM4V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(52, 120);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "Module 4:";
            // 
            // lblIpAddrM3V6
            // 
            this.lblIpAddrM3V6.AutoSize = true;
            this.lblIpAddrM3V6.Location = new System.Drawing.Point(135, 100);
            this.lblIpAddrM3V6.Name = "lblIpAddrM3V6";
            this.lblIpAddrM3V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrM3V6.TabIndex = 5;
            this.lblIpAddrM3V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(52, 100);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "Module 3:";
            // 
            // lblIpAddrM2V6
            // 
            this.lblIpAddrM2V6.AutoSize = true;
            this.lblIpAddrM2V6.Location = new System.Drawing.Point(135, 80);
            this.lblIpAddrM2V6.Name = "lblIpAddrM2V6";
            this.lblIpAddrM2V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrM2V6.TabIndex = 3;
            this.lblIpAddrM2V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(52, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "Module 2:";
            // 
            // lblIpAddrM1V6
            // 
            this.lblIpAddrM1V6.AutoSize = true;
            this.lblIpAddrM1V6.Location = new System.Drawing.Point(135, 60);
            this.lblIpAddrM1V6.Name = "lblIpAddrM1V6";
            this.lblIpAddrM1V6.Size = new System.Drawing.Size(211, 12);
            this.lblIpAddrM1V6.TabIndex = 1;
            this.lblIpAddrM1V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(52, 60);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "Module 1:";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label26);
            this.groupBox15.Controls.Add(this.lblDnsServerAddr2V6);
            this.groupBox15.Controls.Add(this.label28);
            this.groupBox15.Controls.Add(this.label29);
            this.groupBox15.Controls.Add(this.lblDnsV6);
            this.groupBox15.Controls.Add(this.lblDnsServerAddr1V6);
            this.groupBox15.Location = new System.Drawing.Point(6, 315);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(615, 81);
            this.groupBox15.TabIndex = 30;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "DNS Settings";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 60);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(97, 12);
            this.label26.TabIndex = 19;
            this.label26.Text = "Secondary Server:";
            // 
            // lblDnsServerAddr2V6
            // 
            this.lblDnsServerAddr2V6.AutoSize = true;
            this.lblDnsServerAddr2V6.Location = new System.Drawing.Point(134, 60);
            this.lblDnsServerAddr2V6.Name = "lblDnsServerAddr2V6";
            this.lblDnsServerAddr2V6.Size = new System.Drawing.Size(211, 12);
            this.lblDnsServerAddr2V6.TabIndex = 18;
            this.lblDnsServerAddr2V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(52, 20);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(30, 12);
            this.label28.TabIndex = 15;
            this.label28.Text = "DNS:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(22, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(83, 12);
            this.label29.TabIndex = 15;
            this.label29.Text = "Primary Server:";
            // 
            // lblDnsV6
            // 
            this.lblDnsV6.AutoSize = true;
            this.lblDnsV6.Location = new System.Drawing.Point(134, 20);
            this.lblDnsV6.Name = "lblDnsV6";
            this.lblDnsV6.Size = new System.Drawing.Size(21, 12);
            this.lblDnsV6.TabIndex = 0;
            this.lblDnsV6.Text = "ON";
            // 
            // lblDnsServerAddr1V6
            // 
            this.lblDnsServerAddr1V6.AutoSize = true;
            this.lblDnsServerAddr1V6.Location = new System.Drawing.Point(135, 40);
            this.lblDnsServerAddr1V6.Name = "lblDnsServerAddr1V6";
            this.lblDnsServerAddr1V6.Size = new System.Drawing.Size(211, 12);
            this.lblDnsServerAddr1V6.TabIndex = 0;
            this.lblDnsServerAddr1V6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            // 
            // lblIfProtcol
            // 
            this.lblIfProtcol.AutoSize = true;
            this.lblIfProtcol.Location = new System.Drawing.Point(149, 24);
            this.lblIfProtcol.Name = "lblIfProtcol";
            this.lblIfProtcol.Size = new System.Drawing.Size(27, 12);
            this.lblIfProtcol.TabIndex = 36;
            this.lblIfProtcol.Text = "IPv4";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(17, 24);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(92, 12);
            this.label50.TabIndex = 35;
            this.label50.Text = "Internet Protocol:";
            // 
            // grpBoxIpv4
            // 
            this.grpBoxIpv4.Controls.Add(this.groupBox7);
            this.grpBoxIpv4.Controls.Add(this.groupBox9);
            this.grpBoxIpv4.Location = new System.Drawing.Point(6, 49);
            this.grpBoxIpv4.Name = "grpBoxIpv4";
            this.grpBoxIpv4.Size = new System.Drawing.Size(629, 315);
            this.grpBoxIpv4.TabIndex = 30;
            this.grpBoxIpv4.TabStop = false;
            this.grpBoxIpv4.Text = "IPv4";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblDefaultGatewayCurrent);
            this.groupBox7.Controls.Add(this.lblSubnetMaskCurrent);
            this.groupBox7.Controls.Add(this.lblSubnetMask);
            this.groupBox7.Controls.Add(this.lblDefaultGateway);
            this.groupBox7.Controls.Add(this.label45);
            this.groupBox7.Controls.Add(this.label46);
            this.groupBox7.Controls.Add(this.lblDhcp);
            this.groupBox7.Controls.Add(this.label49);
            this.groupBox7.Controls.Add(this.label84);
            this.groupBox7.Controls.Add(this.label83);
            this.groupBox7.Controls.Add(this.lblIpAddrCurrentM4);
            this.groupBox7.Controls.Add(this.lblIpAddrCurrentM3);
            this.groupBox7.Controls.Add(this.lblIpAddrCurrentM2);
            this.groupBox7.Controls.Add(this.lblIpAddrCurrentM1);
            this.groupBox7.Controls.Add(this.lblIpAddrM4);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.lblIpAddrM3);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.lblIpAddrM2);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.lblIpAddrM1);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Location = new System.Drawing.Point(6, 18);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(615, 196);
            this.groupBox7.TabIndex = 31;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "IP / DHCP Settings";
            // 
            // lblDefaultGatewayCurrent
            // 
            this.lblDefaultGatewayCurrent.AutoSize = true;
            this.lblDefaultGatewayCurrent.Location = new System.Drawing.Point(362, 170);
            this.lblDefaultGatewayCurrent.Name = "lblDefaultGatewayCurrent";
            this.lblDefaultGatewayCurrent.Size = new System.Drawing.Size(77, 12);
            this.lblDefaultGatewayCurrent.TabIndex = 69;
            this.lblDefaultGatewayCurrent.Text = "192.168.131.16";
            // 
            // lblSubnetMaskCurrent
            // 
            this.lblSubnetMaskCurrent.AutoSize = true;
            this.lblSubnetMaskCurrent.Location = new System.Drawing.Point(362, 150);
            this.lblSubnetMaskCurrent.Name = "lblSubnetMaskCurrent";
            this.lblSubnetMaskCurrent.Size = new System.Drawing.Size(71, 12);
            this.lblSubnetMaskCurrent.TabIndex = 68;
            this.lblSubnetMaskCurrent.Text = "255.255.255.0";
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new System.Drawing.Point(137, 150);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(71, 12);
            this.lblSubnetMask.TabIndex = 65;
            this.lblSubnetMask.Text = "255.255.255.0";
            // 
            // lblDefaultGateway
            // 
            this.lblDefaultGateway.AutoSize = true;
            this.lblDefaultGateway.Location = new System.Drawing.Point(137, 170);
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            this.lblDefaultGateway.Size = new System.Drawing.Size(77, 12);
            this.lblDefaultGateway.TabIndex = 64;
            this.lblDefaultGateway.Text = "192.168.131.16";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(33, 150);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(73, 12);
            this.label45.TabIndex = 67;
            this.label45.Text = "Subnet Mask:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 170);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(92, 12);
            this.label46.TabIndex = 66;
            this.label46.Text = "Default Gateway:";
            // 
            // lblDhcp
            // 
            this.lblDhcp.AutoSize = true;
            this.lblDhcp.Location = new System.Drawing.Point(135, 20);
            this.lblDhcp.Name = "lblDhcp";
            this.lblDhcp.Size = new System.Drawing.Size(21, 12);
            this.lblDhcp.TabIndex = 63;
            this.lblDhcp.Text = "ON";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(52, 20);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(38, 12);
            this.label49.TabIndex = 62;
            this.label49.Text = "DHCP:";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(358, 40);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(105, 12);
            this.label84.TabIndex = 61;
            this.label84.Text = "Current IP Address:";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(135, 40);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(97, 12);
            this.label83.TabIndex = 60;
            this.label83.Text = "Static IP Address:";
            // 
            // lblIpAddrCurrentM4
            // 
            this.lblIpAddrCurrentM4.AutoSize = true;
            this.lblIpAddrCurrentM4.Location = new System.Drawing.Point(358, 120);
            this.lblIpAddrCurrentM4.Name = "lblIpAddrCurrentM4";
            this.lblIpAddrCurrentM4.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrCurrentM4.TabIndex = 11;
            this.lblIpAddrCurrentM4.Text = "192.168.131.16";
            // 
            // lblIpAddrCurrentM3
            // 
            this.lblIpAddrCurrentM3.AutoSize = true;
            this.lblIpAddrCurrentM3.Location = new System.Drawing.Point(358, 100);
            this.lblIpAddrCurrentM3.Name = "lblIpAddrCurrentM3";
            this.lblIpAddrCurrentM3.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrCurrentM3.TabIndex = 10;
            this.lblIpAddrCurrentM3.Text = "192.168.131.16";
            // 
            // lblIpAddrCurrentM2
            // 
            this.lblIpAddrCurrentM2.AutoSize = true;
            this.lblIpAddrCurrentM2.Location = new System.Drawing.Point(358, 80);
            this.lblIpAddrCurrentM2.Name = "lblIpAddrCurrentM2";
            this.lblIpAddrCurrentM2.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrCurrentM2.TabIndex = 9;
            this.lblIpAddrCurrentM2.Text = "192.168.131.16";
            // 
            // lblIpAddrCurrentM1
            // 
            this.lblIpAddrCurrentM1.AutoSize = true;
            this.lblIpAddrCurrentM1.Location = new System.Drawing.Point(358, 60);
            this.lblIpAddrCurrentM1.Name = "lblIpAddrCurrentM1";
            this.lblIpAddrCurrentM1.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrCurrentM1.TabIndex = 8;
            this.lblIpAddrCurrentM1.Text = "192.168.131.16";
            // 
            // lblIpAddrM4
            // 
            this.lblIpAddrM4.AutoSize = true;
            this.lblIpAddrM4.Location = new System.Drawing.Point(135, 120);
            this.lblIpAddrM4.Name = "lblIpAddrM4";
            this.lblIpAddrM4.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrM4.TabIndex = 7;
            this.lblIpAddrM4.Text = "192.168.131.16";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(52, 120);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 6;
            this.label18.Text = "Module 4:";
            // 
            // lblIpAddrM3
            // 
            this.lblIpAddrM3.AutoSize = true;
            this.lblIpAddrM3.Location = new System.Drawing.Point(135, 100);
            this.lblIpAddrM3.Name = "lblIpAddrM3";
            this.lblIpAddrM3.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrM3.TabIndex = 5;
            this.lblIpAddrM3.Text = "192.168.131.16";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(52, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "Module 3:";
            // 
            // lblIpAddrM2
            // 
            this.lblIpAddrM2.AutoSize = true;
            this.lblIpAddrM2.Location = new System.Drawing.Point(135, 80);
            this.lblIpAddrM2.Name = "lblIpAddrM2";
            this.lblIpAddrM2.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrM2.TabIndex = 3;
            this.lblIpAddrM2.Text = "192.168.131.16";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(52, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "Module 2:";
            // 
            // lblIpAddrM1
            // 
            this.lblIpAddrM1.AutoSize = true;
            this.lblIpAddrM1.Location = new System.Drawing.Point(135, 60);
            this.lblIpAddrM1.Name = "lblIpAddrM1";
            this.lblIpAddrM1.Size = new System.Drawing.Size(77, 12);
            this.lblIpAddrM1.TabIndex = 1;
            this.lblIpAddrM1.Text = "192.168.131.16";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "Module 1:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label4);
            this.groupBox9.Controls.Add(this.lblDnsServerAddr2);
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.label36);
            this.groupBox9.Controls.Add(this.lblDns);
            this.groupBox9.Controls.Add(this.lblDnsServerAddr1);
            this.groupBox9.Location = new System.Drawing.Point(6, 220);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(615, 81);
            this.groupBox9.TabIndex = 30;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "DNS Settings";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "Secondary Server:";
            // 
            // lblDnsServerAddr2
            // 
            this.lblDnsServerAddr2.AutoSize = true;
            this.lblDnsServerAddr2.Location = new System.Drawing.Point(135, 60);
            this.lblDnsServerAddr2.Name = "lblDnsServerAddr2";
            this.lblDnsServerAddr2.Size = new System.Drawing.Size(59, 12);
            this.lblDnsServerAddr2.TabIndex = 18;
            this.lblDnsServerAddr2.Text = "192.168.1.1";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(52, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(30, 12);
            this.label35.TabIndex = 15;
            this.label35.Text = "DNS:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(23, 40);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(83, 12);
            this.label36.TabIndex = 15;
            this.label36.Text = "Primary Server:";
            // 
            // lblDns
            // 
            this.lblDns.AutoSize = true;
            this.lblDns.Location = new System.Drawing.Point(135, 20);
            this.lblDns.Name = "lblDns";
            this.lblDns.Size = new System.Drawing.Size(21, 12);
            this.lblDns.TabIndex = 0;
            this.lblDns.Text = "ON";
            // 
            // lblDnsServerAddr1
            // 
            this.lblDnsServerAddr1.AutoSize = true;
            this.lblDnsServerAddr1.Location = new System.Drawing.Point(135, 40);
            this.lblDnsServerAddr1.Name = "lblDnsServerAddr1";
            this.lblDnsServerAddr1.Size = new System.Drawing.Size(59, 12);
            this.lblDnsServerAddr1.TabIndex = 0;
            this.lblDnsServerAddr1.Text = "192.168.1.1";
            // 
            // gpbxTriggerSettings
            // 
            this.gpbxTriggerSettings.Controls.Add(this.groupBox11);
            this.gpbxTriggerSettings.Location = new System.Drawing.Point(3, 2110);
            this.gpbxTriggerSettings.Name = "gpbxTriggerSettings";
            this.gpbxTriggerSettings.Size = new System.Drawing.Size(643, 99);
            this.gpbxTriggerSettings.TabIndex = 8;
            this.gpbxTriggerSettings.TabStop = false;
            this.gpbxTriggerSettings.Text = "Trigger";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.groupBox37);
            this.groupBox11.Controls.Add(this.groupBox38);
            this.groupBox11.Controls.Add(this.groupBox39);
            this.groupBox11.Controls.Add(this.groupBox40);
            this.groupBox11.Location = new System.Drawing.Point(6, 18);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(633, 69);
            this.groupBox11.TabIndex = 20;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Direction";
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.lblTrigerSetM4);
            this.groupBox37.Controls.Add(this.label131);
            this.groupBox37.Controls.Add(this.label132);
            this.groupBox37.Location = new System.Drawing.Point(529, 20);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(100, 43);
            this.groupBox37.TabIndex = 21;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "Module 4";
            // 
            // lblTrigerSetM4
            // 
            this.lblTrigerSetM4.AutoSize = true;
            this.lblTrigerSetM4.Location = new System.Drawing.Point(8, 19);
            this.lblTrigerSetM4.Name = "lblTrigerSetM4";
            this.lblTrigerSetM4.Size = new System.Drawing.Size(39, 12);
            this.lblTrigerSetM4.TabIndex = 4;
            this.lblTrigerSetM4.Text = "Output";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(19, 68);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(23, 12);
            this.label131.TabIndex = 3;
            this.label131.Text = "158";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(19, 43);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(23, 12);
            this.label132.TabIndex = 2;
            this.label132.Text = "450";
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.lblTrigerSetM3);
            this.groupBox38.Controls.Add(this.label134);
            this.groupBox38.Controls.Add(this.label135);
            this.groupBox38.Location = new System.Drawing.Point(423, 20);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(100, 43);
            this.groupBox38.TabIndex = 22;
            this.groupBox38.TabStop = false;
            this.groupBox38.Text = "Module 3";
            // 
            // lblTrigerSetM3
            // 
            this.lblTrigerSetM3.AutoSize = true;
            this.lblTrigerSetM3.Location = new System.Drawing.Point(8, 19);
            this.lblTrigerSetM3.Name = "lblTrigerSetM3";
            this.lblTrigerSetM3.Size = new System.Drawing.Size(30, 12);
            this.lblTrigerSetM3.TabIndex = 4;
            this.lblTrigerSetM3.Text = "Input";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(19, 68);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(23, 12);
            this.label134.TabIndex = 3;
            this.label134.Text = "158";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(19, 43);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(23, 12);
            this.label135.TabIndex = 2;
            this.label135.Text = "450";
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.lblTrigerSetM2);
            this.groupBox39.Controls.Add(this.label137);
            this.groupBox39.Controls.Add(this.label138);
            this.groupBox39.Location = new System.Drawing.Point(317, 20);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(100, 43);
            this.groupBox39.TabIndex = 23;
            this.groupBox39.TabStop = false;
            this.groupBox39.Text = "Module 2";
            // 
            // lblTrigerSetM2
            // 
            this.lblTrigerSetM2.AutoSize = true;
            this.lblTrigerSetM2.Location = new System.Drawing.Point(8, 19);
            this.lblTrigerSetM2.Name = "lblTrigerSetM2";
            this.lblTrigerSetM2.Size = new System.Drawing.Size(39, 12);
            this.lblTrigerSetM2.TabIndex = 4;
            this.lblTrigerSetM2.Text = "Output";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(19, 68);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(23, 12);
            this.label137.TabIndex = 3;
            this.label137.Text = "158";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(19, 43);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(23, 12);
            this.label138.TabIndex = 2;
            this.label138.Text = "450";
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.lblTrigerSetM1);
            this.groupBox40.Controls.Add(this.label140);
            this.groupBox40.Controls.Add(this.label141);
            this.groupBox40.Location = new System.Drawing.Point(211, 20);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(100, 43);
            this.groupBox40.TabIndex = 20;
            this.groupBox40.TabStop = false;
            this.groupBox40.Text = "Module 1";
            // 
            // lblTrigerSetM1
            // 
            this.lblTrigerSetM1.AutoSize = true;
            this.lblTrigerSetM1.Location = new System.Drawing.Point(8, 19);
            this.lblTrigerSetM1.Name = "lblTrigerSetM1";
            this.lblTrigerSetM1.Size = new System.Drawing.Size(30, 12);
            this.lblTrigerSetM1.TabIndex = 4;
            this.lblTrigerSetM1.Text = "Input";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(19, 68);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(23, 12);
            this.label140.TabIndex = 3;
            this.label140.Text = "158";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(19, 43);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(23, 12);
            this.label141.TabIndex = 2;
            this.label141.Text = "450";
            // 
            // grbxReferenceSettings
            // 
            this.grbxReferenceSettings.Controls.Add(this.lblRefSource);
            this.grbxReferenceSettings.Controls.Add(this.label48);
            this.grbxReferenceSettings.Controls.Add(this.label44);
            this.grbxReferenceSettings.Controls.Add(this.lblRefSet);
            this.grbxReferenceSettings.Location = new System.Drawing.Point(3, 2005);
            this.grbxReferenceSettings.Name = "grbxReferenceSettings";
            this.grbxReferenceSettings.Size = new System.Drawing.Size(643, 46);
            this.grbxReferenceSettings.TabIndex = 7;
            this.grbxReferenceSettings.TabStop = false;
            this.grbxReferenceSettings.Text = "Reference Signal";
            this.grbxReferenceSettings.Enter += new System.EventHandler(this.grbxReferenceSettings_Enter);
            // 
            // lblRefSource
            // 
            this.lblRefSource.AutoSize = true;
            this.lblRefSource.Location = new System.Drawing.Point(217, 20);
            this.lblRefSource.Name = "lblRefSource";
            this.lblRefSource.Size = new System.Drawing.Size(16, 12);
            this.lblRefSource.TabIndex = 21;
            this.lblRefSource.Text = "IN";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(141, 20);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(40, 12);
            this.label48.TabIndex = 20;
            this.label48.Text = "Status:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(321, 20);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(42, 12);
            this.label44.TabIndex = 19;
            this.label44.Text = "Source:";
            // 
            // lblRefSet
            // 
            this.lblRefSet.AutoSize = true;
            this.lblRefSet.Location = new System.Drawing.Point(427, 20);
            this.lblRefSet.Name = "lblRefSet";
            this.lblRefSet.Size = new System.Drawing.Size(16, 12);
            this.lblRefSet.TabIndex = 18;
            this.lblRefSet.Text = "IN";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txtLicenseInfo);
            this.groupBox12.Location = new System.Drawing.Point(3, 2292);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(643, 189);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "License Information";
            // 
            // txtLicenseInfo
            // 
            this.txtLicenseInfo.FormattingEnabled = true;
            this.txtLicenseInfo.ItemHeight = 12;
            this.txtLicenseInfo.Location = new System.Drawing.Point(10, 20);
            this.txtLicenseInfo.Name = "txtLicenseInfo";
            this.txtLicenseInfo.Size = new System.Drawing.Size(620, 160);
            this.txtLicenseInfo.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ucUsageM4);
            this.groupBox2.Controls.Add(this.ucUsageM3);
            this.groupBox2.Controls.Add(this.ucUsageM2);
            this.groupBox2.Controls.Add(this.ucUsageM1);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.gpbxRunTime);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(3, 275);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(643, 272);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Power Cycles";
            // 
            // ucUsageM4
            // 
            this.ucUsageM4.Location = new System.Drawing.Point(535, 130);
            this.ucUsageM4.Name = "ucUsageM4";
            this.ucUsageM4.Size = new System.Drawing.Size(100, 67);
            this.ucUsageM4.TabIndex = 26;
            // 
            // ucUsageM3
            // 
            this.ucUsageM3.Location = new System.Drawing.Point(429, 130);
            this.ucUsageM3.Name = "ucUsageM3";
            this.ucUsageM3.Size = new System.Drawing.Size(100, 67);
            this.ucUsageM3.TabIndex = 25;
            // 
            // ucUsageM2
            // 
            this.ucUsageM2.Location = new System.Drawing.Point(323, 130);
            this.ucUsageM2.Name = "ucUsageM2";
            this.ucUsageM2.Size = new System.Drawing.Size(100, 67);
            this.ucUsageM2.TabIndex = 24;
            // 
            // ucUsageM1
            // 
            this.ucUsageM1.Location = new System.Drawing.Point(217, 130);
            this.ucUsageM1.Name = "ucUsageM1";
            this.ucUsageM1.Size = new System.Drawing.Size(100, 67);
            this.ucUsageM1.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(77, 172);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "Full Calibration:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(70, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "Band Calibration:";
            // 
            // gpbxRunTime
            // 
            this.gpbxRunTime.Controls.Add(this.ucRunTimeM4);
            this.gpbxRunTime.Controls.Add(this.ucRunTimeM3);
            this.gpbxRunTime.Controls.Add(this.ucRunTimeM2);
            this.gpbxRunTime.Controls.Add(this.ucRunTimeM1);
            this.gpbxRunTime.Controls.Add(this.ucRunTimeChs);
            this.gpbxRunTime.Location = new System.Drawing.Point(6, 198);
            this.gpbxRunTime.Name = "gpbxRunTime";
            this.gpbxRunTime.Size = new System.Drawing.Size(633, 69);
            this.gpbxRunTime.TabIndex = 2;
            this.gpbxRunTime.TabStop = false;
            this.gpbxRunTime.Text = "Running Time [Days and time division]";
            // 
            // ucRunTimeM4
            // 
            this.ucRunTimeM4.Location = new System.Drawing.Point(529, 18);
            this.ucRunTimeM4.Name = "ucRunTimeM4";
            this.ucRunTimeM4.Size = new System.Drawing.Size(100, 43);
            this.ucRunTimeM4.TabIndex = 20;
            // 
            // ucRunTimeM3
            // 
            this.ucRunTimeM3.Location = new System.Drawing.Point(423, 18);
            this.ucRunTimeM3.Name = "ucRunTimeM3";
            this.ucRunTimeM3.Size = new System.Drawing.Size(100, 43);
            this.ucRunTimeM3.TabIndex = 19;
            // 
            // ucRunTimeM2
            // 
            this.ucRunTimeM2.Location = new System.Drawing.Point(317, 18);
            this.ucRunTimeM2.Name = "ucRunTimeM2";
            this.ucRunTimeM2.Size = new System.Drawing.Size(100, 43);
            this.ucRunTimeM2.TabIndex = 18;
            // 
            // ucRunTimeM1
            // 
            this.ucRunTimeM1.Location = new System.Drawing.Point(211, 18);
            this.ucRunTimeM1.Name = "ucRunTimeM1";
            this.ucRunTimeM1.Size = new System.Drawing.Size(100, 43);
            this.ucRunTimeM1.TabIndex = 17;
            // 
            // ucRunTimeChs
            // 
            this.ucRunTimeChs.Location = new System.Drawing.Point(105, 18);
            this.ucRunTimeChs.Name = "ucRunTimeChs";
            this.ucRunTimeChs.Size = new System.Drawing.Size(100, 43);
            this.ucRunTimeChs.TabIndex = 16;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblPwrOnCnt);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ucInforCounterM4);
            this.groupBox3.Controls.Add(this.ucInforCounterM3);
            this.groupBox3.Controls.Add(this.ucInforCounterM2);
            this.groupBox3.Controls.Add(this.ucInforCounterM1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(6, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(633, 106);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Counter";
            // 
            // lblPwrOnCnt
            // 
            this.lblPwrOnCnt.AutoSize = true;
            this.lblPwrOnCnt.Location = new System.Drawing.Point(170, 18);
            this.lblPwrOnCnt.Name = "lblPwrOnCnt";
            this.lblPwrOnCnt.Size = new System.Drawing.Size(23, 12);
            this.lblPwrOnCnt.TabIndex = 30;
            this.lblPwrOnCnt.Text = "121";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 12);
            this.label5.TabIndex = 28;
            this.label5.Text = "Instrument Power-on Count:";
            // 
            // ucInforCounterM4
            // 
            this.ucInforCounterM4.Location = new System.Drawing.Point(529, 39);
            this.ucInforCounterM4.Name = "ucInforCounterM4";
            this.ucInforCounterM4.Size = new System.Drawing.Size(100, 62);
            this.ucInforCounterM4.TabIndex = 27;
            // 
            // ucInforCounterM3
            // 
            this.ucInforCounterM3.Location = new System.Drawing.Point(423, 39);
            this.ucInforCounterM3.Name = "ucInforCounterM3";
            this.ucInforCounterM3.Size = new System.Drawing.Size(100, 62);
            this.ucInforCounterM3.TabIndex = 26;
            // 
            // ucInforCounterM2
            // 
            this.ucInforCounterM2.Location = new System.Drawing.Point(317, 39);
            this.ucInforCounterM2.Name = "ucInforCounterM2";
            this.ucInforCounterM2.Size = new System.Drawing.Size(100, 62);
            this.ucInforCounterM2.TabIndex = 25;
            // 
            // ucInforCounterM1
            // 
            this.ucInforCounterM1.Location = new System.Drawing.Point(211, 39);
            this.ucInforCounterM1.Name = "ucInforCounterM1";
            this.ucInforCounterM1.Size = new System.Drawing.Size(100, 62);
            this.ucInforCounterM1.TabIndex = 24;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "Module Power-on Count:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(31, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "Module Insertion Count:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl6);
            this.groupBox1.Controls.Add(this.labelControl5);
            this.groupBox1.Controls.Add(this.labelControl4);
            this.groupBox1.Controls.Add(this.ucInforSelfM4);
            this.groupBox1.Controls.Add(this.ucInforSelfM3);
            this.groupBox1.Controls.Add(this.ucInforSelfM2);
            this.groupBox1.Controls.Add(this.ucInforSelfM1);
            this.groupBox1.Controls.Add(this.ucOkNgE2promCheck);
            this.groupBox1.Controls.Add(this.label120);
            this.groupBox1.Controls.Add(this.label54);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(643, 226);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Self Diagnosis";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSize = true;
            this.labelControl6.Location = new System.Drawing.Point(17, 199);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(140, 12);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "Audio FPGA configuration:";
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSize = true;
            this.labelControl5.Location = new System.Drawing.Point(21, 176);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(137, 12);
            this.labelControl5.TabIndex = 29;
            this.labelControl5.Text = "Audio Correction Memory:";
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSize = true;
            this.labelControl4.Location = new System.Drawing.Point(78, 154);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(80, 12);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = "Audio Memory:";
            // 
            // ucInforSelfM4
            // 
            this.ucInforSelfM4.Location = new System.Drawing.Point(535, 39);
            this.ucInforSelfM4.Name = "ucInforSelfM4";
            this.ucInforSelfM4.Size = new System.Drawing.Size(100, 181);
            this.ucInforSelfM4.TabIndex = 27;
            // 
            // ucInforSelfM3
            // 
            this.ucInforSelfM3.Location = new System.Drawing.Point(429, 39);
            this.ucInforSelfM3.Name = "ucInforSelfM3";
            this.ucInforSelfM3.Size = new System.Drawing.Size(100, 181);
            this.ucInforSelfM3.TabIndex = 26;
            // 
            // ucInforSelfM2
            // 
            this.ucInforSelfM2.Location = new System.Drawing.Point(323, 39);
            this.ucInforSelfM2.Name = "ucInforSelfM2";
            this.ucInforSelfM2.Size = new System.Drawing.Size(100, 181);
            this.ucInforSelfM2.TabIndex = 25;
            // 
            // ucInforSelfM1
            // 
            this.ucInforSelfM1.Location = new System.Drawing.Point(217, 38);
            this.ucInforSelfM1.Name = "ucInforSelfM1";
            this.ucInforSelfM1.Size = new System.Drawing.Size(100, 182);
            this.ucInforSelfM1.TabIndex = 24;
            // 
            // ucOkNgE2promCheck
            // 
            this.ucOkNgE2promCheck.Location = new System.Drawing.Point(164, 18);
            this.ucOkNgE2promCheck.Name = "ucOkNgE2promCheck";
            this.ucOkNgE2promCheck.Size = new System.Drawing.Size(36, 15);
            this.ucOkNgE2promCheck.TabIndex = 22;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(65, 58);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(93, 12);
            this.label120.TabIndex = 20;
            this.label120.Text = "Module EEPROM:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(126, 83);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(32, 12);
            this.label54.TabIndex = 3;
            this.label54.Text = "RAM:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "FPGA configuration:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Correction Memory:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Instrument EEPROM:";
            // 
            // MaintenanceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this.Controls.Add(this.groupBox19);
            this.Controls.Add(this.btnSaveLog);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.gpbxTriggerSettings);
            this.Controls.Add(this.grbxReferenceSettings);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "MaintenanceInfo";
            this.Size = new System.Drawing.Size(650, 2527);
            this.Load += new System.EventHandler(this.MaintenanceInfo_Load);
            this.groupBox19.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.grpBoxIpv6.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.grpBoxIpv4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.gpbxTriggerSettings.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.grbxReferenceSettings.ResumeLayout(false);
            this.grbxReferenceSettings.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gpbxRunTime.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.GroupBox groupBox36;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.GroupBox groupBox39;
        private System.Windows.Forms.GroupBox groupBox40;
        private System.Windows.Forms.GroupBox grpBoxIpv4;
        private System.Windows.Forms.GroupBox grbxReferenceSettings;
        private System.Windows.Forms.GroupBox gpbxTriggerSettings;
        private System.Windows.Forms.GroupBox gpbxRunTime;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox grpBoxIpv6;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox37;
        private System.Windows.Forms.GroupBox groupBox38;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label lblRefSet;
        public System.Windows.Forms.Label lblCorporation;
        public System.Windows.Forms.Label lblNowDateTime;
        private System.Windows.Forms.Label lblReportTime;
        private System.Windows.Forms.Label lblRefClockVal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPwrOnCnt;
        private System.Windows.Forms.Label lblIfProtcol;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblIpAddrM4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblIpAddrM3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblIpAddrM2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblIpAddrM1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDnsServerAddr2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblDns;
        private System.Windows.Forms.Label lblDnsServerAddr1;
        private System.Windows.Forms.Label lblIpAddrM4V6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblIpAddrM3V6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblIpAddrM2V6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblIpAddrM1V6;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblDnsServerAddr2V6;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblDnsV6;
        private System.Windows.Forms.Label lblDnsServerAddr1V6;
        private System.Windows.Forms.Label lblMacAddrM4;
        private System.Windows.Forms.Label lblMacAddrM3;
        private System.Windows.Forms.Label lblMacAddrM2;
        private System.Windows.Forms.Label lblMacAddrM1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTempChs;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label lblTempM4;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label lblTempM3;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label lblTempM2;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label lblTempM1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label lblDelTrmM4;
        private System.Windows.Forms.Label lblDelTrmM3;
        private System.Windows.Forms.Label lblDelTrmM2;
        private System.Windows.Forms.Label lblDelTrmM1;
        private System.Windows.Forms.Label lblRefSource;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblIpAddrCurrentM1V6;
        private System.Windows.Forms.Label lblIpAddrCurrentM4;
        private System.Windows.Forms.Label lblIpAddrCurrentM3;
        private System.Windows.Forms.Label lblIpAddrCurrentM2;
        private System.Windows.Forms.Label lblIpAddrCurrentM1;
        private System.Windows.Forms.Label lblIpAddrCurrentM4V6;
        private System.Windows.Forms.Label lblIpAddrCurrentM3V6;
        private System.Windows.Forms.Label lblIpAddrCurrentM2V6;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label lblDefaultRouterCurrentV6;
        private System.Windows.Forms.Label lblPrefixCurrentV6;
        private System.Windows.Forms.Label lblPrefixV6;
        private System.Windows.Forms.Label lblDefaultRouterV6;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblDhcpV6;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblDefaultGatewayCurrent;
        private System.Windows.Forms.Label lblSubnetMaskCurrent;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lblDefaultGateway;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lblDhcp;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label lblGpibAddrM4;
        private System.Windows.Forms.Label lblGpibAddrM3;
        private System.Windows.Forms.Label lblGpibAddrM2;
        private System.Windows.Forms.Label lblGpibAddrM1;
        private System.Windows.Forms.Label lblTrigerSetM4;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label lblTrigerSetM3;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label lblTrigerSetM2;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label lblTrigerSetM1;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lblLinkLocalAddrM1V6;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lblLinkLocalAddrM4V6;
        private System.Windows.Forms.Label lblLinkLocalAddrM3V6;
        private System.Windows.Forms.Label lblLinkLocalAddrM2V6;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button btnSaveLog;
        private System.Windows.Forms.TextBox txtDnsHostName;
        private System.Windows.Forms.ListBox txtLicenseInfo;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.TextBox txtDnsDomainName;
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog;
        public ucInforVer ucInforVerM4;
        public ucInforVer ucInforVerM3;
        public ucInforVer ucInforVerM2;
        public ucInforVer ucInforVerM1;
        public ucInforVer ucInforVerChs;
        private ucOkNg ucOkNgE2promCheck;
        private ucInforSelf ucInforSelfM4;
        private ucInforSelf ucInforSelfM3;
        private ucInforSelf ucInforSelfM2;
        private ucInforSelf ucInforSelfM1;
        private ucInforUsage ucUsageM4;
        private ucInforUsage ucUsageM3;
        private ucInforUsage ucUsageM2;
        private ucInforUsage ucUsageM1;
        private ucInforCounter ucInforCounterM4;
        private ucInforCounter ucInforCounterM3;
        private ucInforCounter ucInforCounterM2;
        private ucInforCounter ucInforCounterM1;
        private ucRunTime ucRunTimeM4;
        private ucRunTime ucRunTimeM3;
        private ucRunTime ucRunTimeM2;
        private ucRunTime ucRunTimeM1;
        private ucRunTime ucRunTimeChs;
        private System.Windows.Forms.Label labelControl6;
        private System.Windows.Forms.Label labelControl5;
        private System.Windows.Forms.Label labelControl4;
        private System.Windows.Forms.Label labelControl7;
    }
}
