/*
 * Edits the network settings of one unit: which IP versions are used, IPv4 and IPv6 DHCP and DNS
 * choices, a static address for each of four module slots, host and domain names, and hidden GPIB
 * address and terminator fields. DispAllParameter copies the selected unit from Form1.UnitParam
 * into the shared UnitNet and NetAddrData fields, then DispScreen fills the controls from them;
 * SaveParameter writes the controls back into the same fields. CheckParameterError runs the host,
 * domain, IPv4, IPv6 and GPIB checks in that order and stops at the first message. CheckedChanged
 * handlers keep the enabled states consistent, and Click and KeyUp handlers set Data_Chang_Flag,
 * which the Reload button reads.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace QuaveVex
{
    /// <summary>
    /// Scrolls its own content (AutoScroll) within a 637 by 1073 area. The IPv4 box sits above the
    /// IPv6 box, and the host-name box is at the bottom.
    /// </summary>
    public class NetworkSettings : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        // UserControl は Dispose をオーバーライドしてコンポーネントの一覧をクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose (disposing true). On the
            // finalizer path managed objects are left alone and only the base class runs.
            if ( disposing && (components != null) )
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
            this.radioIpV6 = new System.Windows.Forms.RadioButton();
            this.radioIpV4 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new GroupBoxControl();
            this.radioIpGPIB = new System.Windows.Forms.RadioButton();
            this.radioIpV4V6 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new GroupBoxControl();
            this.groupBox6 = new GroupBoxControl();
            this.groupBoxTerminator = new GroupBoxControl();
            this.label26 = new LabelControl();
            this.comboTerminator4 = new System.Windows.Forms.ComboBox();
            this.label25 = new LabelControl();
            this.comboTerminator3 = new System.Windows.Forms.ComboBox();
            this.label24 = new LabelControl();
            this.comboTerminator2 = new System.Windows.Forms.ComboBox();
            this.label23 = new LabelControl();
            this.comboTerminator1 = new System.Windows.Forms.ComboBox();
            this.lblFullName = new System.Windows.Forms.TextBox();
            this.txtDnsDomainName = new System.Windows.Forms.TextBox();
            this.label16 = new LabelControl();
            this.label9 = new LabelControl();
            this.txtDnsHostName = new System.Windows.Forms.TextBox();
            this.groupBoxV4 = new GroupBoxControl();
            this.groupBox3 = new GroupBoxControl();
            this.label_IPV4_Def = new LabelControl();
            this.label_IPV4_Sub = new LabelControl();
            this.label_IPV4_M4 = new LabelControl();
            this.label_IPV4_M3 = new LabelControl();
            this.label_IPV4_M2 = new LabelControl();
            this.label_IPV4_M1 = new LabelControl();
            this.txtDefaultGateway = new System.Windows.Forms.TextBox();
            this.lblMask = new LabelControl();
            this.lblGateway = new LabelControl();
            this.txtSubnetMask = new System.Windows.Forms.TextBox();
            this.label27 = new LabelControl();
            this.label22 = new LabelControl();
            this.label3 = new LabelControl();
            this.txtModuleIpV4_4 = new System.Windows.Forms.TextBox();
            this.label2 = new LabelControl();
            this.txtModuleIpV4_3 = new System.Windows.Forms.TextBox();
            this.label1 = new LabelControl();
            this.txtModuleIpV4_2 = new System.Windows.Forms.TextBox();
            this.label4 = new LabelControl();
            this.txtModuleIpV4_1 = new System.Windows.Forms.TextBox();
            this.radioDhcpOn = new System.Windows.Forms.RadioButton();
            this.radioDhcpOff = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new GroupBoxControl();
            this.label29 = new LabelControl();
            this.textDnsSeverAddress2nd = new System.Windows.Forms.TextBox();
            this.textDnsSeverAddress1st = new System.Windows.Forms.TextBox();
            this.label15 = new LabelControl();
            this.label8 = new LabelControl();
            this.radioDnsOff = new System.Windows.Forms.RadioButton();
            this.radioDnsOn = new System.Windows.Forms.RadioButton();
            this.groupBoxGPIB = new GroupBoxControl();
            this.label17 = new LabelControl();
            this.label18 = new LabelControl();
            this.label19 = new LabelControl();
            this.label20 = new LabelControl();
            this.txtModuleIpGPIB_4 = new System.Windows.Forms.NumericUpDown();
            this.txtModuleIpGPIB_3 = new System.Windows.Forms.NumericUpDown();
            this.txtModuleIpGPIB_2 = new System.Windows.Forms.NumericUpDown();
            this.txtModuleIpGPIB_1 = new System.Windows.Forms.NumericUpDown();
            this.groupBoxV6 = new GroupBoxControl();
            this.groupBox11 = new GroupBoxControl();
            this.label_IPV6_Def = new LabelControl();
            this.label_IPV6_PL = new LabelControl();
            this.label_IPV6_M4 = new LabelControl();
            this.label_IPV6_M3 = new LabelControl();
            this.label_IPV6_M2 = new LabelControl();
            this.label_IPV6_M1 = new LabelControl();
            this.radioRA_RANDOM = new System.Windows.Forms.RadioButton();
            this.radioRA_EUI64 = new System.Windows.Forms.RadioButton();
            this.txtRouterV6 = new System.Windows.Forms.TextBox();
            this.label6 = new LabelControl();
            this.label7 = new LabelControl();
            this.label5 = new LabelControl();
            this.txtModuleIpV6_4 = new System.Windows.Forms.TextBox();
            this.label12 = new LabelControl();
            this.txtModuleIpV6_3 = new System.Windows.Forms.TextBox();
            this.label13 = new LabelControl();
            this.txtModuleIpV6_2 = new System.Windows.Forms.TextBox();
            this.label14 = new LabelControl();
            this.txtModuleIpV6_1 = new System.Windows.Forms.TextBox();
            this.label30 = new LabelControl();
            this.label31 = new LabelControl();
            this.radioDhcpOnV6 = new System.Windows.Forms.RadioButton();
            this.radioDhcpOffV6 = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new GroupBoxControl();
            this.label33 = new LabelControl();
            this.textDnsSeverAddress2ndV6 = new System.Windows.Forms.TextBox();
            this.textDnsSeverAddress1stV6 = new System.Windows.Forms.TextBox();
            this.label10 = new LabelControl();
            this.label11 = new LabelControl();
            this.radioDnsOffV6 = new System.Windows.Forms.RadioButton();
            this.radioDnsOnV6 = new System.Windows.Forms.RadioButton();
            this.grpNetSet = new GroupBoxControl();
            this.button1 = new System.Windows.Forms.Button();
            this.numPrefixV6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxTerminator.SuspendLayout();
            this.groupBoxV4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBoxGPIB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_1)).BeginInit();
            this.groupBoxV6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.grpNetSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrefixV6)).BeginInit();
            this.SuspendLayout();
            // 
            // radioIpV6
            // 
            this.radioIpV6.AutoSize = true;
            this.radioIpV6.Location = new System.Drawing.Point(86, 18);
            this.radioIpV6.Name = "radioIpV6";
            this.radioIpV6.Size = new System.Drawing.Size(45, 16);
            this.radioIpV6.TabIndex = 1;
            this.radioIpV6.TabStop = true;
            this.radioIpV6.Text = "IPv6";
            this.radioIpV6.UseVisualStyleBackColor = true;
            this.radioIpV6.CheckedChanged += new System.EventHandler(this.radioIpv6_CheckedChanged);
            this.radioIpV6.Click += new System.EventHandler(this.radioIpV6_Click);
            // 
            // radioIpV4
            // 
            this.radioIpV4.AutoSize = true;
            this.radioIpV4.Checked = true;
            this.radioIpV4.Location = new System.Drawing.Point(26, 18);
            this.radioIpV4.Name = "radioIpV4";
            this.radioIpV4.Size = new System.Drawing.Size(45, 16);
            this.radioIpV4.TabIndex = 0;
            this.radioIpV4.TabStop = true;
            this.radioIpV4.Text = "IPv4";
            this.radioIpV4.UseVisualStyleBackColor = true;
            this.radioIpV4.CheckedChanged += new System.EventHandler(this.radioIpv4_CheckedChanged);
            this.radioIpV4.Click += new System.EventHandler(this.radioIpV4_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioIpGPIB);
            this.groupBox2.Controls.Add(this.radioIpV4V6);
            this.groupBox2.Controls.Add(this.radioIpV4);
            this.groupBox2.Controls.Add(this.radioIpV6);
            this.groupBox2.Location = new System.Drawing.Point(6, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(572, 45);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Internet Protocol";
            // 
            // radioIpGPIB
            // 
            this.radioIpGPIB.AutoSize = true;
            this.radioIpGPIB.Location = new System.Drawing.Point(447, 18);
            this.radioIpGPIB.Name = "radioIpGPIB";
            this.radioIpGPIB.Size = new System.Drawing.Size(91, 16);
            this.radioIpGPIB.TabIndex = 20;
            this.radioIpGPIB.Text = "GPIB使わない";
            this.radioIpGPIB.UseVisualStyleBackColor = true;
            this.radioIpGPIB.Visible = false;
            this.radioIpGPIB.CheckedChanged += new System.EventHandler(this.radioIpGPIB_CheckedChanged);
            // 
            // radioIpV4V6
            // 
            this.radioIpV4V6.AutoSize = true;
            this.radioIpV4V6.Location = new System.Drawing.Point(146, 18);
            this.radioIpV4V6.Name = "radioIpV4V6";
            this.radioIpV4V6.Size = new System.Drawing.Size(73, 16);
            this.radioIpV4V6.TabIndex = 2;
            this.radioIpV4V6.TabStop = true;
            this.radioIpV4V6.Text = "IPv4/IPv6";
            this.radioIpV4V6.UseVisualStyleBackColor = true;
            this.radioIpV4V6.CheckedChanged += new System.EventHandler(this.radioIpV4V6_CheckedChanged);
            this.radioIpV4V6.Click += new System.EventHandler(this.radioIpV4V6_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.groupBoxV4);
            this.groupBox4.Controls.Add(this.groupBoxGPIB);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBoxV6);
            this.groupBox4.Location = new System.Drawing.Point(6, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(617, 963);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "IP Propaties";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBoxTerminator);
            this.groupBox6.Controls.Add(this.lblFullName);
            this.groupBox6.Controls.Add(this.txtDnsDomainName);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.txtDnsHostName);
            this.groupBox6.Location = new System.Drawing.Point(6, 817);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(604, 140);
            this.groupBox6.TabIndex = 32;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Host Name";
            // 
            // groupBoxTerminator
            // 
            this.groupBoxTerminator.Controls.Add(this.label26);
            this.groupBoxTerminator.Controls.Add(this.comboTerminator4);
            this.groupBoxTerminator.Controls.Add(this.label25);
            this.groupBoxTerminator.Controls.Add(this.comboTerminator3);
            this.groupBoxTerminator.Controls.Add(this.label24);
            this.groupBoxTerminator.Controls.Add(this.comboTerminator2);
            this.groupBoxTerminator.Controls.Add(this.label23);
            this.groupBoxTerminator.Controls.Add(this.comboTerminator1);
            this.groupBoxTerminator.Location = new System.Drawing.Point(581, 62);
            this.groupBoxTerminator.Name = "groupBoxTerminator";
            this.groupBoxTerminator.Size = new System.Drawing.Size(617, 64);
            this.groupBoxTerminator.TabIndex = 50;
            this.groupBoxTerminator.TabStop = false;
            this.groupBoxTerminator.Text = "Delimiter/Terminator";
            this.groupBoxTerminator.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(425, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(51, 12);
            this.label26.TabIndex = 51;
            this.label26.Text = "Module 4";
            // 
            // comboTerminator4
            // 
            this.comboTerminator4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerminator4.FormattingEnabled = true;
            this.comboTerminator4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comboTerminator4.Items.AddRange(new object[] {
            "LF",
            "CRLF",
            "NONE"});
            this.comboTerminator4.Location = new System.Drawing.Point(427, 30);
            this.comboTerminator4.Name = "comboTerminator4";
            this.comboTerminator4.Size = new System.Drawing.Size(79, 20);
            this.comboTerminator4.TabIndex = 93;
            this.comboTerminator4.Click += new System.EventHandler(this.comboTerminator4_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(325, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(51, 12);
            this.label25.TabIndex = 48;
            this.label25.Text = "Module 3";
            // 
            // comboTerminator3
            // 
            this.comboTerminator3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerminator3.FormattingEnabled = true;
            this.comboTerminator3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comboTerminator3.Items.AddRange(new object[] {
            "LF",
            "CRLF",
            "NONE"});
            this.comboTerminator3.Location = new System.Drawing.Point(327, 30);
            this.comboTerminator3.Name = "comboTerminator3";
            this.comboTerminator3.Size = new System.Drawing.Size(79, 20);
            this.comboTerminator3.TabIndex = 92;
            this.comboTerminator3.Click += new System.EventHandler(this.comboTerminator3_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(225, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(51, 12);
            this.label24.TabIndex = 45;
            this.label24.Text = "Module 2";
            // 
            // comboTerminator2
            // 
            this.comboTerminator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerminator2.FormattingEnabled = true;
            this.comboTerminator2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comboTerminator2.Items.AddRange(new object[] {
            "LF",
            "CRLF",
            "NONE"});
            this.comboTerminator2.Location = new System.Drawing.Point(227, 30);
            this.comboTerminator2.Name = "comboTerminator2";
            this.comboTerminator2.Size = new System.Drawing.Size(79, 20);
            this.comboTerminator2.TabIndex = 91;
            this.comboTerminator2.Click += new System.EventHandler(this.comboTerminator2_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(125, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(51, 12);
            this.label23.TabIndex = 42;
            this.label23.Text = "Module 1";
            // 
            // comboTerminator1
            // 
            this.comboTerminator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerminator1.FormattingEnabled = true;
            this.comboTerminator1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comboTerminator1.Items.AddRange(new object[] {
            "LF",
            "CRLF",
            "NONE"});
            this.comboTerminator1.Location = new System.Drawing.Point(127, 30);
            this.comboTerminator1.Name = "comboTerminator1";
            this.comboTerminator1.Size = new System.Drawing.Size(79, 20);
            this.comboTerminator1.TabIndex = 90;
            this.comboTerminator1.Click += new System.EventHandler(this.comboTerminator1_Click);
            // 
            // lblFullName
            // 
            this.lblFullName.BackColor = System.Drawing.Color.White;
            this.lblFullName.Location = new System.Drawing.Point(26, 68);
            this.lblFullName.Multiline = true;
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.ReadOnly = true;
            this.lblFullName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblFullName.Size = new System.Drawing.Size(540, 58);
            this.lblFullName.TabIndex = 72;
            this.lblFullName.Text = "Module1\r\nModule2\r\nModule3\r\nModule4";
            // 
            // txtDnsDomainName
            // 
            this.txtDnsDomainName.Location = new System.Drawing.Point(121, 43);
            this.txtDnsDomainName.MaxLength = 63;
            this.txtDnsDomainName.Name = "txtDnsDomainName";
            this.txtDnsDomainName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDnsDomainName.Size = new System.Drawing.Size(445, 19);
            this.txtDnsDomainName.TabIndex = 71;
            this.txtDnsDomainName.Text = "main.example";
            this.txtDnsDomainName.TextChanged += new System.EventHandler(this.txtDnsDomainName_TextChanged);
            this.txtDnsDomainName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDnsDomainName_KeyUp);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 12);
            this.label16.TabIndex = 32;
            this.label16.Text = "Domain Name:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "Host Name:";
            // 
            // txtDnsHostName
            // 
            this.txtDnsHostName.Location = new System.Drawing.Point(121, 18);
            this.txtDnsHostName.MaxLength = 61;
            this.txtDnsHostName.Name = "txtDnsHostName";
            this.txtDnsHostName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDnsHostName.Size = new System.Drawing.Size(445, 19);
            this.txtDnsHostName.TabIndex = 70;
            this.txtDnsHostName.Text = "HxxxName";
            this.txtDnsHostName.TextChanged += new System.EventHandler(this.txtDnsHostName_TextChanged);
            this.txtDnsHostName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDnsHostName_KeyUp);
            // 
            // groupBoxV4
            // 
            this.groupBoxV4.Controls.Add(this.groupBox3);
            this.groupBoxV4.Controls.Add(this.groupBox8);
            this.groupBoxV4.Location = new System.Drawing.Point(6, 69);
            this.groupBoxV4.Name = "groupBoxV4";
            this.groupBoxV4.Size = new System.Drawing.Size(604, 365);
            this.groupBoxV4.TabIndex = 31;
            this.groupBoxV4.TabStop = false;
            this.groupBoxV4.Text = "IPv4";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label_IPV4_Def);
            this.groupBox3.Controls.Add(this.label_IPV4_Sub);
            this.groupBox3.Controls.Add(this.label_IPV4_M4);
            this.groupBox3.Controls.Add(this.label_IPV4_M3);
            this.groupBox3.Controls.Add(this.label_IPV4_M2);
            this.groupBox3.Controls.Add(this.label_IPV4_M1);
            this.groupBox3.Controls.Add(this.txtDefaultGateway);
            this.groupBox3.Controls.Add(this.lblMask);
            this.groupBox3.Controls.Add(this.lblGateway);
            this.groupBox3.Controls.Add(this.txtSubnetMask);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtModuleIpV4_4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtModuleIpV4_3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtModuleIpV4_2);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtModuleIpV4_1);
            this.groupBox3.Controls.Add(this.radioDhcpOn);
            this.groupBox3.Controls.Add(this.radioDhcpOff);
            this.groupBox3.Location = new System.Drawing.Point(6, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(593, 203);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IP / DHCP";
            // 
            // label_IPV4_Def
            // 
            this.label_IPV4_Def.AutoSize = true;
            this.label_IPV4_Def.Location = new System.Drawing.Point(426, 170);
            this.label_IPV4_Def.Name = "label_IPV4_Def";
            this.label_IPV4_Def.Size = new System.Drawing.Size(35, 12);
            this.label_IPV4_Def.TabIndex = 69;
            this.label_IPV4_Def.Text = "22222";
            // 
            // label_IPV4_Sub
            // 
            this.label_IPV4_Sub.AutoSize = true;
            this.label_IPV4_Sub.Location = new System.Drawing.Point(426, 150);
            this.label_IPV4_Sub.Name = "label_IPV4_Sub";
            this.label_IPV4_Sub.Size = new System.Drawing.Size(35, 12);
            this.label_IPV4_Sub.TabIndex = 68;
            this.label_IPV4_Sub.Text = "11111";
            // 
            // label_IPV4_M4
            // 
            this.label_IPV4_M4.AutoSize = true;
            this.label_IPV4_M4.Location = new System.Drawing.Point(426, 124);
            this.label_IPV4_M4.Name = "label_IPV4_M4";
            this.label_IPV4_M4.Size = new System.Drawing.Size(35, 12);
            this.label_IPV4_M4.TabIndex = 67;
            this.label_IPV4_M4.Text = "44444";
            // 
            // label_IPV4_M3
            // 
            this.label_IPV4_M3.AutoSize = true;
            this.label_IPV4_M3.Location = new System.Drawing.Point(426, 104);
            this.label_IPV4_M3.Name = "label_IPV4_M3";
            this.label_IPV4_M3.Size = new System.Drawing.Size(35, 12);
            this.label_IPV4_M3.TabIndex = 66;
            this.label_IPV4_M3.Text = "33333";
            // 
            // label_IPV4_M2
            // 
            this.label_IPV4_M2.AutoSize = true;
            this.label_IPV4_M2.Location = new System.Drawing.Point(426, 84);
            this.label_IPV4_M2.Name = "label_IPV4_M2";
            this.label_IPV4_M2.Size = new System.Drawing.Size(35, 12);
            this.label_IPV4_M2.TabIndex = 65;
            this.label_IPV4_M2.Text = "22222";
            // 
            // label_IPV4_M1
            // 
            this.label_IPV4_M1.AutoSize = true;
            this.label_IPV4_M1.Location = new System.Drawing.Point(426, 60);
            this.label_IPV4_M1.Name = "label_IPV4_M1";
            this.label_IPV4_M1.Size = new System.Drawing.Size(35, 12);
            this.label_IPV4_M1.TabIndex = 64;
            this.label_IPV4_M1.Text = "11111";
            // 
            // txtDefaultGateway
            // 
            this.txtDefaultGateway.Location = new System.Drawing.Point(115, 167);
            this.txtDefaultGateway.MaxLength = 15;
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            this.txtDefaultGateway.Size = new System.Drawing.Size(215, 19);
            this.txtDefaultGateway.TabIndex = 10;
            this.txtDefaultGateway.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDefaultGateway_KeyUp);
            // 
            // lblMask
            // 
            this.lblMask.AutoSize = true;
            this.lblMask.Location = new System.Drawing.Point(18, 150);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(73, 12);
            this.lblMask.TabIndex = 63;
            this.lblMask.Text = "Subnet Mask:";
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(18, 170);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(92, 12);
            this.lblGateway.TabIndex = 62;
            this.lblGateway.Text = "Default Gateway:";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new System.Drawing.Point(115, 147);
            this.txtSubnetMask.MaxLength = 15;
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(215, 19);
            this.txtSubnetMask.TabIndex = 9;
            this.txtSubnetMask.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSubnetMask_KeyUp);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(405, 41);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(105, 12);
            this.label27.TabIndex = 60;
            this.label27.Text = "Current IP Address:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(175, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(97, 12);
            this.label22.TabIndex = 59;
            this.label22.Text = "Static IP Address:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 53;
            this.label3.Text = "Module 4:";
            // 
            // txtModuleIpV4_4
            // 
            this.txtModuleIpV4_4.Location = new System.Drawing.Point(115, 117);
            this.txtModuleIpV4_4.MaxLength = 15;
            this.txtModuleIpV4_4.Name = "txtModuleIpV4_4";
            this.txtModuleIpV4_4.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV4_4.TabIndex = 8;
            this.txtModuleIpV4_4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV4_4_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "Module 3:";
            // 
            // txtModuleIpV4_3
            // 
            this.txtModuleIpV4_3.Location = new System.Drawing.Point(115, 97);
            this.txtModuleIpV4_3.MaxLength = 15;
            this.txtModuleIpV4_3.Name = "txtModuleIpV4_3";
            this.txtModuleIpV4_3.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV4_3.TabIndex = 7;
            this.txtModuleIpV4_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV4_3_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 49;
            this.label1.Text = "Module 2:";
            // 
            // txtModuleIpV4_2
            // 
            this.txtModuleIpV4_2.Location = new System.Drawing.Point(115, 77);
            this.txtModuleIpV4_2.MaxLength = 15;
            this.txtModuleIpV4_2.Name = "txtModuleIpV4_2";
            this.txtModuleIpV4_2.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV4_2.TabIndex = 6;
            this.txtModuleIpV4_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV4_2_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 47;
            this.label4.Text = "Module 1:";
            // 
            // txtModuleIpV4_1
            // 
            this.txtModuleIpV4_1.Location = new System.Drawing.Point(115, 56);
            this.txtModuleIpV4_1.MaxLength = 15;
            this.txtModuleIpV4_1.Name = "txtModuleIpV4_1";
            this.txtModuleIpV4_1.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV4_1.TabIndex = 5;
            this.txtModuleIpV4_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV4_1_KeyUp);
            // 
            // radioDhcpOn
            // 
            this.radioDhcpOn.AutoSize = true;
            this.radioDhcpOn.Location = new System.Drawing.Point(20, 18);
            this.radioDhcpOn.Name = "radioDhcpOn";
            this.radioDhcpOn.Size = new System.Drawing.Size(39, 16);
            this.radioDhcpOn.TabIndex = 3;
            this.radioDhcpOn.TabStop = true;
            this.radioDhcpOn.Text = "ON";
            this.radioDhcpOn.UseVisualStyleBackColor = true;
            this.radioDhcpOn.CheckedChanged += new System.EventHandler(this.radioDhcpOn_CheckedChanged_1);
            this.radioDhcpOn.Click += new System.EventHandler(this.radioDhcpOn_Click);
            // 
            // radioDhcpOff
            // 
            this.radioDhcpOff.AutoSize = true;
            this.radioDhcpOff.Checked = true;
            this.radioDhcpOff.Location = new System.Drawing.Point(116, 18);
            this.radioDhcpOff.Name = "radioDhcpOff";
            this.radioDhcpOff.Size = new System.Drawing.Size(45, 16);
            this.radioDhcpOff.TabIndex = 4;
            this.radioDhcpOff.TabStop = true;
            this.radioDhcpOff.Text = "OFF";
            this.radioDhcpOff.UseVisualStyleBackColor = true;
            this.radioDhcpOff.Click += new System.EventHandler(this.radioDhcpOff_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.textDnsSeverAddress2nd);
            this.groupBox8.Controls.Add(this.textDnsSeverAddress1st);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.radioDnsOff);
            this.groupBox8.Controls.Add(this.radioDnsOn);
            this.groupBox8.Location = new System.Drawing.Point(6, 227);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(592, 127);
            this.groupBox8.TabIndex = 29;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "DNS";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(175, 64);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(97, 12);
            this.label29.TabIndex = 63;
            this.label29.Text = "Static IP Address:";
            // 
            // textDnsSeverAddress2nd
            // 
            this.textDnsSeverAddress2nd.Location = new System.Drawing.Point(115, 100);
            this.textDnsSeverAddress2nd.MaxLength = 15;
            this.textDnsSeverAddress2nd.Name = "textDnsSeverAddress2nd";
            this.textDnsSeverAddress2nd.Size = new System.Drawing.Size(215, 19);
            this.textDnsSeverAddress2nd.TabIndex = 23;
            this.textDnsSeverAddress2nd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textDnsSeverAddress2nd_KeyUp);
            // 
            // textDnsSeverAddress1st
            // 
            this.textDnsSeverAddress1st.Location = new System.Drawing.Point(115, 80);
            this.textDnsSeverAddress1st.MaxLength = 15;
            this.textDnsSeverAddress1st.Name = "textDnsSeverAddress1st";
            this.textDnsSeverAddress1st.Size = new System.Drawing.Size(215, 19);
            this.textDnsSeverAddress1st.TabIndex = 22;
            this.textDnsSeverAddress1st.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textDnsSeverAddress1st_KeyUp);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 12);
            this.label15.TabIndex = 61;
            this.label15.Text = "Secondary Server:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 59;
            this.label8.Text = "Primary Server:";
            // 
            // radioDnsOff
            // 
            this.radioDnsOff.AutoSize = true;
            this.radioDnsOff.Location = new System.Drawing.Point(20, 40);
            this.radioDnsOff.Name = "radioDnsOff";
            this.radioDnsOff.Size = new System.Drawing.Size(219, 16);
            this.radioDnsOff.TabIndex = 21;
            this.radioDnsOff.Text = "Use the following DNS server address";
            this.radioDnsOff.UseVisualStyleBackColor = true;
            this.radioDnsOff.CheckedChanged += new System.EventHandler(this.radioDnsOff_CheckedChanged);
            this.radioDnsOff.Click += new System.EventHandler(this.radioDnsOff_Click);
            // 
            // radioDnsOn
            // 
            this.radioDnsOn.AutoSize = true;
            this.radioDnsOn.Checked = true;
            this.radioDnsOn.Location = new System.Drawing.Point(20, 18);
            this.radioDnsOn.Name = "radioDnsOn";
            this.radioDnsOn.Size = new System.Drawing.Size(199, 16);
            this.radioDnsOn.TabIndex = 20;
            this.radioDnsOn.TabStop = true;
            this.radioDnsOn.Text = "Obtain DNS address automatically";
            this.radioDnsOn.UseVisualStyleBackColor = true;
            this.radioDnsOn.CheckedChanged += new System.EventHandler(this.radioDnsOn_CheckedChanged);
            this.radioDnsOn.Click += new System.EventHandler(this.radioDnsOn_Click);
            // 
            // groupBoxGPIB
            // 
            this.groupBoxGPIB.Controls.Add(this.label17);
            this.groupBoxGPIB.Controls.Add(this.label18);
            this.groupBoxGPIB.Controls.Add(this.label19);
            this.groupBoxGPIB.Controls.Add(this.label20);
            this.groupBoxGPIB.Controls.Add(this.txtModuleIpGPIB_4);
            this.groupBoxGPIB.Controls.Add(this.txtModuleIpGPIB_3);
            this.groupBoxGPIB.Controls.Add(this.txtModuleIpGPIB_2);
            this.groupBoxGPIB.Controls.Add(this.txtModuleIpGPIB_1);
            this.groupBoxGPIB.Location = new System.Drawing.Point(587, 809);
            this.groupBoxGPIB.Name = "groupBoxGPIB";
            this.groupBoxGPIB.Size = new System.Drawing.Size(617, 64);
            this.groupBoxGPIB.TabIndex = 32;
            this.groupBoxGPIB.TabStop = false;
            this.groupBoxGPIB.Text = "GPIB Address";
            this.groupBoxGPIB.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(425, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 12);
            this.label17.TabIndex = 55;
            this.label17.Text = "Module 4";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(325, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(51, 12);
            this.label18.TabIndex = 54;
            this.label18.Text = "Module 3";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(225, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 12);
            this.label19.TabIndex = 53;
            this.label19.Text = "Module 2";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(125, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 12);
            this.label20.TabIndex = 52;
            this.label20.Text = "Module 1";
            // 
            // txtModuleIpGPIB_4
            // 
            this.txtModuleIpGPIB_4.Location = new System.Drawing.Point(427, 30);
            this.txtModuleIpGPIB_4.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtModuleIpGPIB_4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_4.Name = "txtModuleIpGPIB_4";
            this.txtModuleIpGPIB_4.Size = new System.Drawing.Size(42, 19);
            this.txtModuleIpGPIB_4.TabIndex = 83;
            this.txtModuleIpGPIB_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtModuleIpGPIB_4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_4.ValueChanged += new System.EventHandler(this.txtModuleIpGPIB_4_ValueChanged);
            this.txtModuleIpGPIB_4.Click += new System.EventHandler(this.txtModuleIpGPIB_4_Click);
            // 
            // txtModuleIpGPIB_3
            // 
            this.txtModuleIpGPIB_3.Location = new System.Drawing.Point(327, 30);
            this.txtModuleIpGPIB_3.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtModuleIpGPIB_3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_3.Name = "txtModuleIpGPIB_3";
            this.txtModuleIpGPIB_3.Size = new System.Drawing.Size(42, 19);
            this.txtModuleIpGPIB_3.TabIndex = 82;
            this.txtModuleIpGPIB_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtModuleIpGPIB_3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_3.ValueChanged += new System.EventHandler(this.txtModuleIpGPIB_3_ValueChanged);
            this.txtModuleIpGPIB_3.Click += new System.EventHandler(this.txtModuleIpGPIB_3_Click);
            // 
            // txtModuleIpGPIB_2
            // 
            this.txtModuleIpGPIB_2.Location = new System.Drawing.Point(227, 30);
            this.txtModuleIpGPIB_2.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtModuleIpGPIB_2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_2.Name = "txtModuleIpGPIB_2";
            this.txtModuleIpGPIB_2.Size = new System.Drawing.Size(42, 19);
            this.txtModuleIpGPIB_2.TabIndex = 81;
            this.txtModuleIpGPIB_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtModuleIpGPIB_2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_2.ValueChanged += new System.EventHandler(this.txtModuleIpGPIB_2_ValueChanged);
            this.txtModuleIpGPIB_2.Click += new System.EventHandler(this.txtModuleIpGPIB_2_Click);
            // 
            // txtModuleIpGPIB_1
            // 
            this.txtModuleIpGPIB_1.Location = new System.Drawing.Point(127, 30);
            this.txtModuleIpGPIB_1.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtModuleIpGPIB_1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_1.Name = "txtModuleIpGPIB_1";
            this.txtModuleIpGPIB_1.Size = new System.Drawing.Size(42, 19);
            this.txtModuleIpGPIB_1.TabIndex = 80;
            this.txtModuleIpGPIB_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtModuleIpGPIB_1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtModuleIpGPIB_1.ValueChanged += new System.EventHandler(this.txtModuleIpGPIB_1_ValueChanged);
            this.txtModuleIpGPIB_1.Click += new System.EventHandler(this.txtModuleIpGPIB_1_Click);
            // 
            // groupBoxV6
            // 
            this.groupBoxV6.Controls.Add(this.groupBox11);
            this.groupBoxV6.Controls.Add(this.groupBox12);
            this.groupBoxV6.Location = new System.Drawing.Point(7, 440);
            this.groupBoxV6.Name = "groupBoxV6";
            this.groupBoxV6.Size = new System.Drawing.Size(604, 365);
            this.groupBoxV6.TabIndex = 31;
            this.groupBoxV6.TabStop = false;
            this.groupBoxV6.Text = "IPv6";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.numPrefixV6);
            this.groupBox11.Controls.Add(this.label_IPV6_Def);
            this.groupBox11.Controls.Add(this.label_IPV6_PL);
            this.groupBox11.Controls.Add(this.label_IPV6_M4);
            this.groupBox11.Controls.Add(this.label_IPV6_M3);
            this.groupBox11.Controls.Add(this.label_IPV6_M2);
            this.groupBox11.Controls.Add(this.label_IPV6_M1);
            this.groupBox11.Controls.Add(this.radioRA_RANDOM);
            this.groupBox11.Controls.Add(this.radioRA_EUI64);
            this.groupBox11.Controls.Add(this.txtRouterV6);
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.txtModuleIpV6_4);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.txtModuleIpV6_3);
            this.groupBox11.Controls.Add(this.label13);
            this.groupBox11.Controls.Add(this.txtModuleIpV6_2);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.txtModuleIpV6_1);
            this.groupBox11.Controls.Add(this.label30);
            this.groupBox11.Controls.Add(this.label31);
            this.groupBox11.Controls.Add(this.radioDhcpOnV6);
            this.groupBox11.Controls.Add(this.radioDhcpOffV6);
            this.groupBox11.Location = new System.Drawing.Point(6, 18);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(593, 203);
            this.groupBox11.TabIndex = 29;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "IP / DHCP";
            // 
            // label_IPV6_Def
            // 
            this.label_IPV6_Def.AutoSize = true;
            this.label_IPV6_Def.Location = new System.Drawing.Point(425, 170);
            this.label_IPV6_Def.Name = "label_IPV6_Def";
            this.label_IPV6_Def.Size = new System.Drawing.Size(35, 12);
            this.label_IPV6_Def.TabIndex = 79;
            this.label_IPV6_Def.Text = "22222";
            // 
            // label_IPV6_PL
            // 
            this.label_IPV6_PL.AutoSize = true;
            this.label_IPV6_PL.Location = new System.Drawing.Point(425, 150);
            this.label_IPV6_PL.Name = "label_IPV6_PL";
            this.label_IPV6_PL.Size = new System.Drawing.Size(35, 12);
            this.label_IPV6_PL.TabIndex = 78;
            this.label_IPV6_PL.Text = "11111";
            // 
            // label_IPV6_M4
            // 
            this.label_IPV6_M4.AutoSize = true;
            this.label_IPV6_M4.Location = new System.Drawing.Point(425, 119);
            this.label_IPV6_M4.Name = "label_IPV6_M4";
            this.label_IPV6_M4.Size = new System.Drawing.Size(35, 12);
            this.label_IPV6_M4.TabIndex = 77;
            this.label_IPV6_M4.Text = "44444";
            // 
            // label_IPV6_M3
            // 
            this.label_IPV6_M3.AutoSize = true;
            this.label_IPV6_M3.Location = new System.Drawing.Point(425, 99);
            this.label_IPV6_M3.Name = "label_IPV6_M3";
            this.label_IPV6_M3.Size = new System.Drawing.Size(35, 12);
            this.label_IPV6_M3.TabIndex = 76;
            this.label_IPV6_M3.Text = "33333";
            // 
            // label_IPV6_M2
            // 
            this.label_IPV6_M2.AutoSize = true;
            this.label_IPV6_M2.Location = new System.Drawing.Point(425, 79);
            this.label_IPV6_M2.Name = "label_IPV6_M2";
            this.label_IPV6_M2.Size = new System.Drawing.Size(35, 12);
            this.label_IPV6_M2.TabIndex = 75;
            this.label_IPV6_M2.Text = "22222";
            // 
            // label_IPV6_M1
            // 
            this.label_IPV6_M1.AutoSize = true;
            this.label_IPV6_M1.Location = new System.Drawing.Point(425, 60);
            this.label_IPV6_M1.Name = "label_IPV6_M1";
            this.label_IPV6_M1.Size = new System.Drawing.Size(35, 12);
            this.label_IPV6_M1.TabIndex = 74;
            this.label_IPV6_M1.Text = "11111";
            // 
            // radioRA_RANDOM
            // 
            this.radioRA_RANDOM.AutoSize = true;
            this.radioRA_RANDOM.Location = new System.Drawing.Point(305, 18);
            this.radioRA_RANDOM.Name = "radioRA_RANDOM";
            this.radioRA_RANDOM.Size = new System.Drawing.Size(92, 16);
            this.radioRA_RANDOM.TabIndex = 34;
            this.radioRA_RANDOM.TabStop = true;
            this.radioRA_RANDOM.Text = "RA_RANDOM";
            this.radioRA_RANDOM.UseVisualStyleBackColor = true;
            this.radioRA_RANDOM.CheckedChanged += new System.EventHandler(this.radioRA_RANDOM_CheckedChanged);
            this.radioRA_RANDOM.Click += new System.EventHandler(this.radioRA_RANDOM_Click);
            // 
            // radioRA_EUI64
            // 
            this.radioRA_EUI64.AutoSize = true;
            this.radioRA_EUI64.Location = new System.Drawing.Point(210, 18);
            this.radioRA_EUI64.Name = "radioRA_EUI64";
            this.radioRA_EUI64.Size = new System.Drawing.Size(73, 16);
            this.radioRA_EUI64.TabIndex = 33;
            this.radioRA_EUI64.TabStop = true;
            this.radioRA_EUI64.Text = "RA_EUI64";
            this.radioRA_EUI64.UseVisualStyleBackColor = true;
            this.radioRA_EUI64.CheckedChanged += new System.EventHandler(this.radioRA_EUI64_CheckedChanged);
            this.radioRA_EUI64.Click += new System.EventHandler(this.radioRA_EUI64_Click);
            // 
            // txtRouterV6
            // 
            this.txtRouterV6.Location = new System.Drawing.Point(115, 167);
            this.txtRouterV6.MaxLength = 39;
            this.txtRouterV6.Name = "txtRouterV6";
            this.txtRouterV6.Size = new System.Drawing.Size(215, 19);
            this.txtRouterV6.TabIndex = 45;
            this.txtRouterV6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.txtRouterV6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRouterV6_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 12);
            this.label6.TabIndex = 73;
            this.label6.Text = "Prefix Length:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 12);
            this.label7.TabIndex = 72;
            this.label7.Text = "Default Router:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 69;
            this.label5.Text = "Module 4:";
            // 
            // txtModuleIpV6_4
            // 
            this.txtModuleIpV6_4.Location = new System.Drawing.Point(115, 116);
            this.txtModuleIpV6_4.MaxLength = 39;
            this.txtModuleIpV6_4.Name = "txtModuleIpV6_4";
            this.txtModuleIpV6_4.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV6_4.TabIndex = 43;
            this.txtModuleIpV6_4.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.txtModuleIpV6_4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV6_4_KeyUp);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 67;
            this.label12.Text = "Module 3:";
            // 
            // txtModuleIpV6_3
            // 
            this.txtModuleIpV6_3.Location = new System.Drawing.Point(115, 96);
            this.txtModuleIpV6_3.MaxLength = 39;
            this.txtModuleIpV6_3.Name = "txtModuleIpV6_3";
            this.txtModuleIpV6_3.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV6_3.TabIndex = 42;
            this.txtModuleIpV6_3.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.txtModuleIpV6_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV6_3_KeyUp);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 65;
            this.label13.Text = "Module 2:";
            // 
            // txtModuleIpV6_2
            // 
            this.txtModuleIpV6_2.Location = new System.Drawing.Point(115, 76);
            this.txtModuleIpV6_2.MaxLength = 39;
            this.txtModuleIpV6_2.Name = "txtModuleIpV6_2";
            this.txtModuleIpV6_2.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV6_2.TabIndex = 41;
            this.txtModuleIpV6_2.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.txtModuleIpV6_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV6_2_KeyUp);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 63;
            this.label14.Text = "Module 1:";
            // 
            // txtModuleIpV6_1
            // 
            this.txtModuleIpV6_1.Location = new System.Drawing.Point(115, 56);
            this.txtModuleIpV6_1.MaxLength = 39;
            this.txtModuleIpV6_1.Name = "txtModuleIpV6_1";
            this.txtModuleIpV6_1.Size = new System.Drawing.Size(215, 19);
            this.txtModuleIpV6_1.TabIndex = 40;
            this.txtModuleIpV6_1.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.txtModuleIpV6_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtModuleIpV6_1_KeyUp);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(405, 41);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(105, 12);
            this.label30.TabIndex = 62;
            this.label30.Text = "Current IP Address:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(175, 41);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(97, 12);
            this.label31.TabIndex = 61;
            this.label31.Text = "Static IP Address:";
            // 
            // radioDhcpOnV6
            // 
            this.radioDhcpOnV6.AutoSize = true;
            this.radioDhcpOnV6.Location = new System.Drawing.Point(20, 18);
            this.radioDhcpOnV6.Name = "radioDhcpOnV6";
            this.radioDhcpOnV6.Size = new System.Drawing.Size(39, 16);
            this.radioDhcpOnV6.TabIndex = 31;
            this.radioDhcpOnV6.TabStop = true;
            this.radioDhcpOnV6.Text = "ON";
            this.radioDhcpOnV6.UseVisualStyleBackColor = true;
            this.radioDhcpOnV6.CheckedChanged += new System.EventHandler(this.radioDhcpOnV6_CheckedChanged);
            this.radioDhcpOnV6.Click += new System.EventHandler(this.radioDhcpOnV6_Click);
            // 
            // radioDhcpOffV6
            // 
            this.radioDhcpOffV6.AutoSize = true;
            this.radioDhcpOffV6.Checked = true;
            this.radioDhcpOffV6.Location = new System.Drawing.Point(115, 18);
            this.radioDhcpOffV6.Name = "radioDhcpOffV6";
            this.radioDhcpOffV6.Size = new System.Drawing.Size(45, 16);
            this.radioDhcpOffV6.TabIndex = 32;
            this.radioDhcpOffV6.TabStop = true;
            this.radioDhcpOffV6.Text = "OFF";
            this.radioDhcpOffV6.UseVisualStyleBackColor = true;
            this.radioDhcpOffV6.CheckedChanged += new System.EventHandler(this.radioDhcpOffV6_CheckedChanged);
            this.radioDhcpOffV6.Click += new System.EventHandler(this.radioDhcpOffV6_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label33);
            this.groupBox12.Controls.Add(this.textDnsSeverAddress2ndV6);
            this.groupBox12.Controls.Add(this.textDnsSeverAddress1stV6);
            this.groupBox12.Controls.Add(this.label10);
            this.groupBox12.Controls.Add(this.label11);
            this.groupBox12.Controls.Add(this.radioDnsOffV6);
            this.groupBox12.Controls.Add(this.radioDnsOnV6);
            this.groupBox12.Location = new System.Drawing.Point(6, 227);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(592, 127);
            this.groupBox12.TabIndex = 29;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "DNS";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(175, 64);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(97, 12);
            this.label33.TabIndex = 65;
            this.label33.Text = "Static IP Address:";
            // 
            // textDnsSeverAddress2ndV6
            // 
            this.textDnsSeverAddress2ndV6.Location = new System.Drawing.Point(115, 100);
            this.textDnsSeverAddress2ndV6.MaxLength = 39;
            this.textDnsSeverAddress2ndV6.Name = "textDnsSeverAddress2ndV6";
            this.textDnsSeverAddress2ndV6.Size = new System.Drawing.Size(215, 19);
            this.textDnsSeverAddress2ndV6.TabIndex = 63;
            this.textDnsSeverAddress2ndV6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.textDnsSeverAddress2ndV6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textDnsSeverAddress2ndV6_KeyUp);
            // 
            // textDnsSeverAddress1stV6
            // 
            this.textDnsSeverAddress1stV6.Location = new System.Drawing.Point(115, 80);
            this.textDnsSeverAddress1stV6.MaxLength = 39;
            this.textDnsSeverAddress1stV6.Name = "textDnsSeverAddress1stV6";
            this.textDnsSeverAddress1stV6.Size = new System.Drawing.Size(215, 19);
            this.textDnsSeverAddress1stV6.TabIndex = 62;
            this.textDnsSeverAddress1stV6.Text = "2001:1000:0120:0000:0000:0000:1234:0000";
            this.textDnsSeverAddress1stV6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textDnsSeverAddress1stV6_KeyUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 103);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 12);
            this.label10.TabIndex = 34;
            this.label10.Text = "Secondary Server:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 32;
            this.label11.Text = "Primary Server:";
            // 
            // radioDnsOffV6
            // 
            this.radioDnsOffV6.AutoSize = true;
            this.radioDnsOffV6.Checked = true;
            this.radioDnsOffV6.Location = new System.Drawing.Point(20, 40);
            this.radioDnsOffV6.Name = "radioDnsOffV6";
            this.radioDnsOffV6.Size = new System.Drawing.Size(219, 16);
            this.radioDnsOffV6.TabIndex = 61;
            this.radioDnsOffV6.TabStop = true;
            this.radioDnsOffV6.Text = "Use the following DNS server address";
            this.radioDnsOffV6.UseVisualStyleBackColor = true;
            this.radioDnsOffV6.CheckedChanged += new System.EventHandler(this.radioDnsOffV6_CheckedChanged);
            this.radioDnsOffV6.Click += new System.EventHandler(this.radioDnsOffV6_Click);
            // 
            // radioDnsOnV6
            // 
            this.radioDnsOnV6.AutoSize = true;
            this.radioDnsOnV6.Location = new System.Drawing.Point(19, 15);
            this.radioDnsOnV6.Name = "radioDnsOnV6";
            this.radioDnsOnV6.Size = new System.Drawing.Size(199, 16);
            this.radioDnsOnV6.TabIndex = 60;
            this.radioDnsOnV6.TabStop = true;
            this.radioDnsOnV6.Text = "Obtain DNS address automatically";
            this.radioDnsOnV6.UseVisualStyleBackColor = true;
            this.radioDnsOnV6.CheckedChanged += new System.EventHandler(this.radioDnsOnV6_CheckedChanged);
            this.radioDnsOnV6.Click += new System.EventHandler(this.radioDnsOnV6_Click);
            // 
            // grpNetSet
            // 
            this.grpNetSet.Controls.Add(this.button1);
            this.grpNetSet.Controls.Add(this.groupBox4);
            this.grpNetSet.Location = new System.Drawing.Point(3, 3);
            this.grpNetSet.Name = "grpNetSet";
            this.grpNetSet.Size = new System.Drawing.Size(629, 1065);
            this.grpNetSet.TabIndex = 30;
            this.grpNetSet.TabStop = false;
            this.grpNetSet.Text = "Network Settings";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(478, 1004);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 41);
            this.button1.TabIndex = 100;
            this.button1.Text = "Reload";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // numPrefixV6
            // 
            this.numPrefixV6.Location = new System.Drawing.Point(115, 147);
            this.numPrefixV6.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numPrefixV6.Name = "numPrefixV6";
            this.numPrefixV6.Size = new System.Drawing.Size(45, 19);
            this.numPrefixV6.TabIndex = 44;
            this.numPrefixV6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPrefixV6_KeyUp);
            this.numPrefixV6.Leave += new System.EventHandler(this.numPrefixV6_Leave);
            this.numPrefixV6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.numPrefixV6_MouseUp);
            // 
            // NetworkSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.grpNetSet);
            this.Name = "NetworkSettings";
            this.Size = new System.Drawing.Size(637, 1073);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBoxTerminator.ResumeLayout(false);
            this.groupBoxTerminator.PerformLayout();
            this.groupBoxV4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBoxGPIB.ResumeLayout(false);
            this.groupBoxGPIB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleIpGPIB_1)).EndInit();
            this.groupBoxV6.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.grpNetSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPrefixV6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// radioIpV4, radioIpV6, radioIpV4V6 and the hidden radioIpGPIB share groupBox2, so
        /// checking one unchecks the others. SaveParameter maps the checked one to IpVer_SET "V4",
        /// "V6", "V4V6" or "GPIB".
        /// </summary>
        private System.Windows.Forms.RadioButton radioIpV6;
        private System.Windows.Forms.RadioButton radioIpV4;
        private GroupBoxControl groupBox2;
        private GroupBoxControl groupBox4;
        private GroupBoxControl grpNetSet;
        private System.Windows.Forms.RadioButton radioIpV4V6;
        /// <summary>
        /// Starts with Visible false and is placed past the right edge of its 617-wide parent box.
        /// It holds the four GPIB address spinners.
        /// </summary>
        private GroupBoxControl groupBoxGPIB;
        private GroupBoxControl groupBoxV6;
        /// <summary>
        /// Holds radioDhcpOnV6, radioDhcpOffV6, radioRA_EUI64 and radioRA_RANDOM as one radio
        /// group, so at most one IPv6 address mode is checked at a time. DispScreen and
        /// SaveParameter map these four to and from UnitNet.DhcpUseFlagV6.
        /// </summary>
        private GroupBoxControl groupBox11;
        private System.Windows.Forms.RadioButton radioDhcpOnV6;
        private System.Windows.Forms.RadioButton radioDhcpOffV6;
        private GroupBoxControl groupBox12;
        private System.Windows.Forms.RadioButton radioDnsOffV6;
        private System.Windows.Forms.RadioButton radioDnsOnV6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioIpGPIB;
        /// <summary>
        /// Starts hidden. Its four combo boxes are drop-down lists limited to LF, CRLF and NONE,
        /// and their Text is moved to and from NetAddrData[n].Terminator.
        /// </summary>
        private GroupBoxControl groupBoxTerminator;
        private LabelControl label26;
        private System.Windows.Forms.ComboBox comboTerminator4;
        private LabelControl label25;
        private System.Windows.Forms.ComboBox comboTerminator3;
        private LabelControl label24;
        private System.Windows.Forms.ComboBox comboTerminator2;
        private LabelControl label23;
        private System.Windows.Forms.ComboBox comboTerminator1;
        private GroupBoxControl groupBoxV4;
        private GroupBoxControl groupBox3;
        /// <summary>
        /// radioDhcpOn and radioDhcpOff share groupBox3. Only radioDhcpOn has a CheckedChanged
        /// handler. That handler also fires when radioDhcpOn loses its check, so it covers both
        /// directions.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDhcpOn;
        private System.Windows.Forms.RadioButton radioDhcpOff;
        private GroupBoxControl groupBox8;
        /// <summary>
        /// radioDnsOn and radioDnsOff share groupBox8. Each has its own CheckedChanged handler, and
        /// each handler acts only when its own button becomes checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDnsOff;
        private System.Windows.Forms.RadioButton radioDnsOn;
        private LabelControl label27;
        private LabelControl label22;
        private LabelControl label3;
        private System.Windows.Forms.TextBox txtModuleIpV4_4;
        private LabelControl label2;
        private System.Windows.Forms.TextBox txtModuleIpV4_3;
        private LabelControl label1;
        private System.Windows.Forms.TextBox txtModuleIpV4_2;
        private LabelControl label4;
        /// <summary>
        /// Unlike the other three module boxes it is internal, so code elsewhere in the assembly
        /// can reach the slot 1 IPv4 box.
        /// </summary>
        internal System.Windows.Forms.TextBox txtModuleIpV4_1;
        private System.Windows.Forms.TextBox txtDefaultGateway;
        private LabelControl lblMask;
        private LabelControl lblGateway;
        private System.Windows.Forms.TextBox txtSubnetMask;
        private System.Windows.Forms.TextBox textDnsSeverAddress2nd;
        private System.Windows.Forms.TextBox textDnsSeverAddress1st;
        private LabelControl label15;
        private LabelControl label8;
        private LabelControl label29;
        private LabelControl label5;
        private System.Windows.Forms.TextBox txtModuleIpV6_4;
        private LabelControl label12;
        private System.Windows.Forms.TextBox txtModuleIpV6_3;
        private LabelControl label13;
        private System.Windows.Forms.TextBox txtModuleIpV6_2;
        private LabelControl label14;
        public System.Windows.Forms.TextBox txtModuleIpV6_1;
        private LabelControl label30;
        private LabelControl label31;
        private System.Windows.Forms.TextBox txtRouterV6;
        private LabelControl label6;
        private LabelControl label7;
        private System.Windows.Forms.TextBox textDnsSeverAddress2ndV6;
        private System.Windows.Forms.TextBox textDnsSeverAddress1stV6;
        private LabelControl label10;
        private LabelControl label11;
        private LabelControl label33;
        private GroupBoxControl groupBox6;
        private System.Windows.Forms.TextBox txtDnsDomainName;
        private LabelControl label16;
        private LabelControl label9;
        private System.Windows.Forms.TextBox txtDnsHostName;
        /// <summary>
        /// A read-only, multi-line TextBox used as a label. DispDnsFullName rewrites its whole text
        /// with one line for each used module.
        /// </summary>
        private System.Windows.Forms.TextBox lblFullName;
        private LabelControl label17;
        private LabelControl label18;
        private LabelControl label19;
        private LabelControl label20;
        private System.Windows.Forms.RadioButton radioRA_RANDOM;
        private System.Windows.Forms.RadioButton radioRA_EUI64;
        /// <summary>
        /// The label_IPV4_* and label_IPV6_* labels show the current values (the *_Current fields)
        /// next to the editable static values. DispScreen replaces their designer text.
        /// </summary>
        private LabelControl label_IPV4_Def;
        private LabelControl label_IPV4_Sub;
        private LabelControl label_IPV4_M4;
        private LabelControl label_IPV4_M3;
        private LabelControl label_IPV4_M2;
        private LabelControl label_IPV4_M1;
        private LabelControl label_IPV6_Def;
        private LabelControl label_IPV6_PL;
        private LabelControl label_IPV6_M4;
        private LabelControl label_IPV6_M3;
        private LabelControl label_IPV6_M2;
        private LabelControl label_IPV6_M1;
        /// <summary>
        /// The designer limits these public spinners to 1 through 30, with a start value of 1.
        /// DispScreen writes their Text through GPIB_Cnv1, and SaveParameter reads it back through
        /// GPIB_Cnv2.
        /// </summary>
        public System.Windows.Forms.NumericUpDown txtModuleIpGPIB_1;
        public System.Windows.Forms.NumericUpDown txtModuleIpGPIB_4;
        public System.Windows.Forms.NumericUpDown txtModuleIpGPIB_3;
        public System.Windows.Forms.NumericUpDown txtModuleIpGPIB_2;
        /// <summary>
        /// Prefix length spinner with a range of 0 to 128, the minimum being the default 0.
        /// CheckParameterErrorV6 and CheckAddKaburiSubnetV6 test its Text, not its Value.
        /// </summary>
        private NumericUpDown numPrefixV6;

        #region Local変数
        /// <summary>
        /// Tree of the owning form. It must be supplied through SetTreeView before Tree_Color runs,
        /// because Tree_Color dereferences it without a null test.
        /// </summary>
        TreeView _allTree = null;
        public static Form1.structParameter TempHeader;
        #endregion

        #region フィールド
        /// <summary>
        /// ucNetAddrのリスト
        /// </summary>
        List<ucNetAddr> ListUcNetVer = null;

        public bool FlagChang;


        /// <summary>
        /// モジュール位置と各アドレス
        /// </summary>
        public ucNetAddr.strNetSetAddr[] NetAddrData = new ucNetAddr.strNetSetAddr[4];
        #endregion

        #region データ構造体
        /// <summary>
        /// ユニット情報を格納する構造体
        /// </summary>
        public struct structUnitNetwork
        {
            /// <summary>
            /// Holds the selected IP version as text: "V4", "V6", "V4V6" or "GPIB", as
            /// SaveParameter writes it. DispScreen switches only on the first three and leaves the
            /// radios as they are for any other value.
            /// </summary>
            public string IpVer_SET;

            public string UnitSn;
            public string IPVER;
            /// <summary>
            /// DhcpUseFlag, DnsUseFlag, DhcpUseFlagV6 and DnsUseFlagV6 store enum values as int.
            /// The screen code compares them with casts of enDhcp, enDnsUse and enDhcpV6.
            /// </summary>
            public int DhcpUseFlag;
            public string SubNetMask;
            public string DefaultGateway;
            public int DnsUseFlag;
            public string DnsAddress1;
            public string DnsAddress2;
            public int DhcpUseFlagV6;
            /// <summary>
            /// Kept as text. DispScreen parses it with int.TryParse and falls back to 0, while
            /// numPrefixV6_Leave parses it with int.Parse.
            /// </summary>
            public string PrefixLengthV6;
            public string DefaultRouterV6;
            public int DnsUseFlagV6;
            public string DnsAddress1V6;
            public string DnsAddress2V6;
            public string DnsHostName;
            public string DnsDomainName;
            public string FtpAccount;
            public string FtpPassword;

            public int Net_OUT;

            /// <summary>
            /// The *_Current fields only feed the read-only current-value labels in DispScreen.
            /// SaveParameter never writes them.
            /// </summary>
            public string SubNetMask_Current;
            public string DefaultGateway_Current;
            public string DnsAddress1_Current;
            public string DnsAddress2_Current;
            public string DnsAddress1V6_Current;
            public string DnsAddress2V6_Current;
            public string PrefixLengthV6_Current;
            public string DefaultRouterV6_Current;
        };
        /// <summary>
        /// Working copy shared by DispAllParameter, DispScreen and SaveParameter. It is a struct
        /// field, so assignments through UnitNet.X change it in place.
        /// </summary>
        public structUnitNetwork UnitNet = new structUnitNetwork();
        #endregion

        /// <summary>
        /// ツリービューを設定
        /// </summary>
        /// <param name="allTree"></param>
        public void SetTreeView(TreeView allTree)
        {
            // Stores the reference only. Tree_Color later searches its root nodes.
            _allTree = allTree;
        }

        public NetworkSettings()
        {
            InitializeComponent();
            // リスト初期化
            ListUcNetVer = new List<ucNetAddr>();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// パラメータ初期画面表示
        /// </summary>
        public void DispScreen()
        {

            // Replaces the designer caption "Network Settings" each time the screen is filled.
            grpNetSet.Text = ("Configure Network");


            //テキスト表示
            switch (UnitNet.IpVer_SET)
            {
                // Setting Checked raises the radio's CheckedChanged handler, which sets the same
                // two group boxes. The explicit Enabled lines still apply when the radio was
                // already checked and no event fires.
                case "V4":
                    radioIpV4.Checked = true;
                    groupBoxV4.Enabled = true;
                    groupBoxV6.Enabled = false;
                    break;
                case "V6":
                    radioIpV6.Checked = true;
                    groupBoxV4.Enabled = false;
                    groupBoxV6.Enabled = true;
                    break;
                case "V4V6":
                    radioIpV4V6.Checked = true;
                    groupBoxV4.Enabled = true;
                    groupBoxV6.Enabled = true;
                    break;
                // Any other value, such as "GPIB", leaves the radios and group boxes in the state
                // the control already had.
                default:
                    break;
            }

            // The editable static values and the read-only current values come from separate
            // UnitNet fields.
            this.txtSubnetMask.Text = UnitNet.SubNetMask; //サブネットマスクの作成
            this.txtDefaultGateway.Text = UnitNet.DefaultGateway;
            label_IPV4_Sub.Text = UnitNet.SubNetMask_Current; //サブネットマスクの作成
            label_IPV4_Def.Text = UnitNet.DefaultGateway_Current;

            bool enFlg = true;
            // With DHCP on, the static IPv4 fields are disabled. With DHCP off, they are enabled
            // and manual DNS is forced: radioDnsOff is checked and radioDnsOn disabled, so
            // automatic DNS is offered only with DHCP on. Checking a DHCP radio also runs
            // radioDhcpOn_CheckedChanged_1, which applies the same rules.
            if (UnitNet.DhcpUseFlag == (int)enDhcp.Dhcp_Enable)
            {
                enFlg = false;
                this.radioDhcpOn.Checked = true;
            }
            else
            {
                enFlg = true;
                this.radioDhcpOff.Checked = true;

                this.radioDnsOff.Checked = true;
                this.radioDnsOn.Enabled = false;
            }

            this.txtSubnetMask.Enabled = enFlg;
            this.txtDefaultGateway.Enabled = enFlg;

            this.txtModuleIpV4_1.Enabled = enFlg;
            this.txtModuleIpV4_2.Enabled = enFlg;
            this.txtModuleIpV4_3.Enabled = enFlg;
            this.txtModuleIpV4_4.Enabled = enFlg;

            // Runs after the DHCP block, so the stored DnsUseFlag decides which DNS radio ends up
            // checked. This holds even when the DHCP-off branch has just checked radioDnsOff and
            // disabled radioDnsOn.
            if (UnitNet.DnsUseFlag == (int)enDnsUse.Effective)
            {
                this.radioDnsOn.Checked = true;

                // Both branches load the same stored DNS addresses and names. They differ only in
                // whether the address boxes are enabled.
                this.textDnsSeverAddress1st.Text = UnitNet.DnsAddress1;
                this.textDnsSeverAddress2nd.Text = UnitNet.DnsAddress2;

                this.textDnsSeverAddress1st.Enabled = false;
                this.textDnsSeverAddress2nd.Enabled = false;

                this.txtDnsHostName.Text = UnitNet.DnsHostName;
                this.txtDnsDomainName.Text = UnitNet.DnsDomainName;
            }
            else
            {
                this.radioDnsOff.Checked = true;

                this.textDnsSeverAddress1st.Text = UnitNet.DnsAddress1;
                this.textDnsSeverAddress2nd.Text = UnitNet.DnsAddress2;

                this.textDnsSeverAddress1st.Enabled = true;
                this.textDnsSeverAddress2nd.Enabled = true;

                this.txtDnsHostName.Text = UnitNet.DnsHostName;
                this.txtDnsDomainName.Text = UnitNet.DnsDomainName;
            }

            // For "64" the spinner shows 64; for null, "" or other non-numeric text it shows 0. A
            // number above 128 passes TryParse, but the Value setter then throws
            // ArgumentOutOfRangeException.
            if (int.TryParse(UnitNet.PrefixLengthV6, out var ret))
            {
                numPrefixV6.Value = ret;
            }
            else
            {
                numPrefixV6.Value = 0;
            }
            this.txtRouterV6.Text = UnitNet.DefaultRouterV6;
            label_IPV6_PL.Text = UnitNet.PrefixLengthV6_Current;
            label_IPV6_Def.Text = UnitNet.DefaultRouterV6_Current;

            // Maps the stored IPv6 mode to one of the four radios in groupBox11: StateLess to
            // RA_EUI64, StateFul to RA_RANDOM, PDonly to the ON radio and anything else to OFF.
            // Only OFF enables the static IPv6 fields and disables automatic DNS. SaveParameter
            // applies the reverse mapping.
            switch (UnitNet.DhcpUseFlagV6)
            {
                case (int)enDhcpV6.Dhcp6_StateLess:
                    enFlg = false;
                    radioRA_EUI64.Checked = true;
                    this.radioDnsOnV6.Enabled = true;
                    break;
                case (int)enDhcpV6.Dhcp6_StateFul:
                    enFlg = false;
                    radioRA_RANDOM.Checked = true;
                    this.radioDnsOnV6.Enabled = true;
                    break;
                case (int)enDhcpV6.Dhcp6_PDonly:
                    enFlg = false;
                    this.radioDhcpOnV6.Checked = true;
                    this.radioDnsOnV6.Enabled = true;
                    break;
                default:
                    enFlg = true;
                    this.radioDhcpOffV6.Checked = true;
                    this.radioDnsOnV6.Enabled = false;
                    break;
            }
            // Every case above overwrites enFlg, so these lines depend only on the IPv6 mode and
            // not on the IPv4 DHCP choice.
            this.numPrefixV6.Enabled = enFlg;
            this.txtRouterV6.Enabled = enFlg;
            this.txtModuleIpV6_1.Enabled = enFlg;
            this.txtModuleIpV6_2.Enabled = enFlg;
            this.txtModuleIpV6_3.Enabled = enFlg;
            this.txtModuleIpV6_4.Enabled = enFlg;

            // Runs after the mode switch, so a stored automatic-DNS flag checks radioDnsOnV6 even
            // when the OFF branch has just disabled it.
            if (UnitNet.DnsUseFlagV6 == (int)enDnsUse.Effective)
            {
                this.radioDnsOnV6.Checked = true;

                this.textDnsSeverAddress1stV6.Text = UnitNet.DnsAddress1V6;
                this.textDnsSeverAddress2ndV6.Text = UnitNet.DnsAddress2V6;

                this.textDnsSeverAddress1stV6.Enabled = false;
                this.textDnsSeverAddress2ndV6.Enabled = false;
            }
            else
            {
                this.radioDnsOffV6.Checked = true;

                this.textDnsSeverAddress1stV6.Text = UnitNet.DnsAddress1V6;
                this.textDnsSeverAddress2ndV6.Text = UnitNet.DnsAddress2V6;

                this.textDnsSeverAddress1stV6.Enabled = true;
                this.textDnsSeverAddress2ndV6.Enabled = true;
            }

            // The Text assignments above already rebuild the preview through TextChanged. This
            // call covers the case where the texts were unchanged, so no event fired, but the
            // NetAddrData Use flags may differ.
            this.DispDnsFullName();

            //一列リスト
            this.txtModuleIpV4_1.Text = this.NetAddrData[0].IpAddressV4;
            // In every block below, NetAddrData index 0 to 3 is Module 1 to 4.
            this.txtModuleIpV4_2.Text = this.NetAddrData[1].IpAddressV4;
            this.txtModuleIpV4_3.Text = this.NetAddrData[2].IpAddressV4;
            this.txtModuleIpV4_4.Text = this.NetAddrData[3].IpAddressV4;

            this.txtModuleIpV6_1.Text = this.NetAddrData[0].IpAddressV6;
            this.txtModuleIpV6_2.Text = this.NetAddrData[1].IpAddressV6;
            this.txtModuleIpV6_3.Text = this.NetAddrData[2].IpAddressV6;
            this.txtModuleIpV6_4.Text = this.NetAddrData[3].IpAddressV6;

            label_IPV4_M1.Text = this.NetAddrData[0].IpAddressV4_Current;
            label_IPV4_M2.Text = this.NetAddrData[1].IpAddressV4_Current;
            label_IPV4_M3.Text = this.NetAddrData[2].IpAddressV4_Current;
            label_IPV4_M4.Text = this.NetAddrData[3].IpAddressV4_Current;
            label_IPV6_M1.Text = this.NetAddrData[0].IpAddressV6_Current;
            label_IPV6_M2.Text = this.NetAddrData[1].IpAddressV6_Current;
            label_IPV6_M3.Text = this.NetAddrData[2].IpAddressV6_Current;
            label_IPV6_M4.Text = this.NetAddrData[3].IpAddressV6_Current;

            // A slot whose ModuleSn is "" gets its GPIB spinner and terminator list disabled.
            // CheckParameterErrorGPIB skips disabled spinners, so such slots need no address. A
            // null ModuleSn is not equal to "" and counts as present.
            if(this.NetAddrData[0].ModuleSn == "")
            {
                this.txtModuleIpGPIB_1.Enabled = false;
                this.comboTerminator1.Enabled = false;
            }
            else
            {
                this.txtModuleIpGPIB_1.Enabled = true;
                this.comboTerminator1.Enabled = true;
            }

            if (this.NetAddrData[1].ModuleSn == "")
            {
                this.txtModuleIpGPIB_2.Enabled = false;
                this.comboTerminator2.Enabled = false;
            }
            else
            {
                this.txtModuleIpGPIB_2.Enabled = true;
                this.comboTerminator2.Enabled = true;
            }

            if (this.NetAddrData[2].ModuleSn == "")
            {
                this.txtModuleIpGPIB_3.Enabled = false;
                this.comboTerminator3.Enabled = false;
            }
            else
            {
                this.txtModuleIpGPIB_3.Enabled = true;
                this.comboTerminator3.Enabled = true;
            }

            if (this.NetAddrData[3].ModuleSn == "")
            {
                this.txtModuleIpGPIB_4.Enabled = false;
                this.comboTerminator4.Enabled = false;
            }
            else
            {
                this.txtModuleIpGPIB_4.Enabled = true;
                this.comboTerminator4.Enabled = true;
            }

            // GPIB_Cnv1 turns 0 into "", so an unset address leaves the spinner text blank instead
            // of showing a number; 5 becomes "5".
            this.txtModuleIpGPIB_1.Text = GPIB_Cnv1(this.NetAddrData[0].GpibAddress);
            this.txtModuleIpGPIB_2.Text = GPIB_Cnv1(this.NetAddrData[1].GpibAddress);
            this.txtModuleIpGPIB_3.Text = GPIB_Cnv1(this.NetAddrData[2].GpibAddress);
            this.txtModuleIpGPIB_4.Text = GPIB_Cnv1(this.NetAddrData[3].GpibAddress);
            // Assigning Text on these drop-down lists selects the matching item: LF, CRLF or NONE.
            this.comboTerminator1.Text = this.NetAddrData[0].Terminator;
            this.comboTerminator2.Text = this.NetAddrData[1].Terminator;
            this.comboTerminator3.Text = this.NetAddrData[2].Terminator;
            this.comboTerminator4.Text = this.NetAddrData[3].Terminator;
            SetIpAddressLength();
            // Processes pending window messages so the filled controls repaint before the method
            // returns. Queued user input can also run at this point.
            System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// パラメータ保存
        /// </summary>
        public void SaveParameter()
        {
            // If none of the four version radios is checked, IpVer_SET keeps its previous value.
            if (radioIpV4.Checked == true)
            {
                UnitNet.IpVer_SET = "V4";
            }
            else if (radioIpV6.Checked == true)
            {
                UnitNet.IpVer_SET = "V6";
            }
            else if (radioIpV4V6.Checked == true)
            {
                UnitNet.IpVer_SET = "V4V6";
            }
            else if (radioIpGPIB.Checked == true)
            {
                UnitNet.IpVer_SET = "GPIB";
            }

            // The IPv4 DNS flag follows radioDnsOn. For IPv6 the test is on radioDnsOffV6, so any
            // state other than manual counts as automatic there.
            if (this.radioDhcpOn.Checked == true)
            {
                this.UnitNet.DhcpUseFlag = (int)enDhcp.Dhcp_Enable;
            }
            else
            {
                this.UnitNet.DhcpUseFlag = (int)enDhcp.Dhcp_Disable;
            }
            if (this.radioDnsOn.Checked == true)
            {
                this.UnitNet.DnsUseFlag = (int)enDnsUse.Effective;
            }
            else
            {
                this.UnitNet.DnsUseFlag = (int)enDnsUse.Invalid;
            }

            // Reverse of the DispScreen mapping. The order of the tests does not change the
            // result, because the four radios share one group.
            if (this.radioRA_EUI64.Checked == true)
            {
                this.UnitNet.DhcpUseFlagV6 = (int)enDhcpV6.Dhcp6_StateLess;
            }
            else if (this.radioRA_RANDOM.Checked == true)
            {
                this.UnitNet.DhcpUseFlagV6 = (int)enDhcpV6.Dhcp6_StateFul;
            }
            else if (this.radioDhcpOnV6.Checked == true)
            {
                this.UnitNet.DhcpUseFlagV6 = (int)enDhcpV6.Dhcp6_PDonly;
            }
            else
            {
                this.UnitNet.DhcpUseFlagV6 = (int)enDhcpV6.Dhcp6_Disable;
            }
            if (this.radioDnsOffV6.Checked == true)
            {
                this.UnitNet.DnsUseFlagV6 = (int)enDnsUse.Invalid;
            }
            else
            {
                this.UnitNet.DnsUseFlagV6 = (int)enDnsUse.Effective;
            }

            // Values are copied exactly as typed, with no validation. CheckParameterError is the
            // separate step that validates them.
            this.UnitNet.SubNetMask = this.txtSubnetMask.Text;
            this.UnitNet.DefaultGateway = this.txtDefaultGateway.Text;
            this.UnitNet.DnsAddress1 = this.textDnsSeverAddress1st.Text;
            this.UnitNet.DnsAddress2 = this.textDnsSeverAddress2nd.Text;
            this.UnitNet.DnsHostName = txtDnsHostName.Text;
            this.UnitNet.DnsDomainName = txtDnsDomainName.Text;

            // decimal.ToString of the spinner value, so 64 gives "64". DispScreen later parses
            // this same text.
            this.UnitNet.PrefixLengthV6 = this.numPrefixV6.Value.ToString();
            this.UnitNet.DefaultRouterV6 = this.txtRouterV6.Text;
            this.UnitNet.DnsAddress1V6 = this.textDnsSeverAddress1stV6.Text;
            this.UnitNet.DnsAddress2V6 = this.textDnsSeverAddress2ndV6.Text;

            //一列リスト
            this.NetAddrData[0].IpAddressV4 = this.txtModuleIpV4_1.Text;
            this.NetAddrData[1].IpAddressV4 = this.txtModuleIpV4_2.Text;
            this.NetAddrData[2].IpAddressV4 = this.txtModuleIpV4_3.Text;
            this.NetAddrData[3].IpAddressV4 = this.txtModuleIpV4_4.Text;

            this.NetAddrData[0].IpAddressV6 = this.txtModuleIpV6_1.Text;
            this.NetAddrData[1].IpAddressV6 = this.txtModuleIpV6_2.Text;
            this.NetAddrData[2].IpAddressV6 = this.txtModuleIpV6_3.Text;
            this.NetAddrData[3].IpAddressV6 = this.txtModuleIpV6_4.Text;

            this.NetAddrData[0].Terminator = this.comboTerminator1.Text;
            this.NetAddrData[1].Terminator = this.comboTerminator2.Text;
            this.NetAddrData[2].Terminator = this.comboTerminator3.Text;
            this.NetAddrData[3].Terminator = this.comboTerminator4.Text;

            // Spinner text goes through GPIB_Cnv2: "7" becomes 7 and "" becomes 0, the inverse of
            // GPIB_Cnv1 on the way in.
            this.NetAddrData[0].GpibAddress = GPIB_Cnv2(this.txtModuleIpGPIB_1.Text);
            this.NetAddrData[1].GpibAddress = GPIB_Cnv2(this.txtModuleIpGPIB_2.Text);
            this.NetAddrData[2].GpibAddress = GPIB_Cnv2(this.txtModuleIpGPIB_3.Text);
            this.NetAddrData[3].GpibAddress = GPIB_Cnv2(this.txtModuleIpGPIB_4.Text);

        }


        /// <summary>
        /// GPIBアドレス変換1
        /// 0無表示
        /// </summary>
        /// <param name="GPIB_ADD"></param>
        /// <returns></returns>
        public string GPIB_Cnv1(int GPIB_ADD)
        {
            string retStr = "";
            // Zero means no address and gives "". Any other value, negatives included, is
            // formatted with ToString, so 12 gives "12".
            if (GPIB_ADD != 0)
            {
                retStr = GPIB_ADD.ToString();
            }
            return retStr;
        }

        /// <summary>
        /// GPIBアドレス変換2
        /// 空白を0 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int GPIB_Cnv2(string data)
        {
            int retint = 0;
            // Only the exact empty string maps to 0. Text such as " " or "ab" makes int.Parse
            // throw FormatException, and null makes it throw ArgumentNullException.
            if (data == "")
            {
                retint = 0;
            }
            else
            {
                retint = int.Parse(data);
            }
            return retint;

        }


        public void chgDispNameSetup(bool SetupMode)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// および、IPアドレスのチェック
        /// </summary>
        /// <remarks></remarks>

        public bool CheckParameterError(out string ErrMsg)
        {
            // Each stage resets ErrMsg to "" before testing, so reusing one out variable carries
            // no stale text. A later stage runs only while ErrMsg is still empty.
            ErrMsg = "";

            CheckParameterErrorHOST(out ErrMsg);
            if (ErrMsg == "")
            {
                CheckParameterErrorDomain(out ErrMsg);
            }
            if (ErrMsg == "")
            {
                // IPv4 fields are checked only with V4 or V4V6 selected, and the IPv6 stage below
                // needs V6 or V4V6. With the hidden GPIB radio checked, both stages are skipped.
                if (radioIpV4.Checked == true || radioIpV4V6.Checked == true)
                {
                    CheckParameterErrorV4(out ErrMsg);
                }
            }
            if (ErrMsg == "")
            {
                if (radioIpV6.Checked == true || radioIpV4V6.Checked == true)
                {
                    CheckParameterErrorV6(out ErrMsg);
                }
            }
            // GPIB addresses are checked whatever IP version is selected.
            if (ErrMsg == "")
            {
                CheckParameterErrorGPIB(out ErrMsg);
            }
            // The result is judged by the message alone, not by the Boolean values the stages
            // return.
            if (ErrMsg == "")
            {
                return (true);
            }
            return (false);
        }
        public void CheckParameterErrorHOST(out string ErrMsg)
        {
            string data;
            ErrMsg = "";
            // Trim is used only for this test; SaveParameter stores the text with any spaces it
            // has.
            data = txtDnsHostName.Text.Trim();
            // Passes only when the trimmed name is non-empty and Common.Instatnce.isOneByteChar
            // returns true. An empty name also ends with "Host Name:".
            if (data != "")
            {
                if (Common.Instatnce.isOneByteChar(data))
                {
                    return;
                }
            }
            ErrMsg = "Host Name:";
        }

        public void CheckParameterErrorDomain(out string ErrMsg)
        {
            string data;
            ErrMsg = "";
            // Same rule as the host name: a non-empty trimmed value accepted by isOneByteChar,
            // otherwise "Domain Name:".
            data =txtDnsDomainName.Text.Trim();
            if (data != "")
            {
                if (Common.Instatnce.isOneByteChar(data))
                {
                    return;
                }
            }
            ErrMsg = "Domain Name:";
        }

        /// <summary>
        /// 文字列が全て英字かどうか検査する
        /// </summary>
        /// <param name="s">検査する文字列</param>
        /// <returns>全て英字なら、true。それ以外はfalse。</returns>
        public bool IsAlphabetString(string s)
        {
            // null or "" gives false. char.IsLetter accepts any Unicode letter, so accented or
            // kana letters pass too, while a space or a digit fails.
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            foreach (char c in s)
            {
                if (char.IsLetter(c) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 文字列が全て数値か調査する
        /// </summary>
        /// <param name="s">調査する文字列</param>
        /// <returns>全て数値なら、true。それ以外は、false。</returns>
        public bool IsDigitString(string s)
        {
            // null or "" gives false. char.IsDigit accepts any Unicode decimal digit, so
            // full-width digits pass as well; "12a" fails.
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            foreach (char c in s)
            {
                if (char.IsDigit(c) == false)
                {
                    return false;
                }
            }
            return true;

        }


        /// <summary>
        ///項目の妥当性をチェックする
        /// </summary>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 
        public bool CheckParameterErrorV4(out string ErrMsg)
        {
            bool CheckParameterErrorV4 = true;
            ErrMsg = "";

            // Static IPv4 values are required only with DHCP off. With DHCP on, these fields are
            // disabled and not checked.
            if (radioDhcpOff.Checked == true)
            {
                if (txtSubnetMask.Text == "")
                {
                    ErrMsg = "V4 Subnet Mask";
                    return false;
                }
                // An empty subnet and a malformed one get the same message.
                if (!IP_Check_V4_Sub(txtSubnetMask.Text))
                {
                    ErrMsg = "V4 Subnet Mask";
                    return false;
                }
                // The gateway is optional; only a non-empty value is tested.
                if(txtDefaultGateway.Text != "")
                { 
                    if (!IP_Check_V4(txtDefaultGateway.Text))
                    {
                        ErrMsg = "V4 Default Gateway";
                        return false;
                    }
                }
                // All four module addresses are required, including slots without a module: ""
                // fails IP_Check_V4 because it has no dot.
                if (!IP_Check_V4(txtModuleIpV4_1.Text))
                {
                    ErrMsg = "V4 IP Address: Module 1";
                    return false;
                }
                if (!IP_Check_V4(txtModuleIpV4_2.Text))
                {
                    ErrMsg = "V4 IP Address: Module 2";
                    return false;
                }
                if (!IP_Check_V4(txtModuleIpV4_3.Text))
                {
                    ErrMsg = "V4 IP Address: Module 3";
                    return false;
                }
                if (!IP_Check_V4(txtModuleIpV4_4.Text))
                {
                    ErrMsg = "V4 IP Address: Module 4";
                    return false;
                }
            }
            // Runs whether or not DHCP is on. The subnet text must not equal either DNS box or any
            // address from ListUcNetVer.
            if (CheckAddKaburiSubnetV4() == false)
            {
                ErrMsg = "V4 Duplex Subnet Mask Address";
                return false;
            }

            // DNS addresses are checked only when manual DNS is chosen. For each box the duplicate
            // test comes before the format test, so a value that is both duplicate and malformed
            // reports the duplicate message.
            if (this.radioDnsOff.Checked == true)
            {
                if (textDnsSeverAddress1st.Text != "")
                {
                    if(CheckAddKaburiDnsPrimaryV4() == false)
                    {
                        ErrMsg = "V4 Duplex DNS Server Address";
                        return false;
                    }
                    if (IP_Check_V4(textDnsSeverAddress1st.Text) == false)
                    {
                        ErrMsg = "V4 DNS Server Primary Address";
                        return false;
                    }
                }
                if(textDnsSeverAddress2nd.Text != "")
                {
                    if(CheckAddKaburiDnsSecondaryV4() == false)
                    {
                        ErrMsg = "V4 Duplex DNS Server Address";
                        return false;
                    }
                    if (IP_Check_V4(textDnsSeverAddress2nd.Text)  == false)
                    {
                        ErrMsg = "V4 DNS Server Secondary Address";
                        return false;
                    }
                }
                // Sits inside the manual-DNS branch, so duplicate module addresses are detected
                // only while radioDnsOff is checked.
                if (CheckAddKaburiV4() == false)
                {
                    ErrMsg = "V4 Duplex IP Address";
                    return false;
                }
            }
               
            return CheckParameterErrorV4;
        }
        /// <summary>
        ///項目の妥当性をチェックする
        /// </summary>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 
        public bool CheckParameterErrorV6(out string ErrMsg)
        {
            bool CheckParameterErrorV6 = true;
            ErrMsg = "";

            // Static IPv6 values are required only with radioDhcpOffV6 checked.
            if (radioDhcpOffV6.Checked == true)
            {
                // Tests the spinner's Text. A blank field fails even though Value still holds a
                // number.
                if (numPrefixV6.Text == "")
                {
                    ErrMsg = "V6 Prefix Length";
                    return false;
                }
                if (txtRouterV6.Text != "")
                {
                    if (!IP_Check_V6(txtRouterV6.Text))
                    {
                        ErrMsg = "V6 Default Router:";
                        return false;
                    }
                }
                // Every slot needs an address in IPv6 form; "" fails because it has no colon.
                if (!IP_Check_V6(txtModuleIpV6_1.Text))
                {
                    ErrMsg = "V6 IP Address: Module 1";
                    return false;
                }
                if (!IP_Check_V6(txtModuleIpV6_2.Text))
                {
                    ErrMsg = "V6 IP Address: Module 2";
                    return false;
                }
                if (!IP_Check_V6(txtModuleIpV6_3.Text))
                {
                    ErrMsg = "V6 IP Address: Module 3";
                    return false;
                }
                if (!IP_Check_V6(txtModuleIpV6_4.Text))
                {
                    ErrMsg = "V6 IP Address: Module 4";
                    return false;
                }
                // Inside the DHCP-off branch, unlike the IPv4 subnet duplicate check, which runs
                // in every mode.
                if (CheckAddKaburiSubnetV6() == false)
                {
                    ErrMsg = "V6 Duplex Subnet Mask Address";
                    return false;
                }
            }
            if(radioDnsOffV6.Checked == true)
            {
                if (textDnsSeverAddress1stV6.Text != "")
                {
                    if (CheckAddKaburiDnsPrimaryV6() == false)
                    {
                        ErrMsg = "V6 Duplex DNS Server Address";
                        return false;
                    }
                    if (IP_Check_V6(textDnsSeverAddress1stV6.Text) == false)
                    {
                        ErrMsg = "V6 DNS Server Primary Address";
                        return false;
                    }
                }
                if (textDnsSeverAddress2ndV6.Text != "")
                {
                    if (CheckAddKaburiDnsSecondaryV6() == false)
                    {
                        ErrMsg = "V6 Duplex DNS Server Address";
                        return false;
                    }
                    if (IP_Check_V6(textDnsSeverAddress2ndV6.Text) == false)
                    {
                        ErrMsg = "V6 DNS Server Secondary Address";
                        return false;
                    }
                }
                // As for IPv4, duplicate module addresses are checked only when manual DNS is
                // chosen.
                if (CheckAddKaburiV6() == false)
                {
                    ErrMsg = "V6 Duplex IP Address";
                    return false;
                }
                // Both DNS boxes go through the same format tests, with the same messages, a
                // second time.
                string data;
                data = textDnsSeverAddress1stV6.Text;
                if (data != "")
                {
                    if(IP_Check_V6(data) == false)
                    {
                        ErrMsg = "V6 DNS Server Primary Address";
                        return false;
                    }
                }
                data = textDnsSeverAddress2ndV6.Text;
                if (data != "")
                {
                    if (IP_Check_V6(data) == false)
                    {
                        ErrMsg = "V6 DNS Server Secondary Address";
                        return false;
                    }
                }
            }
            return CheckParameterErrorV6;
        }
        /// <summary>
        ///項目の妥当性をチェックする
        /// </summary>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 
        public bool CheckParameterErrorGPIB(out string ErrMsg)
        {
            bool CheckParameterErrorGpib = true;
            ErrMsg = "";
            // Only enabled spinners are checked, and DispScreen disables slots whose ModuleSn is
            // "". A NumericUpDown's Text can be blank while its Value stays within 1 to 30; the
            // blank text is what fails here.
            if (txtModuleIpGPIB_1.Enabled)
            {
                if (txtModuleIpGPIB_1.Text == "")
                {
                    // The message names the slot (1 to 4) and the unit by UnitNet.UnitSn.
                    ErrMsg = string.Format("GPIG Address (Slot1) and Unit [{0}] ", UnitNet.UnitSn);
                    return CheckParameterErrorGpib = false;
                }
            }
            if (txtModuleIpGPIB_2.Enabled)
            {
                if (txtModuleIpGPIB_2.Text == "")
                {
                    ErrMsg = string.Format("GPIG Address (Slot2) and Unit [{0}] ", UnitNet.UnitSn);
                    return CheckParameterErrorGpib = false;
                }
            }
            if (txtModuleIpGPIB_3.Enabled)
            {
                if (txtModuleIpGPIB_3.Text == "")
                {
                    ErrMsg = string.Format("GPIG Address (Slot3) and Unit [{0}] ", UnitNet.UnitSn);
                    return CheckParameterErrorGpib = false;
                }
            }
            if (txtModuleIpGPIB_4.Enabled)
            {
                if (txtModuleIpGPIB_4.Text == "")
                {
                    ErrMsg = string.Format("GPIG Address (Slot4) and Unit [{0}] ", UnitNet.UnitSn);
                    return CheckParameterErrorGpib = false;
                }
            }
            return true;
        }

        private bool CheckAddKaburiSubnetV4()
        {
            string CheckData;
            string ListData;
            CheckData = txtSubnetMask.Text;
            ListData = "";

            if (CheckData == "")
            {
                return true;
            }
            if (CheckData == textDnsSeverAddress1st.Text)
            {
                return false;
            }
            if (CheckData == textDnsSeverAddress2nd.Text)
            {
                return false;
            }
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ListData = ucNA.GetIpAddr();
                if (CheckData == ListData)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Follows the IPv4 pattern, but the value compared is numPrefixV6.Text, the prefix digits
        /// such as "64". It is compared with the IPv6 DNS boxes and the list addresses.
        /// </summary>
        private bool CheckAddKaburiSubnetV6()
        {
            string CheckData;
            string ListData;
            CheckData = numPrefixV6.Text;
            ListData = "";

            if (CheckData == "")
            {
                return true;
            }
            if (CheckData == textDnsSeverAddress1stV6.Text)
            {
                return false;
            }
            if (CheckData == textDnsSeverAddress2ndV6.Text)
            {
                return false;
            }
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ListData = ucNA.GetIpAddr();
                if (CheckData == ListData)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// The primary DNS must differ from the secondary box and from every list address. An empty
        /// primary passes.
        /// </summary>
        private bool CheckAddKaburiDnsPrimaryV4()
        {
            string CheckData;
            string ListData;
            CheckData = textDnsSeverAddress1st.Text;
            ListData = "";

            if (CheckData == "")
            {
                return true;
            }
            if (CheckData == textDnsSeverAddress2nd.Text)
            {
                return false;
            }
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ListData = ucNA.GetIpAddr();
                if (CheckData == ListData)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// IPv6 form of the primary DNS test: empty passes, otherwise it must differ from the
        /// secondary IPv6 box and from every list address.
        /// </summary>
        private bool CheckAddKaburiDnsPrimaryV6()
        {
            string CheckData;
            string ListData;
            CheckData = textDnsSeverAddress1stV6.Text;
            ListData = "";

            if (CheckData == "")
            {
                return true;
            }
            if (CheckData == textDnsSeverAddress2ndV6.Text)
            {
                return false;
            }
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ListData = ucNA.GetIpAddr();
                if (CheckData == ListData)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Compares only with the list addresses. A clash with the primary box is caught by
        /// CheckAddKaburiDnsPrimaryV4 whenever the primary is non-empty.
        /// </summary>
        private bool CheckAddKaburiDnsSecondaryV4()
        {
            string CheckData;
            string ListData;
            CheckData = textDnsSeverAddress2nd.Text;
            ListData = "";

            if (CheckData == "")
            {
                return true;
            }
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ListData = ucNA.GetIpAddr();
                if (CheckData == ListData)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// IPv6 counterpart: compares the secondary box only with the list addresses, and empty
        /// passes.
        /// </summary>
        private bool CheckAddKaburiDnsSecondaryV6()
        {
            string CheckData;
            string ListData;
            CheckData = textDnsSeverAddress2ndV6.Text;
            ListData = "";

            if (CheckData == "")
            {
                return true;
            }
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ListData = ucNA.GetIpAddr();
                if (CheckData == ListData)
                {
                    return false;
                }
            }

            return true;
        }
        private bool CheckAddKaburiV4()
        {
            bool CheckAddKaburiV4 = true;
            string[] GetIpAddrData = new string[4];
            GetIpAddrData[0] = txtModuleIpV4_1.Text;
            GetIpAddrData[1] = txtModuleIpV4_2.Text;
            GetIpAddrData[2] = txtModuleIpV4_3.Text;
            GetIpAddrData[3] = txtModuleIpV4_4.Text;

            int cnt1 = 0;
            int cnt2 = 0;

            for (cnt1 = 0; cnt1 < 4 - 1; cnt1++)
            {
                if (GetIpAddrData[cnt1] != "")
                {
                    for (cnt2 = cnt1 + 1; cnt2 < 4; cnt2++)
                    {
                        if (GetIpAddrData[cnt2] != "")
                        {
                            if (GetIpAddrData[cnt1] == GetIpAddrData[cnt2])
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return CheckAddKaburiV4;
        }
        /// <summary>
        /// Same six-pair test for the IPv6 boxes. Two spellings of one address, such as "::1" and
        /// "0:0:0:0:0:0:0:1", are different strings and so pass.
        /// </summary>
        private bool CheckAddKaburiV6()
        {
            bool CheckAddKaburiV6 = true;
            string[] GetIpAddrData = new string[4];

            GetIpAddrData[0] = txtModuleIpV6_1.Text;
            GetIpAddrData[1] = txtModuleIpV6_2.Text;
            GetIpAddrData[2] = txtModuleIpV6_3.Text;
            GetIpAddrData[3] = txtModuleIpV6_4.Text;

            int cnt1 = 0;
            int cnt2 = 0;

            for (cnt1 = 0; cnt1 < 4 - 1; cnt1++)
            {
                if (GetIpAddrData[cnt1] != "")
                {
                    for (cnt2 = cnt1+1; cnt2 < 4;cnt2++)
                    {
                        if (GetIpAddrData[cnt2] != "")
                        {
                            if (GetIpAddrData[cnt1] == GetIpAddrData[cnt2])
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return CheckAddKaburiV6;
        }

        /// <summary>
        /// IPアドレスの体系をチェック
        /// </summary>
        /// <param name="IP_Address"></param>
        /// <returns></returns>
        private bool IP_Check_V4(string IP_Address)
        {
            if (IP_Address.Contains("."))
            {
                string[] checkOctets = IP_Address.Split('.');
                if (checkOctets.Length == 4)
                {
                    // check ip range. point 1 to 223, others is 0 to 255
                    if (!Range_Check(checkOctets[0], 1, 223))
                    {
                        return false;
                    }
                    for (int cnt = 1; cnt < 4; cnt++)
                    {
                        if (!Range_Check(checkOctets[cnt], 0, 255))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            System.Net.IPAddress addr;
            // IPAddress.TryParse on its own also accepts short forms such as "10" or "10.1", which
            // the shape checks above have already refused.
            bool successfulParse = System.Net.IPAddress.TryParse(IP_Address, out addr);
            //Return if the string could not be parsed.
            if (!successfulParse)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Ipアドレスをチェックサブネットマスクのみ
        /// </summary>
        /// <param name="IP_Address"></param>
        /// <returns></returns>
        private bool IP_Check_V4_Sub(string IP_Address)
        {
            if (IP_Address.Contains("."))
            {
                string[] checkOctets = IP_Address.Split('.');
                if (checkOctets.Length != 4)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            System.Net.IPAddress addr;
            bool successfulParse = System.Net.IPAddress.TryParse(IP_Address, out addr);
            //Return if the string could not be parsed.
            if (!successfulParse)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Ipアドレスの体系をチェック
        /// </summary>
        /// <param name="IP_Address"></param>
        /// <returns></returns>
        private bool IP_Check_V6(string IP_Address)
        {
            // Requires a colon and no "/", so a suffix such as "/64" is refused. IPAddress.Parse
            // must then succeed and give an InterNetworkV6 address. Every exception, including the
            // NullReferenceException from a null string, ends in false, and the messages go only
            // to the console.
            string s = IP_Address;
            try
            {

                if (s.Contains(":"))
                {
                    int ind = s.IndexOf("/");
                    if (ind >= 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // IPアドレスを表す文字列をIPAddressオブジェクトに変換する
                System.Net.IPAddress addr = System.Net.IPAddress.Parse(s);
                if (addr.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
                {
                    return false;
                }
                return true;
            }
            catch (ArgumentNullException ex)
            {
                // ipStringがnullの場合
                Console.WriteLine(ex.Message);
                return false;
            }
            catch (FormatException ex)
            {
                // ipStringの形式が正しくない場合
                Console.WriteLine(ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 数値が範囲内かチェック
        /// </summary>
        /// <param name="ChkData"></param>
        /// <param name="Min"></param>
        /// <param name="Max"></param>
        /// <returns></returns>
        private bool Range_Check(string ChkData, int Min, int Max)
        {
            int iCheckData;

            // A failed int.TryParse (for "", "x" or a value beyond int) and an out-of-range number
            // both give false. Bounds are inclusive: Range_Check("223", 1, 223) is true and "224"
            // is false.
            if ((int.TryParse(ChkData, out iCheckData)) && (iCheckData >= Min && iCheckData <= Max))
            {

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Fires when radioDhcpOn becomes checked and also when the OFF radio takes the check away,
        /// so it is the one place that applies the IPv4 DHCP rules. With DHCP off, manual DNS is
        /// checked before radioDnsOn is disabled, so no disabled radio is left checked.
        /// </summary>
        private void radioDhcpOn_CheckedChanged_1(object sender, EventArgs e)
        {
            bool ena_flg = true;


            if (radioDhcpOn.Checked == true)
            {
                ena_flg = false;
                this.radioDnsOn.Enabled = true;
            }
            else
            {
                ena_flg = true;

                this.radioDnsOff.Checked = true;
                this.radioDnsOn.Enabled = false;
            }
            this.txtSubnetMask.Enabled = ena_flg;
            this.txtDefaultGateway.Enabled = ena_flg;

            this.txtModuleIpV4_1.Enabled = ena_flg;
            this.txtModuleIpV4_2.Enabled = ena_flg;
            this.txtModuleIpV4_3.Enabled = ena_flg;
            this.txtModuleIpV4_4.Enabled = ena_flg;
            // Each ucNetAddr in ListUcNetVer gets the same enabled state; an empty list changes
            // nothing.
            foreach (ucNetAddr ucNA in ListUcNetVer)
            {
                ucNA.SetIpEnable(ena_flg);
            }
        }

        /// <summary>
        /// Does nothing on uncheck. The switch also fires radioDnsOff_CheckedChanged, which enables
        /// the boxes.
        /// </summary>
        private void radioDnsOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDnsOn.Checked == true)
            {
                this.textDnsSeverAddress1st.Enabled = false;
                this.textDnsSeverAddress2nd.Enabled = false;
            }
        }

        private void radioDnsOff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDnsOff.Checked == true)
            {
                this.textDnsSeverAddress1st.Enabled = true;
                this.textDnsSeverAddress2nd.Enabled = true;
            }
        }

        private void txtDnsHostName_TextChanged(object sender, EventArgs e)
        {
            DispDnsFullName();
        }

        private void txtDnsDomainName_TextChanged(object sender, EventArgs e)
        {
            DispDnsFullName();
        }
        /// <summary>
        /// Adds one line for each module whose NetAddrData[n].Use is true. With host "dev" and
        /// domain "lab.local", slot index 1 gives "Module2 Host Name:dev-2.lab.local". If no module
        /// is used, the box stays empty.
        /// </summary>
        private void DispDnsFullName()
        {
            lblFullName.Text = "";
            for (int cnt = 0; cnt < 4; cnt++)
            {
                if (NetAddrData[cnt].Use)
                {
                    lblFullName.Text += string.Format("Module{0} Host Name:", cnt + 1) + txtDnsHostName.Text + string.Format("-{0}.", cnt + 1) + txtDnsDomainName.Text + "\r\n";
                }
            }
        }


        /// <summary>
        /// Acts only when its radio becomes checked. The handler of the newly checked sibling sets
        /// that sibling's combination.
        /// </summary>
        private void radioIpv4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioIpV4.Checked)
            {
                this.groupBoxV4.Enabled = true;
                this.groupBoxV6.Enabled = false;
            }
        }

        private void SetIpAddressLength()
        {
        }

        private void radioIpv6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioIpV6.Checked)
            {
                this.groupBoxV4.Enabled = false;
                this.groupBoxV6.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on any change of radioIpV4V6, whether it was checked or unchecked, and enables both
        /// boxes either way.
        /// </summary>
        private void radioIpV4V6_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxV4.Enabled = true;
            this.groupBoxV6.Enabled = true;
        }

        /// <summary>
        /// Runs on any change of the hidden GPIB radio, checked or unchecked, and disables both
        /// boxes either way.
        /// </summary>
        private void radioIpGPIB_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxV4.Enabled = false;
            this.groupBoxV6.Enabled = false;
        }

        /// <summary>
        /// Any IPv6 mode other than OFF disables the static IPv6 fields through radio_Set(false)
        /// and allows automatic DNS.
        /// </summary>
        private void radioDhcpOnV6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDhcpOnV6.Checked == true)
            {
                this.radioDnsOnV6.Enabled = true;
                radio_Set(false);
            }
        }

        /// <summary>
        /// OFF forces manual DNS before disabling the automatic radio, the same rule as IPv4 DHCP
        /// off. The DNS boxes are enabled here directly because radioDnsOffV6_CheckedChanged does
        /// not fire when that radio was already checked.
        /// </summary>
        private void radioDhcpOffV6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDhcpOffV6.Checked == true)
            {
                this.textDnsSeverAddress1stV6.Enabled = true;
                this.textDnsSeverAddress2ndV6.Enabled = true;
                this.radioDnsOnV6.Enabled = false;
                this.radioDnsOffV6.Checked = true;

                radio_Set(true);
            }
        }

        private void radioRA_EUI64_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRA_EUI64.Checked == true)
            {
                this.radioDnsOnV6.Enabled = true;
                radio_Set(false);
            }
        }

        private void radioRA_RANDOM_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRA_RANDOM.Checked == true)
            {
                this.radioDnsOnV6.Enabled = true;
                radio_Set(false);
            }
        }
        /// <summary>
        /// Sets the Enabled state of the six static IPv6 inputs together. Of the shown callers,
        /// only the OFF mode passes true.
        /// </summary>
        private void radio_Set(bool CheckToEnable)
        {
            this.numPrefixV6.Enabled = CheckToEnable;
            this.txtRouterV6.Enabled = CheckToEnable;
            this.txtModuleIpV6_1.Enabled = CheckToEnable;
            this.txtModuleIpV6_2.Enabled = CheckToEnable;
            this.txtModuleIpV6_3.Enabled = CheckToEnable;
            this.txtModuleIpV6_4.Enabled = CheckToEnable;

        }



        private void radioDnsOnV6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDnsOnV6.Checked == true)
            {
                this.textDnsSeverAddress1stV6.Enabled = false;
                this.textDnsSeverAddress2ndV6.Enabled = false;
            }
        }

        private void radioDnsOffV6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDnsOffV6.Checked == true)
            {
                this.textDnsSeverAddress1stV6.Enabled = true;
                this.textDnsSeverAddress2ndV6.Enabled = true;
            }
        }

        /// <summary>
        /// Asks for confirmation only when Data_Chang_Flag is 1 or the node's Net_OUT differs from
        /// Form1.NetOut_Send_No. On Yes it reloads from Form1.UnitParam, calls SaveAllParameter on
        /// the open form named "formNetworkSetup", and resets Net_OUT and the flag, in that order.
        /// It then recolours the tree node.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (this.Data_Chang_Flag == 1 || formNetworkSetup.TempParam[formNetworkSetup.NodeNo].Net_OUT != Form1.NetOut_Send_No)
            {
                //もとに戻しますか
                DialogResult ret = System.Windows.Forms.MessageBox.Show("Are you sure you want to reset the data set?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    //もとに戻します。
                    DispAllParameter();
                    ((formNetworkSetup)System.Windows.Forms.Application.OpenForms["formNetworkSetup"]).SaveAllParameter();
                    // With Net_OUT and the flag reset, the next Reload click shows no prompt until
                    // another edit is made.
                    formNetworkSetup.TempParam[formNetworkSetup.NodeNo].Net_OUT = Form1.NetOut_Send_No;
                    this.Data_Chang_Flag = 0;
                    Tree_Color();
                }
            }
        }
        /// <summary>
        /// Searches root nodes only and stops at the first whose Text equals
        /// formNetworkSetup.SelectNodeName, setting it black. Child nodes and later matches are
        /// left alone, and with no match nothing changes.
        /// </summary>
        public void Tree_Color()
        {
            for (int i = 0; i < _allTree.Nodes.Count; i++)
            {
                if (_allTree.Nodes[i].Text == formNetworkSetup.SelectNodeName)
                {
                    _allTree.Nodes[i].ForeColor = System.Drawing.Color.Black;
                    break;
                }
            }

        }
        /// <summary>
        /// Returns without change when NodeNo is negative or not below TempHeader.UnitCnt; for
        /// example, NodeNo 3 with UnitCnt 3 returns at once.
        /// </summary>
        public void DispAllParameter()
        {
            if (formNetworkSetup.NodeNo < 0)
            {
                return;
            }
            if (formNetworkSetup.NodeNo >= formNetworkSetup.TempHeader.UnitCnt)
            {
                return;
            }
            //構造体にコピー
            UnitNet.DhcpUseFlag = Form1.UnitParam[formNetworkSetup.NodeNo].DhcpUseFlag;
            // IpVer_SET, UnitSn and the *_Current fields are not copied here, so DispScreen shows
            // whatever they already hold.
            UnitNet.SubNetMask = Form1.UnitParam[formNetworkSetup.NodeNo].SubNetMask;
            UnitNet.DefaultGateway = Form1.UnitParam[formNetworkSetup.NodeNo].DefaultGateway;
            UnitNet.DnsUseFlag = Form1.UnitParam[formNetworkSetup.NodeNo].DnsUseFlag;
            UnitNet.DnsAddress1 = Form1.UnitParam[formNetworkSetup.NodeNo].DnsAddress1;
            UnitNet.DnsAddress2 = Form1.UnitParam[formNetworkSetup.NodeNo].DnsAddress2;
            UnitNet.DnsHostName = Form1.UnitParam[formNetworkSetup.NodeNo].DnsHostName;
            UnitNet.DnsDomainName = Form1.UnitParam[formNetworkSetup.NodeNo].DnsDomainName;

            UnitNet.DhcpUseFlagV6 = Form1.UnitParam[formNetworkSetup.NodeNo].DhcpUseFlagV6;
            UnitNet.PrefixLengthV6 = Form1.UnitParam[formNetworkSetup.NodeNo].PrefixLengthV6;
            UnitNet.DefaultRouterV6 = Form1.UnitParam[formNetworkSetup.NodeNo].DefaultRouterV6;
            UnitNet.DnsUseFlagV6 = Form1.UnitParam[formNetworkSetup.NodeNo].DnsUseFlagV6;
            UnitNet.DnsAddress1V6 = Form1.UnitParam[formNetworkSetup.NodeNo].DnsAddress1V6;
            UnitNet.DnsAddress2V6 = Form1.UnitParam[formNetworkSetup.NodeNo].DnsAddress2V6;
            UnitNet.FtpAccount = Form1.UnitParam[formNetworkSetup.NodeNo].FtpAccount;
            UnitNet.FtpPassword = Form1.UnitParam[formNetworkSetup.NodeNo].FtpPassword;

            // Fills the four slots by index. Use is true when the module has a name, and only used
            // slots appear in the host-name preview.
            for (int cnt = 0; cnt < 4; cnt++)
            {
                this.NetAddrData[cnt].ModNo = cnt;
                this.NetAddrData[cnt].IpAddressV4 = Form1.UnitParam[formNetworkSetup.NodeNo].ModuleParam[cnt].IpAddress;
                this.NetAddrData[cnt].IpAddressV6 = Form1.UnitParam[formNetworkSetup.NodeNo].ModuleParam[cnt].IpAddressV6;
                this.NetAddrData[cnt].GpibAddress = Form1.UnitParam[formNetworkSetup.NodeNo].ModuleParam[cnt].GpibAddress;
                if (Form1.UnitParam[formNetworkSetup.NodeNo].ModuleParam[cnt].ModuleName == "")
                {
                    NetAddrData[cnt].Use = false;
                }
                else
                {
                    NetAddrData[cnt].Use = true;
                }

            }
            //初期表示を行う
            this.DispScreen();
        }

        /// <summary>
        /// When the text is blank and Value reads 2, Value is set back to 1. That assignment raises
        /// ValueChanged once more, which then does nothing because Value is 1. Other values, or a
        /// non-blank text, are left alone.
        /// </summary>
        private void txtModuleIpGPIB_1_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtModuleIpGPIB_1.Text == "" && txtModuleIpGPIB_1.Value == 2)
            {
                this.txtModuleIpGPIB_1.Value = 1;
            }
        }

        private void txtModuleIpGPIB_2_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtModuleIpGPIB_2.Text == "" && txtModuleIpGPIB_2.Value == 2)
            {
                this.txtModuleIpGPIB_2.Value = 1;
            }
        }

        private void txtModuleIpGPIB_3_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtModuleIpGPIB_3.Text == "" && txtModuleIpGPIB_3.Value == 2)
            {
                this.txtModuleIpGPIB_3.Value = 1;
            }

        }

        private void txtModuleIpGPIB_4_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtModuleIpGPIB_4.Text == "" && txtModuleIpGPIB_4.Value == 2)
            {
                this.txtModuleIpGPIB_4.Value = 1;
            }
        }

        /// <summary>
        /// This handler and every Click and KeyUp handler below only set Data_Chang_Flag to 1,
        /// marking the screen as edited for Reload. None of them clears it, and any key release
        /// counts, navigation keys included.
        /// </summary>
        private void radioIpV4_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioIpV6_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioIpV4V6_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDhcpOn_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDhcpOff_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV4_1_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV4_2_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV4_3_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV4_4_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtSubnetMask_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtDefaultGateway_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDnsOn_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDnsOff_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void textDnsSeverAddress1st_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void textDnsSeverAddress2nd_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDhcpOnV6_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDhcpOffV6_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioRA_EUI64_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioRA_RANDOM_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV6_1_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV6_2_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV6_3_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpV6_4_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }


        private void txtPrefixV6_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtRouterV6_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDnsOnV6_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void radioDnsOffV6_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void textDnsSeverAddress1stV6_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void textDnsSeverAddress2ndV6_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtDnsHostName_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtDnsDomainName_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }


        /// <summary>
        /// A click on a GPIB spinner counts as an edit even when the value stays the same.
        /// </summary>
        private void txtModuleIpGPIB_1_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpGPIB_2_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpGPIB_3_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void txtModuleIpGPIB_4_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        /// <summary>
        /// Opening a terminator list by clicking counts as an edit, whether or not a different item
        /// is chosen.
        /// </summary>
        private void comboTerminator1_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void comboTerminator2_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void comboTerminator3_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        private void comboTerminator4_Click(object sender, EventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        /// <summary>
        /// MouseUp covers clicks on the spinner arrows, which raise no KeyUp.
        /// </summary>
        private void numPrefixV6_MouseUp(object sender, MouseEventArgs e)
        {
            Data_Chang_Flag = 1;

        }

        private void numPrefixV6_KeyUp(object sender, KeyEventArgs e)
        {
            Data_Chang_Flag = 1;
        }

        /// <summary>
        /// On leaving with blank text or a lone "-", restores UnitNet.PrefixLengthV6 and returns
        /// focus to the spinner. int.Parse throws if that stored text is not a number, as with null
        /// or "".
        /// </summary>
        private void numPrefixV6_Leave(object sender, EventArgs e)
        {
            if (numPrefixV6.Text == "" || numPrefixV6.Text == "-")
            {
                numPrefixV6.Value = int.Parse( UnitNet.PrefixLengthV6);
                numPrefixV6.Text = UnitNet.PrefixLengthV6;
                numPrefixV6.Focus();
            }
        }

        /// <summary>
        /// Returning the current AutoScrollPosition keeps the scroll offset when a child control
        /// gets focus, so the tall control does not jump to the focused field.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // innerPanelのAutoScrollPositionをそのまま返す（MSDN参照）
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// Set to 1 by the edit handlers and back to 0 only by a confirmed Reload in
        /// button1_Click_1, which reads it. It is public, so other classes can also read or reset
        /// it.
        /// </summary>
        public int Data_Chang_Flag;
    }
}
