namespace QuaveVex
{
    partial class RefAdjust
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpRefAdj = new System.Windows.Forms.GroupBox();
            this.lblDefRef = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSetup = new System.Windows.Forms.Button();
            this.numUpDownRefClock = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.grpBoxDateTime = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numUpDownM = new System.Windows.Forms.NumericUpDown();
            this.numUpDownH = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.dtPickNowDate = new System.Windows.Forms.DateTimePicker();
            this.btnDateTimeSet = new System.Windows.Forms.Button();
            this.grpBeep = new System.Windows.Forms.GroupBox();
            this.chkBeepMod4 = new System.Windows.Forms.CheckBox();
            this.chkBeepMod3 = new System.Windows.Forms.CheckBox();
            this.chkBeepMod2 = new System.Windows.Forms.CheckBox();
            this.btnBeepON = new System.Windows.Forms.Button();
            this.chkBeepMod1 = new System.Windows.Forms.CheckBox();
            this.grpGpib = new System.Windows.Forms.GroupBox();
            this.numUpDownGpibAddr4 = new System.Windows.Forms.NumericUpDown();
            this.numUpDownGpibAddr3 = new System.Windows.Forms.NumericUpDown();
            this.numUpDownGpibAddr2 = new System.Windows.Forms.NumericUpDown();
            this.numUpDownGpibAddr1 = new System.Windows.Forms.NumericUpDown();
            this.btnGpib = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblGpibAddr = new System.Windows.Forms.Label();
            this.lblMod = new System.Windows.Forms.Label();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.btnTrm = new System.Windows.Forms.Button();
            this.cmbTerm = new System.Windows.Forms.ComboBox();
            this.cmbModuleNo = new System.Windows.Forms.ComboBox();
            this.grpTrm = new System.Windows.Forms.GroupBox();
            this.lblDelTrmM4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblDelTrmM3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblDelTrmM2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblDelTrmM1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.grpRefAdj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownRefClock)).BeginInit();
            this.grpBoxDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownH)).BeginInit();
            this.grpBeep.SuspendLayout();
            this.grpGpib.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr1)).BeginInit();
            this.grpSetting.SuspendLayout();
            this.grpTrm.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRefAdj
            // 
            this.grpRefAdj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRefAdj.Controls.Add(this.lblDefRef);
            this.grpRefAdj.Controls.Add(this.label2);
            this.grpRefAdj.Controls.Add(this.btnSetup);
            this.grpRefAdj.Controls.Add(this.numUpDownRefClock);
            this.grpRefAdj.Controls.Add(this.label1);
            this.grpRefAdj.Location = new System.Drawing.Point(3, 74);
            this.grpRefAdj.Name = "grpRefAdj";
            this.grpRefAdj.Size = new System.Drawing.Size(694, 79);
            this.grpRefAdj.TabIndex = 1;
            this.grpRefAdj.TabStop = false;
            this.grpRefAdj.Text = "Reference Signal Adjustment";
            // 
            // lblDefRef
            // 
            this.lblDefRef.AutoSize = true;
            this.lblDefRef.Location = new System.Drawing.Point(281, 20);
            this.lblDefRef.Name = "lblDefRef";
            this.lblDefRef.Size = new System.Drawing.Size(23, 12);
            this.lblDefRef.TabIndex = 2;
            this.lblDefRef.Text = "123";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Default Value:";
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(547, 39);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(100, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Apply";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // numUpDownRefClock
            // 
            this.numUpDownRefClock.Location = new System.Drawing.Point(201, 48);
            this.numUpDownRefClock.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numUpDownRefClock.Name = "numUpDownRefClock";
            this.numUpDownRefClock.Size = new System.Drawing.Size(120, 19);
            this.numUpDownRefClock.TabIndex = 3;
            this.numUpDownRefClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownRefClock.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            this.numUpDownRefClock.Leave += new System.EventHandler(this.numUpDownReflesh);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Adjustment Value:";
            // 
            // grpBoxDateTime
            // 
            this.grpBoxDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxDateTime.Controls.Add(this.textBox1);
            this.grpBoxDateTime.Controls.Add(this.label6);
            this.grpBoxDateTime.Controls.Add(this.label5);
            this.grpBoxDateTime.Controls.Add(this.label4);
            this.grpBoxDateTime.Controls.Add(this.numUpDownM);
            this.grpBoxDateTime.Controls.Add(this.numUpDownH);
            this.grpBoxDateTime.Controls.Add(this.label3);
            this.grpBoxDateTime.Controls.Add(this.dtPickNowDate);
            this.grpBoxDateTime.Controls.Add(this.btnDateTimeSet);
            this.grpBoxDateTime.Location = new System.Drawing.Point(3, 3);
            this.grpBoxDateTime.Name = "grpBoxDateTime";
            this.grpBoxDateTime.Size = new System.Drawing.Size(694, 65);
            this.grpBoxDateTime.TabIndex = 0;
            this.grpBoxDateTime.TabStop = false;
            this.grpBoxDateTime.Text = "Date Time";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(450, 27);
            this.textBox1.MaxLength = 2;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(22, 19);
            this.textBox1.TabIndex = 7;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "00";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(435, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 19);
            this.label6.TabIndex = 6;
            this.label6.Text = ":";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(375, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = ":";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(188, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 1;
            this.label4.Visible = false;
            // 
            // numUpDownM
            // 
            this.numUpDownM.Location = new System.Drawing.Point(390, 27);
            this.numUpDownM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numUpDownM.Name = "numUpDownM";
            this.numUpDownM.Size = new System.Drawing.Size(42, 19);
            this.numUpDownM.TabIndex = 5;
            this.numUpDownM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownM.Leave += new System.EventHandler(this.numUpDownReflesh);
            // 
            // numUpDownH
            // 
            this.numUpDownH.Location = new System.Drawing.Point(330, 27);
            this.numUpDownH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numUpDownH.Name = "numUpDownH";
            this.numUpDownH.Size = new System.Drawing.Size(42, 19);
            this.numUpDownH.TabIndex = 3;
            this.numUpDownH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownH.Leave += new System.EventHandler(this.numUpDownReflesh);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Date Time";
            // 
            // dtPickNowDate
            // 
            this.dtPickNowDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPickNowDate.Location = new System.Drawing.Point(190, 27);
            this.dtPickNowDate.Name = "dtPickNowDate";
            this.dtPickNowDate.Size = new System.Drawing.Size(131, 19);
            this.dtPickNowDate.TabIndex = 2;
            // 
            // btnDateTimeSet
            // 
            this.btnDateTimeSet.Location = new System.Drawing.Point(547, 26);
            this.btnDateTimeSet.Name = "btnDateTimeSet";
            this.btnDateTimeSet.Size = new System.Drawing.Size(100, 23);
            this.btnDateTimeSet.TabIndex = 8;
            this.btnDateTimeSet.Text = "Apply";
            this.btnDateTimeSet.UseVisualStyleBackColor = true;
            this.btnDateTimeSet.Click += new System.EventHandler(this.btnDateTimeSet_Click);
            // 
            // grpBeep
            // 
            this.grpBeep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBeep.Controls.Add(this.chkBeepMod4);
            this.grpBeep.Controls.Add(this.chkBeepMod3);
            this.grpBeep.Controls.Add(this.chkBeepMod2);
            this.grpBeep.Controls.Add(this.btnBeepON);
            this.grpBeep.Controls.Add(this.chkBeepMod1);
            this.grpBeep.Location = new System.Drawing.Point(3, 159);
            this.grpBeep.Name = "grpBeep";
            this.grpBeep.Size = new System.Drawing.Size(694, 61);
            this.grpBeep.TabIndex = 2;
            this.grpBeep.TabStop = false;
            this.grpBeep.Text = "Beep";
            // 
            // chkBeepMod4
            // 
            this.chkBeepMod4.AutoSize = true;
            this.chkBeepMod4.Location = new System.Drawing.Point(370, 27);
            this.chkBeepMod4.Name = "chkBeepMod4";
            this.chkBeepMod4.Size = new System.Drawing.Size(70, 16);
            this.chkBeepMod4.TabIndex = 3;
            this.chkBeepMod4.Text = "Module 4";
            this.chkBeepMod4.UseVisualStyleBackColor = true;
            // 
            // chkBeepMod3
            // 
            this.chkBeepMod3.AutoSize = true;
            this.chkBeepMod3.Location = new System.Drawing.Point(270, 27);
            this.chkBeepMod3.Name = "chkBeepMod3";
            this.chkBeepMod3.Size = new System.Drawing.Size(70, 16);
            this.chkBeepMod3.TabIndex = 2;
            this.chkBeepMod3.Text = "Module 3";
            this.chkBeepMod3.UseVisualStyleBackColor = true;
            // 
            // chkBeepMod2
            // 
            this.chkBeepMod2.AutoSize = true;
            this.chkBeepMod2.Location = new System.Drawing.Point(170, 27);
            this.chkBeepMod2.Name = "chkBeepMod2";
            this.chkBeepMod2.Size = new System.Drawing.Size(70, 16);
            this.chkBeepMod2.TabIndex = 1;
            this.chkBeepMod2.Text = "Module 2";
            this.chkBeepMod2.UseVisualStyleBackColor = true;
            // 
            // btnBeepON
            // 
            this.btnBeepON.Location = new System.Drawing.Point(547, 23);
            this.btnBeepON.Name = "btnBeepON";
            this.btnBeepON.Size = new System.Drawing.Size(100, 23);
            this.btnBeepON.TabIndex = 4;
            this.btnBeepON.Text = "Apply";
            this.btnBeepON.UseVisualStyleBackColor = true;
            this.btnBeepON.Click += new System.EventHandler(this.btnBeepON_Click);
            // 
            // chkBeepMod1
            // 
            this.chkBeepMod1.AutoSize = true;
            this.chkBeepMod1.Location = new System.Drawing.Point(70, 27);
            this.chkBeepMod1.Name = "chkBeepMod1";
            this.chkBeepMod1.Size = new System.Drawing.Size(70, 16);
            this.chkBeepMod1.TabIndex = 0;
            this.chkBeepMod1.Text = "Module 1";
            this.chkBeepMod1.UseVisualStyleBackColor = true;
            // 
            // grpGpib
            // 
            this.grpGpib.Controls.Add(this.numUpDownGpibAddr4);
            this.grpGpib.Controls.Add(this.numUpDownGpibAddr3);
            this.grpGpib.Controls.Add(this.numUpDownGpibAddr2);
            this.grpGpib.Controls.Add(this.numUpDownGpibAddr1);
            this.grpGpib.Controls.Add(this.btnGpib);
            this.grpGpib.Controls.Add(this.label18);
            this.grpGpib.Controls.Add(this.label15);
            this.grpGpib.Controls.Add(this.label12);
            this.grpGpib.Controls.Add(this.label9);
            this.grpGpib.Controls.Add(this.lblGpibAddr);
            this.grpGpib.Controls.Add(this.lblMod);
            this.grpGpib.Location = new System.Drawing.Point(3, 226);
            this.grpGpib.Name = "grpGpib";
            this.grpGpib.Size = new System.Drawing.Size(694, 105);
            this.grpGpib.TabIndex = 3;
            this.grpGpib.TabStop = false;
            this.grpGpib.Text = "GPIB Address";
            // 
            // numUpDownGpibAddr4
            // 
            this.numUpDownGpibAddr4.Location = new System.Drawing.Point(450, 64);
            this.numUpDownGpibAddr4.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUpDownGpibAddr4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr4.Name = "numUpDownGpibAddr4";
            this.numUpDownGpibAddr4.Size = new System.Drawing.Size(80, 19);
            this.numUpDownGpibAddr4.TabIndex = 9;
            this.numUpDownGpibAddr4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownGpibAddr4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr4.Leave += new System.EventHandler(this.numUpDownGpibAddr4_Leave);
            // 
            // numUpDownGpibAddr3
            // 
            this.numUpDownGpibAddr3.Location = new System.Drawing.Point(352, 64);
            this.numUpDownGpibAddr3.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUpDownGpibAddr3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr3.Name = "numUpDownGpibAddr3";
            this.numUpDownGpibAddr3.Size = new System.Drawing.Size(80, 19);
            this.numUpDownGpibAddr3.TabIndex = 8;
            this.numUpDownGpibAddr3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownGpibAddr3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr3.Leave += new System.EventHandler(this.numUpDownGpibAddr3_Leave);
            // 
            // numUpDownGpibAddr2
            // 
            this.numUpDownGpibAddr2.Location = new System.Drawing.Point(250, 64);
            this.numUpDownGpibAddr2.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUpDownGpibAddr2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr2.Name = "numUpDownGpibAddr2";
            this.numUpDownGpibAddr2.Size = new System.Drawing.Size(80, 19);
            this.numUpDownGpibAddr2.TabIndex = 7;
            this.numUpDownGpibAddr2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownGpibAddr2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr2.Leave += new System.EventHandler(this.numUpDownGpibAddr2_Leave);
            // 
            // numUpDownGpibAddr1
            // 
            this.numUpDownGpibAddr1.Location = new System.Drawing.Point(151, 64);
            this.numUpDownGpibAddr1.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUpDownGpibAddr1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr1.Name = "numUpDownGpibAddr1";
            this.numUpDownGpibAddr1.Size = new System.Drawing.Size(80, 19);
            this.numUpDownGpibAddr1.TabIndex = 6;
            this.numUpDownGpibAddr1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownGpibAddr1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownGpibAddr1.Leave += new System.EventHandler(this.numUpDownGpibAddr1_Leave);
            // 
            // btnGpib
            // 
            this.btnGpib.Location = new System.Drawing.Point(547, 60);
            this.btnGpib.Name = "btnGpib";
            this.btnGpib.Size = new System.Drawing.Size(100, 23);
            this.btnGpib.TabIndex = 10;
            this.btnGpib.Text = "Apply";
            this.btnGpib.UseVisualStyleBackColor = true;
            this.btnGpib.Click += new System.EventHandler(this.btnGpib_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(468, 36);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(51, 12);
            this.label18.TabIndex = 4;
            this.label18.Text = "Module 4";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(368, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "Module 3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(268, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "Module 2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(168, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "Module 1";
            // 
            // lblGpibAddr
            // 
            this.lblGpibAddr.AutoSize = true;
            this.lblGpibAddr.Location = new System.Drawing.Point(22, 66);
            this.lblGpibAddr.Name = "lblGpibAddr";
            this.lblGpibAddr.Size = new System.Drawing.Size(77, 12);
            this.lblGpibAddr.TabIndex = 5;
            this.lblGpibAddr.Text = "GPIB Address";
            // 
            // lblMod
            // 
            this.lblMod.AutoSize = true;
            this.lblMod.Location = new System.Drawing.Point(22, 36);
            this.lblMod.Name = "lblMod";
            this.lblMod.Size = new System.Drawing.Size(61, 12);
            this.lblMod.TabIndex = 0;
            this.lblMod.Text = "Module No.";
            // 
            // grpSetting
            // 
            this.grpSetting.Controls.Add(this.btnTrm);
            this.grpSetting.Controls.Add(this.cmbTerm);
            this.grpSetting.Controls.Add(this.cmbModuleNo);
            this.grpSetting.Location = new System.Drawing.Point(543, 19);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(113, 124);
            this.grpSetting.TabIndex = 10;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "Setting";
            // 
            // btnTrm
            // 
            this.btnTrm.Location = new System.Drawing.Point(6, 90);
            this.btnTrm.Name = "btnTrm";
            this.btnTrm.Size = new System.Drawing.Size(100, 23);
            this.btnTrm.TabIndex = 3;
            this.btnTrm.Text = "Apply";
            this.btnTrm.UseVisualStyleBackColor = true;
            this.btnTrm.Click += new System.EventHandler(this.btnTrm_Click);
            // 
            // cmbTerm
            // 
            this.cmbTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerm.FormattingEnabled = true;
            this.cmbTerm.Items.AddRange(new object[] {
            "CRLF",
            "LF",
            "NONE"});
            this.cmbTerm.Location = new System.Drawing.Point(6, 55);
            this.cmbTerm.Name = "cmbTerm";
            this.cmbTerm.Size = new System.Drawing.Size(100, 20);
            this.cmbTerm.TabIndex = 2;
            // 
            // cmbModuleNo
            // 
            this.cmbModuleNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleNo.FormattingEnabled = true;
            this.cmbModuleNo.Items.AddRange(new object[] {
            "Module 1",
            "Module 2",
            "Module 3",
            "Module 4"});
            this.cmbModuleNo.Location = new System.Drawing.Point(6, 19);
            this.cmbModuleNo.Name = "cmbModuleNo";
            this.cmbModuleNo.Size = new System.Drawing.Size(100, 20);
            this.cmbModuleNo.TabIndex = 0;
            this.cmbModuleNo.SelectedIndexChanged += new System.EventHandler(this.cmbModuleNo_SelectedIndexChanged);
            // 
            // grpTrm
            // 
            this.grpTrm.Controls.Add(this.grpSetting);
            this.grpTrm.Controls.Add(this.lblDelTrmM4);
            this.grpTrm.Controls.Add(this.label10);
            this.grpTrm.Controls.Add(this.lblDelTrmM3);
            this.grpTrm.Controls.Add(this.label14);
            this.grpTrm.Controls.Add(this.lblDelTrmM2);
            this.grpTrm.Controls.Add(this.label19);
            this.grpTrm.Controls.Add(this.lblDelTrmM1);
            this.grpTrm.Controls.Add(this.label22);
            this.grpTrm.Controls.Add(this.label23);
            this.grpTrm.Controls.Add(this.label25);
            this.grpTrm.Location = new System.Drawing.Point(3, 337);
            this.grpTrm.Name = "grpTrm";
            this.grpTrm.Size = new System.Drawing.Size(694, 149);
            this.grpTrm.TabIndex = 4;
            this.grpTrm.TabStop = false;
            this.grpTrm.Text = "Delimiter/Terminator";
            // 
            // lblDelTrmM4
            // 
            this.lblDelTrmM4.AutoSize = true;
            this.lblDelTrmM4.Location = new System.Drawing.Point(474, 75);
            this.lblDelTrmM4.Name = "lblDelTrmM4";
            this.lblDelTrmM4.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM4.TabIndex = 9;
            this.lblDelTrmM4.Text = "CR/LF";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(468, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "Module 4";
            // 
            // lblDelTrmM3
            // 
            this.lblDelTrmM3.AutoSize = true;
            this.lblDelTrmM3.Location = new System.Drawing.Point(374, 75);
            this.lblDelTrmM3.Name = "lblDelTrmM3";
            this.lblDelTrmM3.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM3.TabIndex = 8;
            this.lblDelTrmM3.Text = "CR/LF";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(368, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "Module 3";
            // 
            // lblDelTrmM2
            // 
            this.lblDelTrmM2.AutoSize = true;
            this.lblDelTrmM2.Location = new System.Drawing.Point(274, 75);
            this.lblDelTrmM2.Name = "lblDelTrmM2";
            this.lblDelTrmM2.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM2.TabIndex = 7;
            this.lblDelTrmM2.Text = "CR/LF";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(268, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "Module 2";
            // 
            // lblDelTrmM1
            // 
            this.lblDelTrmM1.AutoSize = true;
            this.lblDelTrmM1.Location = new System.Drawing.Point(174, 75);
            this.lblDelTrmM1.Name = "lblDelTrmM1";
            this.lblDelTrmM1.Size = new System.Drawing.Size(40, 12);
            this.lblDelTrmM1.TabIndex = 6;
            this.lblDelTrmM1.Text = "CR/LF";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(168, 40);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 12);
            this.label22.TabIndex = 1;
            this.label22.Text = "Module 1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(28, 75);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(112, 12);
            this.label23.TabIndex = 5;
            this.label23.Text = "Delimiter/Terminator";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(22, 40);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "Module No.";
            // 
            // RefAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTrm);
            this.Controls.Add(this.grpGpib);
            this.Controls.Add(this.grpBeep);
            this.Controls.Add(this.grpBoxDateTime);
            this.Controls.Add(this.grpRefAdj);
            this.Name = "RefAdjust";
            this.Size = new System.Drawing.Size(700, 492);
            this.Load += new System.EventHandler(this.RefAdjust_Load);
            this.grpRefAdj.ResumeLayout(false);
            this.grpRefAdj.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownRefClock)).EndInit();
            this.grpBoxDateTime.ResumeLayout(false);
            this.grpBoxDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownH)).EndInit();
            this.grpBeep.ResumeLayout(false);
            this.grpBeep.PerformLayout();
            this.grpGpib.ResumeLayout(false);
            this.grpGpib.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownGpibAddr1)).EndInit();
            this.grpSetting.ResumeLayout(false);
            this.grpTrm.ResumeLayout(false);
            this.grpTrm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpRefAdj;
        private System.Windows.Forms.NumericUpDown numUpDownRefClock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.GroupBox grpBoxDateTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtPickNowDate;
        private System.Windows.Forms.Button btnDateTimeSet;
        private System.Windows.Forms.NumericUpDown numUpDownM;
        private System.Windows.Forms.NumericUpDown numUpDownH;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDefRef;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpBeep;
        private System.Windows.Forms.CheckBox chkBeepMod4;
        private System.Windows.Forms.CheckBox chkBeepMod3;
        private System.Windows.Forms.CheckBox chkBeepMod2;
        private System.Windows.Forms.Button btnBeepON;
        private System.Windows.Forms.CheckBox chkBeepMod1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpGpib;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.ComboBox cmbTerm;
        private System.Windows.Forms.ComboBox cmbModuleNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblGpibAddr;
        private System.Windows.Forms.Label lblMod;
        private System.Windows.Forms.Button btnTrm;
        private System.Windows.Forms.GroupBox grpTrm;
        private System.Windows.Forms.Label lblDelTrmM4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblDelTrmM3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblDelTrmM2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblDelTrmM1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnGpib;
        public System.Windows.Forms.NumericUpDown numUpDownGpibAddr4;
        public System.Windows.Forms.NumericUpDown numUpDownGpibAddr3;
        public System.Windows.Forms.NumericUpDown numUpDownGpibAddr2;
        public System.Windows.Forms.NumericUpDown numUpDownGpibAddr1;
    }
}
