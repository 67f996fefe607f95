namespace QuaveVex
{
    partial class MpsSettings
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMpsInformation = new GroupBoxControl();
            this.gbInfoReport = new GroupBoxControl();
            this.lblReportTime = new LabelControl();
            this.lblInfoMac = new LabelControl();
            this.lblInfoSw = new LabelControl();
            this.lblInfoRun = new LabelControl();
            this.lblInfoHw = new LabelControl();
            this.lblInfoFpga = new LabelControl();
            this.lblInfoBank = new LabelControl();
            this.lblInfoSerial = new LabelControl();
            this.btnMpsInfoExport = new System.Windows.Forms.Button();
            this.btnMpsInfoReload = new System.Windows.Forms.Button();
            this.ucInfoModule4 = new QuaveVex.ucInfoModule();
            this.ucInfoModule3 = new QuaveVex.ucInfoModule();
            this.ucInfoModule2 = new QuaveVex.ucInfoModule();
            this.ucInfoModule1 = new QuaveVex.ucInfoModule();
            this.gbMpsSetting = new GroupBoxControl();
            this.gbSetEquipment = new GroupBoxControl();
            this.rbSetBoth = new System.Windows.Forms.RadioButton();
            this.rbSetTarget = new System.Windows.Forms.RadioButton();
            this.rbSetMps = new System.Windows.Forms.RadioButton();
            this.gbSetInput = new GroupBoxControl();
            this.rbSetManual = new System.Windows.Forms.RadioButton();
            this.rbSetInit1 = new System.Windows.Forms.RadioButton();
            this.rbSetInit2 = new System.Windows.Forms.RadioButton();
            this.lblSetMpsBank = new LabelControl();
            this.lblSetMpsSerial = new LabelControl();
            this.ucSetModule4 = new QuaveVex.ucSetModule();
            this.ucSetModule3 = new QuaveVex.ucSetModule();
            this.ucSetModule2 = new QuaveVex.ucSetModule();
            this.ucSetModule1 = new QuaveVex.ucSetModule();
            this.lblSet8116 = new LabelControl();
            this.lblSetTarget = new LabelControl();
            this.lblSetNew = new LabelControl();
            this.btnMpsSetApply = new System.Windows.Forms.Button();
            this.lblSetTargetIP = new LabelControl();
            this.lblSetMpsIp = new LabelControl();
            this.lblSetMpsMask = new LabelControl();
            this.lblSetNewMask = new LabelControl();
            this.lblSetNewIP = new LabelControl();
            this.gbMpsInformation.SuspendLayout();
            this.gbInfoReport.SuspendLayout();
            this.gbMpsSetting.SuspendLayout();
            this.gbSetEquipment.SuspendLayout();
            this.gbSetInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMpsInformation
            // 
            this.gbMpsInformation.Controls.Add(this.gbInfoReport);
            this.gbMpsInformation.Controls.Add(this.lblInfoMac);
            this.gbMpsInformation.Controls.Add(this.lblInfoSw);
            this.gbMpsInformation.Controls.Add(this.lblInfoRun);
            this.gbMpsInformation.Controls.Add(this.lblInfoHw);
            this.gbMpsInformation.Controls.Add(this.lblInfoFpga);
            this.gbMpsInformation.Controls.Add(this.lblInfoBank);
            this.gbMpsInformation.Controls.Add(this.lblInfoSerial);
            this.gbMpsInformation.Controls.Add(this.btnMpsInfoExport);
            this.gbMpsInformation.Controls.Add(this.btnMpsInfoReload);
            this.gbMpsInformation.Controls.Add(this.ucInfoModule4);
            this.gbMpsInformation.Controls.Add(this.ucInfoModule3);
            this.gbMpsInformation.Controls.Add(this.ucInfoModule2);
            this.gbMpsInformation.Controls.Add(this.ucInfoModule1);
            this.gbMpsInformation.Location = new System.Drawing.Point(3, 510);
            this.gbMpsInformation.Name = "gbMpsInformation";
            this.gbMpsInformation.Size = new System.Drawing.Size(730, 430);
            this.gbMpsInformation.TabIndex = 4;
            this.gbMpsInformation.TabStop = false;
            this.gbMpsInformation.Text = "Information";
            // 
            // gbInfoReport
            // 
            this.gbInfoReport.Controls.Add(this.lblReportTime);
            this.gbInfoReport.Location = new System.Drawing.Point(10, 25);
            this.gbInfoReport.Name = "gbInfoReport";
            this.gbInfoReport.Size = new System.Drawing.Size(710, 40);
            this.gbInfoReport.TabIndex = 53;
            this.gbInfoReport.TabStop = false;
            this.gbInfoReport.Text = "Time of Report";
            // 
            // lblReportTime
            // 
            this.lblReportTime.AutoSize = true;
            this.lblReportTime.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblReportTime.Location = new System.Drawing.Point(590, 17);
            this.lblReportTime.Name = "lblReportTime";
            this.lblReportTime.Size = new System.Drawing.Size(109, 12);
            this.lblReportTime.TabIndex = 0;
            this.lblReportTime.Text = "9999/99/99 99:99:99";
            // 
            // lblInfoMac
            // 
            this.lblInfoMac.AutoSize = true;
            this.lblInfoMac.Location = new System.Drawing.Point(545, 81);
            this.lblInfoMac.Name = "lblInfoMac";
            this.lblInfoMac.Size = new System.Drawing.Size(76, 12);
            this.lblInfoMac.TabIndex = 52;
            this.lblInfoMac.Text = "MAC address:";
            // 
            // lblInfoSw
            // 
            this.lblInfoSw.AutoSize = true;
            this.lblInfoSw.Location = new System.Drawing.Point(395, 81);
            this.lblInfoSw.Name = "lblInfoSw";
            this.lblInfoSw.Size = new System.Drawing.Size(43, 12);
            this.lblInfoSw.TabIndex = 50;
            this.lblInfoSw.Text = "SW ver:";
            // 
            // lblInfoRun
            // 
            this.lblInfoRun.AutoSize = true;
            this.lblInfoRun.Location = new System.Drawing.Point(460, 81);
            this.lblInfoRun.Name = "lblInfoRun";
            this.lblInfoRun.Size = new System.Drawing.Size(74, 12);
            this.lblInfoRun.TabIndex = 49;
            this.lblInfoRun.Text = "Running time:";
            // 
            // lblInfoHw
            // 
            this.lblInfoHw.AutoSize = true;
            this.lblInfoHw.Location = new System.Drawing.Point(255, 81);
            this.lblInfoHw.Name = "lblInfoHw";
            this.lblInfoHw.Size = new System.Drawing.Size(44, 12);
            this.lblInfoHw.TabIndex = 48;
            this.lblInfoHw.Text = "HW ver:";
            // 
            // lblInfoFpga
            // 
            this.lblInfoFpga.AutoSize = true;
            this.lblInfoFpga.Location = new System.Drawing.Point(325, 81);
            this.lblInfoFpga.Name = "lblInfoFpga";
            this.lblInfoFpga.Size = new System.Drawing.Size(57, 12);
            this.lblInfoFpga.TabIndex = 46;
            this.lblInfoFpga.Text = "FPGA ver:";
            // 
            // lblInfoBank
            // 
            this.lblInfoBank.AutoSize = true;
            this.lblInfoBank.Location = new System.Drawing.Point(170, 81);
            this.lblInfoBank.Name = "lblInfoBank";
            this.lblInfoBank.Size = new System.Drawing.Size(71, 12);
            this.lblInfoBank.TabIndex = 45;
            this.lblInfoBank.Text = "Switch Bank:";
            // 
            // lblInfoSerial
            // 
            this.lblInfoSerial.AutoSize = true;
            this.lblInfoSerial.Location = new System.Drawing.Point(85, 81);
            this.lblInfoSerial.Name = "lblInfoSerial";
            this.lblInfoSerial.Size = new System.Drawing.Size(77, 12);
            this.lblInfoSerial.TabIndex = 44;
            this.lblInfoSerial.Text = "Serial number:";
            // 
            // btnMpsInfoExport
            // 
            this.btnMpsInfoExport.Location = new System.Drawing.Point(620, 393);
            this.btnMpsInfoExport.Name = "btnMpsInfoExport";
            this.btnMpsInfoExport.Size = new System.Drawing.Size(100, 23);
            this.btnMpsInfoExport.TabIndex = 40;
            this.btnMpsInfoExport.Text = "Export";
            this.btnMpsInfoExport.UseVisualStyleBackColor = true;
            this.btnMpsInfoExport.Click += new System.EventHandler(this.btnMpsInfoExport_Click);
            // 
            // btnMpsInfoReload
            // 
            this.btnMpsInfoReload.Location = new System.Drawing.Point(500, 393);
            this.btnMpsInfoReload.Name = "btnMpsInfoReload";
            this.btnMpsInfoReload.Size = new System.Drawing.Size(100, 23);
            this.btnMpsInfoReload.TabIndex = 39;
            this.btnMpsInfoReload.Text = "Reload";
            this.btnMpsInfoReload.UseVisualStyleBackColor = true;
            this.btnMpsInfoReload.Click += new System.EventHandler(this.btnMpsInfoReload_Click);
            // 
            // ucInfoModule4
            // 
            this.ucInfoModule4.Location = new System.Drawing.Point(10, 313);
            this.ucInfoModule4.Name = "ucInfoModule4";
            this.ucInfoModule4.Size = new System.Drawing.Size(710, 68);
            this.ucInfoModule4.TabIndex = 3;
            // 
            // ucInfoModule3
            // 
            this.ucInfoModule3.Location = new System.Drawing.Point(10, 240);
            this.ucInfoModule3.Name = "ucInfoModule3";
            this.ucInfoModule3.Size = new System.Drawing.Size(710, 68);
            this.ucInfoModule3.TabIndex = 2;
            // 
            // ucInfoModule2
            // 
            this.ucInfoModule2.Location = new System.Drawing.Point(10, 167);
            this.ucInfoModule2.Name = "ucInfoModule2";
            this.ucInfoModule2.Size = new System.Drawing.Size(710, 68);
            this.ucInfoModule2.TabIndex = 1;
            // 
            // ucInfoModule1
            // 
            this.ucInfoModule1.Location = new System.Drawing.Point(10, 94);
            this.ucInfoModule1.Name = "ucInfoModule1";
            this.ucInfoModule1.Size = new System.Drawing.Size(710, 68);
            this.ucInfoModule1.TabIndex = 0;
            // 
            // gbMpsSetting
            // 
            this.gbMpsSetting.Controls.Add(this.gbSetEquipment);
            this.gbMpsSetting.Controls.Add(this.gbSetInput);
            this.gbMpsSetting.Controls.Add(this.lblSetMpsBank);
            this.gbMpsSetting.Controls.Add(this.lblSetMpsSerial);
            this.gbMpsSetting.Controls.Add(this.ucSetModule4);
            this.gbMpsSetting.Controls.Add(this.ucSetModule3);
            this.gbMpsSetting.Controls.Add(this.ucSetModule2);
            this.gbMpsSetting.Controls.Add(this.ucSetModule1);
            this.gbMpsSetting.Controls.Add(this.lblSet8116);
            this.gbMpsSetting.Controls.Add(this.lblSetTarget);
            this.gbMpsSetting.Controls.Add(this.lblSetNew);
            this.gbMpsSetting.Controls.Add(this.btnMpsSetApply);
            this.gbMpsSetting.Controls.Add(this.lblSetTargetIP);
            this.gbMpsSetting.Controls.Add(this.lblSetMpsIp);
            this.gbMpsSetting.Controls.Add(this.lblSetMpsMask);
            this.gbMpsSetting.Controls.Add(this.lblSetNewMask);
            this.gbMpsSetting.Controls.Add(this.lblSetNewIP);
            this.gbMpsSetting.Location = new System.Drawing.Point(3, 3);
            this.gbMpsSetting.Name = "gbMpsSetting";
            this.gbMpsSetting.Size = new System.Drawing.Size(730, 500);
            this.gbMpsSetting.TabIndex = 3;
            this.gbMpsSetting.TabStop = false;
            this.gbMpsSetting.Text = "IP address setting";
            // 
            // gbSetEquipment
            // 
            this.gbSetEquipment.Controls.Add(this.rbSetBoth);
            this.gbSetEquipment.Controls.Add(this.rbSetTarget);
            this.gbSetEquipment.Controls.Add(this.rbSetMps);
            this.gbSetEquipment.Location = new System.Drawing.Point(10, 75);
            this.gbSetEquipment.Name = "gbSetEquipment";
            this.gbSetEquipment.Size = new System.Drawing.Size(710, 45);
            this.gbSetEquipment.TabIndex = 54;
            this.gbSetEquipment.TabStop = false;
            this.gbSetEquipment.Text = "Setting equipment";
            // 
            // rbSetBoth
            // 
            this.rbSetBoth.AutoSize = true;
            this.rbSetBoth.Checked = true;
            this.rbSetBoth.Location = new System.Drawing.Point(30, 18);
            this.rbSetBoth.Name = "rbSetBoth";
            this.rbSetBoth.Size = new System.Drawing.Size(111, 16);
            this.rbSetBoth.TabIndex = 41;
            this.rbSetBoth.TabStop = true;
            this.rbSetBoth.Text = "Target/MN8116A";
            this.rbSetBoth.UseVisualStyleBackColor = true;
            this.rbSetBoth.CheckedChanged += new System.EventHandler(this.SettingEquipmentRadioButton_CheckedChanged);
            // 
            // rbSetTarget
            // 
            this.rbSetTarget.AutoSize = true;
            this.rbSetTarget.Location = new System.Drawing.Point(165, 18);
            this.rbSetTarget.Name = "rbSetTarget";
            this.rbSetTarget.Size = new System.Drawing.Size(56, 16);
            this.rbSetTarget.TabIndex = 42;
            this.rbSetTarget.Text = "Target";
            this.rbSetTarget.UseVisualStyleBackColor = true;
            this.rbSetTarget.CheckedChanged += new System.EventHandler(this.SettingEquipmentRadioButton_CheckedChanged);
            // 
            // rbSetMps
            // 
            this.rbSetMps.AutoSize = true;
            this.rbSetMps.Location = new System.Drawing.Point(260, 18);
            this.rbSetMps.Name = "rbSetMps";
            this.rbSetMps.Size = new System.Drawing.Size(72, 16);
            this.rbSetMps.TabIndex = 43;
            this.rbSetMps.Text = "MN8116A";
            this.rbSetMps.UseVisualStyleBackColor = true;
            this.rbSetMps.CheckedChanged += new System.EventHandler(this.SettingEquipmentRadioButton_CheckedChanged);
            // 
            // gbSetInput
            // 
            this.gbSetInput.Controls.Add(this.rbSetManual);
            this.gbSetInput.Controls.Add(this.rbSetInit1);
            this.gbSetInput.Controls.Add(this.rbSetInit2);
            this.gbSetInput.Location = new System.Drawing.Point(10, 25);
            this.gbSetInput.Name = "gbSetInput";
            this.gbSetInput.Size = new System.Drawing.Size(710, 45);
            this.gbSetInput.TabIndex = 53;
            this.gbSetInput.TabStop = false;
            this.gbSetInput.Text = "Input method";
            // 
            // rbSetManual
            // 
            this.rbSetManual.AutoSize = true;
            this.rbSetManual.Checked = true;
            this.rbSetManual.Location = new System.Drawing.Point(30, 18);
            this.rbSetManual.Name = "rbSetManual";
            this.rbSetManual.Size = new System.Drawing.Size(59, 16);
            this.rbSetManual.TabIndex = 41;
            this.rbSetManual.TabStop = true;
            this.rbSetManual.Text = "Manual";
            this.rbSetManual.UseVisualStyleBackColor = true;
            this.rbSetManual.CheckedChanged += new System.EventHandler(this.InputMethodRadioButton_CheckedChanged);
            // 
            // rbSetInit1
            // 
            this.rbSetInit1.AutoSize = true;
            this.rbSetInit1.Location = new System.Drawing.Point(130, 18);
            this.rbSetInit1.Name = "rbSetInit1";
            this.rbSetInit1.Size = new System.Drawing.Size(93, 16);
            this.rbSetInit1.TabIndex = 42;
            this.rbSetInit1.Text = "Initialize 1by1";
            this.rbSetInit1.UseVisualStyleBackColor = true;
            this.rbSetInit1.CheckedChanged += new System.EventHandler(this.InputMethodRadioButton_CheckedChanged);
            // 
            // rbSetInit2
            // 
            this.rbSetInit2.AutoSize = true;
            this.rbSetInit2.Location = new System.Drawing.Point(260, 18);
            this.rbSetInit2.Name = "rbSetInit2";
            this.rbSetInit2.Size = new System.Drawing.Size(93, 16);
            this.rbSetInit2.TabIndex = 43;
            this.rbSetInit2.Text = "Initialize 1by2";
            this.rbSetInit2.UseVisualStyleBackColor = true;
            this.rbSetInit2.CheckedChanged += new System.EventHandler(this.InputMethodRadioButton_CheckedChanged);
            // 
            // lblSetMpsBank
            // 
            this.lblSetMpsBank.AutoSize = true;
            this.lblSetMpsBank.Location = new System.Drawing.Point(646, 155);
            this.lblSetMpsBank.Name = "lblSetMpsBank";
            this.lblSetMpsBank.Size = new System.Drawing.Size(71, 12);
            this.lblSetMpsBank.TabIndex = 52;
            this.lblSetMpsBank.Text = "Switch Bank:";
            // 
            // lblSetMpsSerial
            // 
            this.lblSetMpsSerial.AutoSize = true;
            this.lblSetMpsSerial.Location = new System.Drawing.Point(565, 155);
            this.lblSetMpsSerial.Name = "lblSetMpsSerial";
            this.lblSetMpsSerial.Size = new System.Drawing.Size(77, 12);
            this.lblSetMpsSerial.TabIndex = 51;
            this.lblSetMpsSerial.Text = "Serial number:";
            // 
            // ucSetModule4
            // 
            this.ucSetModule4.Location = new System.Drawing.Point(10, 388);
            this.ucSetModule4.Name = "ucSetModule4";
            this.ucSetModule4.Size = new System.Drawing.Size(710, 68);
            this.ucSetModule4.TabIndex = 50;
            // 
            // ucSetModule3
            // 
            this.ucSetModule3.Location = new System.Drawing.Point(10, 315);
            this.ucSetModule3.Name = "ucSetModule3";
            this.ucSetModule3.Size = new System.Drawing.Size(710, 68);
            this.ucSetModule3.TabIndex = 49;
            // 
            // ucSetModule2
            // 
            this.ucSetModule2.Location = new System.Drawing.Point(10, 241);
            this.ucSetModule2.Name = "ucSetModule2";
            this.ucSetModule2.Size = new System.Drawing.Size(710, 68);
            this.ucSetModule2.TabIndex = 48;
            // 
            // ucSetModule1
            // 
            this.ucSetModule1.Location = new System.Drawing.Point(10, 168);
            this.ucSetModule1.Name = "ucSetModule1";
            this.ucSetModule1.Size = new System.Drawing.Size(710, 68);
            this.ucSetModule1.TabIndex = 47;
            // 
            // lblSet8116
            // 
            this.lblSet8116.AutoSize = true;
            this.lblSet8116.Location = new System.Drawing.Point(380, 137);
            this.lblSet8116.Name = "lblSet8116";
            this.lblSet8116.Size = new System.Drawing.Size(54, 12);
            this.lblSet8116.TabIndex = 46;
            this.lblSet8116.Text = "MN8116A";
            // 
            // lblSetTarget
            // 
            this.lblSetTarget.AutoSize = true;
            this.lblSetTarget.Location = new System.Drawing.Point(281, 137);
            this.lblSetTarget.Name = "lblSetTarget";
            this.lblSetTarget.Size = new System.Drawing.Size(38, 12);
            this.lblSetTarget.TabIndex = 45;
            this.lblSetTarget.Text = "Target";
            // 
            // lblSetNew
            // 
            this.lblSetNew.AutoSize = true;
            this.lblSetNew.Location = new System.Drawing.Point(85, 137);
            this.lblSetNew.Name = "lblSetNew";
            this.lblSetNew.Size = new System.Drawing.Size(27, 12);
            this.lblSetNew.TabIndex = 44;
            this.lblSetNew.Text = "New";
            // 
            // btnMpsSetApply
            // 
            this.btnMpsSetApply.Location = new System.Drawing.Point(620, 468);
            this.btnMpsSetApply.Name = "btnMpsSetApply";
            this.btnMpsSetApply.Size = new System.Drawing.Size(100, 23);
            this.btnMpsSetApply.TabIndex = 38;
            this.btnMpsSetApply.Text = "Apply";
            this.btnMpsSetApply.UseVisualStyleBackColor = true;
            this.btnMpsSetApply.Click += new System.EventHandler(this.btnMpsSetApply_Click);
            // 
            // lblSetTargetIP
            // 
            this.lblSetTargetIP.AutoSize = true;
            this.lblSetTargetIP.Location = new System.Drawing.Point(281, 155);
            this.lblSetTargetIP.Name = "lblSetTargetIP";
            this.lblSetTargetIP.Size = new System.Drawing.Size(61, 12);
            this.lblSetTargetIP.TabIndex = 34;
            this.lblSetTargetIP.Text = "IP address:";
            // 
            // lblSetMpsIp
            // 
            this.lblSetMpsIp.AutoSize = true;
            this.lblSetMpsIp.Location = new System.Drawing.Point(380, 155);
            this.lblSetMpsIp.Name = "lblSetMpsIp";
            this.lblSetMpsIp.Size = new System.Drawing.Size(61, 12);
            this.lblSetMpsIp.TabIndex = 33;
            this.lblSetMpsIp.Text = "IP address:";
            // 
            // lblSetMpsMask
            // 
            this.lblSetMpsMask.AutoSize = true;
            this.lblSetMpsMask.Location = new System.Drawing.Point(474, 155);
            this.lblSetMpsMask.Name = "lblSetMpsMask";
            this.lblSetMpsMask.Size = new System.Drawing.Size(73, 12);
            this.lblSetMpsMask.TabIndex = 32;
            this.lblSetMpsMask.Text = "Subnet mask:";
            // 
            // lblSetNewMask
            // 
            this.lblSetNewMask.AutoSize = true;
            this.lblSetNewMask.Location = new System.Drawing.Point(180, 155);
            this.lblSetNewMask.Name = "lblSetNewMask";
            this.lblSetNewMask.Size = new System.Drawing.Size(73, 12);
            this.lblSetNewMask.TabIndex = 31;
            this.lblSetNewMask.Text = "Subnet mask:";
            // 
            // lblSetNewIP
            // 
            this.lblSetNewIP.AutoSize = true;
            this.lblSetNewIP.Location = new System.Drawing.Point(85, 155);
            this.lblSetNewIP.Name = "lblSetNewIP";
            this.lblSetNewIP.Size = new System.Drawing.Size(61, 12);
            this.lblSetNewIP.TabIndex = 30;
            this.lblSetNewIP.Text = "IP address:";
            // 
            // MpsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMpsInformation);
            this.Controls.Add(this.gbMpsSetting);
            this.Name = "MpsSettings";
            this.Size = new System.Drawing.Size(740, 1000);
            this.gbMpsInformation.ResumeLayout(false);
            this.gbMpsInformation.PerformLayout();
            this.gbInfoReport.ResumeLayout(false);
            this.gbInfoReport.PerformLayout();
            this.gbMpsSetting.ResumeLayout(false);
            this.gbMpsSetting.PerformLayout();
            this.gbSetEquipment.ResumeLayout(false);
            this.gbSetEquipment.PerformLayout();
            this.gbSetInput.ResumeLayout(false);
            this.gbSetInput.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBoxControl gbMpsSetting;
        private LabelControl lblSet8116;
        private LabelControl lblSetTarget;
        private LabelControl lblSetNew;
        private System.Windows.Forms.RadioButton rbSetInit2;
        private System.Windows.Forms.RadioButton rbSetInit1;
        private System.Windows.Forms.RadioButton rbSetManual;
        private System.Windows.Forms.Button btnMpsSetApply;
        private LabelControl lblSetTargetIP;
        private LabelControl lblSetMpsIp;
        private LabelControl lblSetMpsMask;
        private LabelControl lblSetNewMask;
        private LabelControl lblSetNewIP;
        private ucSetModule ucSetModule4;
        private ucSetModule ucSetModule3;
        private ucSetModule ucSetModule2;
        private ucSetModule ucSetModule1;
        private LabelControl lblSetMpsSerial;
        private GroupBoxControl gbSetEquipment;
        private System.Windows.Forms.RadioButton rbSetBoth;
        private System.Windows.Forms.RadioButton rbSetTarget;
        private System.Windows.Forms.RadioButton rbSetMps;
        private GroupBoxControl gbSetInput;
        private LabelControl lblSetMpsBank;
        private GroupBoxControl gbMpsInformation;
        private LabelControl lblInfoMac;
        private LabelControl lblInfoSw;
        private LabelControl lblInfoRun;
        private LabelControl lblInfoHw;
        private LabelControl lblInfoFpga;
        private LabelControl lblInfoBank;
        private LabelControl lblInfoSerial;
        private System.Windows.Forms.Button btnMpsInfoExport;
        private System.Windows.Forms.Button btnMpsInfoReload;
        private ucInfoModule ucInfoModule4;
        private ucInfoModule ucInfoModule3;
        private ucInfoModule ucInfoModule2;
        private ucInfoModule ucInfoModule1;
        private GroupBoxControl gbInfoReport;
        private LabelControl lblReportTime;

    }
}
