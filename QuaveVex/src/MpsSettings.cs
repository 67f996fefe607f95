/*
 * Reads and changes the network settings of units reached through up to four modules, each with
 * two targets, and shows and exports their identity data. The parent passes connection parameters
 * through SetCommonParam and then calls ShowDisp. ShowDisp clears the screen, probes each valid
 * module's target addresses, disables modules that do not answer, reads current settings, proposes
 * New values from the radio buttons and loads information. The Apply and Reload buttons run
 * similar loops, and GetMpsIpInfo, SetMpsIpInfo and GetMpsInfo each switch a target on with MpsOn
 * and off with MpsOff around their queries. LastInputMethod and LastSetEquip hold the previous
 * radio choices so SetNewIpInfo can tell which fields to copy, blank or lock on each transition.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

namespace QuaveVex
{
    /// <summary>
    /// サブ画面 [用途] MPS
    /// </summary>
    public partial class MpsSettings : UserControl
    {
        /// <summary>
        /// DisplayEnabled invokes both delegates directly, so the parent must assign
        /// dgMainFormEnable and dgMainFormControlTitleBar before ShowDisp, Apply or Reload runs.
        /// </summary>
        public delegate void mainenable(bool trfl);
        public delegate void maincontroltitlebar(bool trfl);

        /// <summary>
        /// Minutes per day and per hour, used to split the run-time counter in GetMpsInfo into
        /// days, hours and minutes.
        /// </summary>
        private const int MIN_TO_DAY = 1440;
        private const int MIN_TO_HOUR = 60;
        /// <summary>
        /// Index 0 to 3 is the module number minus one, the same index used for ComOpenParam and
        /// ListUcMpsInfoMod.
        /// </summary>
        private List<ucSetModule> ListUcMpsSetMod;
        private List<ucInfoModule> ListUcMpsInfoMod;
        /// <summary>
        /// SetCommonParam replaces this array with the caller's array reference, so the blanking of
        /// unreachable modules in ShowDisp changes the caller's elements too.
        /// </summary>
        private NIVISA.ComOpenData[] ComOpenParam = new NIVISA.ComOpenData[4];
        /// <summary>
        /// Set to Manual and Both by ClearDisp and updated only at the end of each radio handler,
        /// so the SetNewIp helpers still see the choice that was in effect before the change.
        /// </summary>
        private RadioButton LastInputMethod, LastSetEquip;
        /// <summary>
        /// True only inside ClearDisp, so the CheckedChanged events raised by setting Checked in
        /// code return without acting.
        /// </summary>
        private bool ClearDispFlag;
        public mainenable dgMainFormEnable;
        public maincontroltitlebar dgMainFormControlTitleBar;
        /// <summary>
        /// A new window is created for each wait message and CloseWaitMsg closes the latest one, so
        /// every Show call must be paired with one CloseWaitMsg.
        /// </summary>
        private FormGetInformation WaitingMessage;

        // Message
        private const string MSG_ERR_INPUT_IP = "IP address or subnet mask is not input.";

        // struct
        private struct stMpsInfo
        {
            /// <summary>
            /// GetMpsInfo fills SerialNumber through SwVer from fields 2 to 6 of the
            /// comma-separated MPS_IDN? reply, in order.
            /// </summary>
            public string SerialNumber;
            public string SwitchBank;
            public string HwVer;
            public string FpgaVer;
            public string SwVer;
            /// <summary>
            /// Holds "d hh:mm" when the count reaches a day, "hh:mm" below that, or "***" for a
            /// reply longer than ten characters.
            /// </summary>
            public string RunTime;
            public string SelfCheck;
            /// <summary>
            /// Colon-separated, made by replacing the commas of the MPS_MAC? reply.
            /// </summary>
            public string MacAddress;
        }

        private struct stMpsIpInfo
        {
            /// <summary>
            /// Dotted form, converted from the comma-separated MPS_IP? and MPS_MASK? replies.
            /// </summary>
            public string IpAddress;
            public string SubnetMask;
            /// <summary>
            /// Fields 2 and 3 of the MPS_IDN? reply.
            /// </summary>
            public string SerialNumber;
            public string SwitchBank;
        }

        private struct stMpsNewIpInfo
        {
            /// <summary>
            /// Values read from a New column; SetMpsIpInfo sends them with dots turned into commas,
            /// and an empty SubnetMask means no mask command is sent.
            /// </summary>
            public string IpAddress;
            public string SubnetMask;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public MpsSettings()
        {
            // Must run first, because the lists below hold references to controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The order of insertion fixes which panel belongs to which module index.
            ListUcMpsSetMod = new List<ucSetModule>();
            ListUcMpsSetMod.Add(this.ucSetModule1);
            ListUcMpsSetMod.Add(this.ucSetModule2);
            ListUcMpsSetMod.Add(this.ucSetModule3);
            ListUcMpsSetMod.Add(this.ucSetModule4);

            ListUcMpsInfoMod = new List<ucInfoModule>();
            ListUcMpsInfoMod.Add(this.ucInfoModule1);
            ListUcMpsInfoMod.Add(this.ucInfoModule2);
            ListUcMpsInfoMod.Add(this.ucInfoModule3);
            ListUcMpsInfoMod.Add(this.ucInfoModule4);

            // Titles the panels "Module 1" to "Module 4"; idx 0 gives "Module 1".
            for (int idx = 0; idx < 4; ++idx)
            {
                ListUcMpsSetMod[idx].MpsSetModuleGroupBox.Text = "Module " + String.Format("{0}", idx + 1);
                ListUcMpsInfoMod[idx].MpsInfoModuleGroupBox.Text = "Module " + String.Format("{0}", idx + 1);
            }
        }

        /// <summary>
        /// 親画面で検索した機器情報を反映する
        /// </summary>
        public void SetCommonParam(NIVISA.ComOpenData[] icp)
        {
            // Stores the reference without copying; it must be called before ShowDisp, and the
            // array needs at least four elements because every loop indexes 0 to 3.
            ComOpenParam = icp;
        }

        /// <summary>
        /// 親画面で検索した機器情報を反映する
        /// </summary>
        public void ShowDisp()
        {
            // The whole refresh runs on the calling thread between the wait window and
            // CloseWaitMsg, with the parent and this control disabled.
            ShowWaitMsgForGetInfo();

            // Resets the radio buttons to Manual and Both and sets Last* to match, which
            // SetNewIpInfo below depends on.
            ClearDisp();

            for (int midx = 0; midx < 4; ++midx)
            {
                if (ValidModule(midx))
                {
                    string ipaddr = "";

                    // 接続確認
                    if (GetTargetMpsIpAddr(midx, 0, out ipaddr))
                    {
                        ListUcMpsSetMod[midx].SetTargetIpValue(0, ipaddr);
                        GetTargetMpsIpAddr(midx, 1, out ipaddr);
                        ListUcMpsSetMod[midx].SetTargetIpValue(1, ipaddr);
                    }
                    else
                    {
                        // Blanking IpAddress and setting GpibAddress to -1 makes ValidModule
                        // return false for this module whether it uses IPv4 or GPIB, so every
                        // later loop skips it.
                        ListUcMpsSetMod[midx].Enabled = false;
                        ListUcMpsInfoMod[midx].Enabled = false;
                        ComOpenParam[midx].IpAddress = "";
                        ComOpenParam[midx].GpibAddress = -1;
                        continue;
                    }

                    // Reads the current IP address, mask, serial number and bank of both targets,
                    // and with Both checked fills each empty New mask from the unit.
                    for (int tidx = 0; tidx < 2; ++tidx)
                    {
                        UpdateMpsIpInfoDisp(midx, tidx);
                    }
                }
            }
            // With Last* set to Manual and Both by ClearDisp, this reaches the branch of
            // SetNewIpManualBoth that enables both New fields and copies IP and mask into them.
            SetNewIpInfo();
            LoadMpsInformation();
            CloseWaitMsg();
        }

        /// <summary>
        /// ラジオボタン押下イベント
        /// </summary>
        private void InputMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Skips events raised while ClearDisp sets Checked in code.
            if (ClearDispFlag)
            {
                return;
            }

            // 変更しない場合は何もしない
            if (CheckedInputMethod() == LastInputMethod)
            {
                return;
            }

            // Manual input lets the user choose the equipment again.
            if (rbSetManual.Checked)
            {
                gbSetEquipment.Enabled = true;
                SetNewIpInfo();
            }
            else
            {
                // 1by1設定またはイニシャライズ操作の場合
                if (rbSetInit1.Checked || rbSetInit2.Checked)
                {
                    // Initialize modes lock the equipment choice and apply fixed addresses;
                    // setting rbSetTarget afterwards raises
                    // SettingEquipmentRadioButton_CheckedChanged, which runs SetNewIpInfo once
                    // more in the same Initialize mode and records Target in LastSetEquip.
                    gbSetEquipment.Enabled = false;
                    SetNewIpInfo();
                    rbSetTarget.Checked = true; // 設定対象はTarget側固定
                }
            }
            // Updated after SetNewIpInfo so the helpers compared against the previous input
            // method.
            LastInputMethod = CheckedInputMethod();
        }

        /// <summary>
        /// ラジオボタン押下イベント
        /// </summary>
        private void SettingEquipmentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ClearDispFlag)
            {
                return;
            }

            // 変更しない場合は何もしない
            if (CheckedSettingEquipment() == LastSetEquip)
            {
                return;
            }

            // LastSetEquip still holds the previous equipment here, which decides what the manual
            // helpers copy or blank.
            SetNewIpInfo();
            LastSetEquip = CheckedSettingEquipment();
        }

        /// <summary>
        /// 適用ボタン押下
        /// </summary>
        private void btnMpsSetApply_Click(object sender, EventArgs e)
        {
            // CheckIpInput checks only in manual mode; Initialize modes always pass this check.
            if (!this.CheckIpInput())
            {
                MessageBox.Show(MSG_ERR_INPUT_IP,
                    "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.ExecuteApply();
        }

        /// <summary>
        /// 再読込ボタン押下
        /// </summary>
        private void btnMpsInfoReload_Click(object sender, EventArgs e)
        {
            this.ExecuteReload();
        }

        /// <summary>
        /// ファイル出力ボタン押下
        /// </summary>
        private void btnMpsInfoExport_Click(object sender, EventArgs e)
        {
            this.ExecuteExport();
        }

        /// <summary>
        /// Resets every control to its starting state without triggering the radio handlers.
        /// </summary>
        private void ClearDisp()
        {
            // Must be set before any Checked assignment below so the CheckedChanged handlers
            // return early.
            ClearDispFlag = true;

            // Input method初期化
            gbSetInput.Enabled = true;
            rbSetManual.Checked = true;
            LastInputMethod = rbSetManual;

            // Setting equipment初期化
            gbSetEquipment.Enabled = true;
            rbSetBoth.Checked = true;
            LastSetEquip = rbSetBoth;

            // Module設定、全クリア
            for (int midx = 0; midx < 4; ++midx)
            {
                // Clears both panels of every module, then enables only those whose connection
                // parameters pass ValidModule.
                ListUcMpsSetMod[midx].ClearValue();
                ListUcMpsInfoMod[midx].ClearValue();

                // 有効なモジュールのみ活性化する
                if (ValidModule(midx))
                {
                    ListUcMpsSetMod[midx].Enabled = true;
                    ListUcMpsInfoMod[midx].Enabled = true;
                }
                else
                {
                    ListUcMpsSetMod[midx].Enabled = false;
                    ListUcMpsInfoMod[midx].Enabled = false;
                }

            }

            // Placeholder until LoadMpsInformation stamps the actual report time.
            lblReportTime.Text = "----/--/-- --:--:--";

            ClearDispFlag = false;
        }

        /// <summary>
        /// Chooses the New-value rule from the current radio pair; in manual mode the helper also
        /// looks at Last* to decide which fields to copy or blank, while Initialize modes always
        /// write fixed values.
        /// </summary>
        private void SetNewIpInfo()
        {
            // 手動入力の場合
            if (rbSetManual.Checked)
            {
                // Bothラジオボタンチェック
                if (rbSetBoth.Checked)
                {
                    this.SetNewIpManualBoth();
                }
                // Targetラジオボタンチェック
                else if (rbSetTarget.Checked)
                {
                    this.SetNewIpManualTarget();
                }
                // MPSラジオボタンチェック
                else if (rbSetMps.Checked)
                {
                    this.SetNewIpManualMps();
                }
            }
            else
            {
                // 1by1設定の場合
                if (rbSetInit1.Checked)
                {
                    this.SetNewIpInitialize1();
                }
                // 1by2設定の場合
                else if (rbSetInit2.Checked)
                {
                    this.SetNewIpInitialize2();
                }
            }
        }

        /// <summary>
        /// Transition into Both: from Target the mask fields are enabled again and the mask is
        /// copied while the typed IP stays; from MPS nothing changes because both fields are
        /// already enabled; from Manual with Both, which ClearDisp sets up, both IP and mask are
        /// copied.
        /// </summary>
        private void SetNewIpManualBoth()
        {
            // 前回Targetラジオボタンチェック状態の場合
            // SubnetMask上書き
            if (LastSetEquip == rbSetTarget)
            {
                for (int midx = 0; midx < 4; midx++)
                {
                    if (ValidModule(midx))
                    {
                        for (int tidx = 0; tidx < 2; ++tidx)
                        {
                            ListUcMpsSetMod[midx].SetNewIpEnable(tidx, true);
                            ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, true);
                        }
                        ListUcMpsSetMod[midx].CopyNewSubnetValue();
                    }
                }
                return;
            }

            // 前回MPSラジオボタンチェック状態の場合
            // 何もしない
            if (LastSetEquip == rbSetMps)
            {
                return;
            }

            // 前回手動入力＆Both条件下の場合
            // NewIP, SubnetMask 両方上書き
            if (LastInputMethod == rbSetManual
                && LastSetEquip == rbSetBoth)
            {
                for (int midx = 0; midx < 4; ++midx)
                {
                    if (ValidModule(midx))
                    {
                        for (int tidx = 0; tidx < 2; ++tidx)
                        {
                            ListUcMpsSetMod[midx].SetNewIpEnable(tidx, true);
                            ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, true);
                        }
                        ListUcMpsSetMod[midx].CopyNewIpValue();
                        ListUcMpsSetMod[midx].CopyNewSubnetValue();
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Target takes only an IP address in ExecuteApply, so mask fields are disabled and
        /// blanked; coming from an Initialize mode, the IP fields are also enabled again and
        /// copied.
        /// </summary>
        private void SetNewIpManualTarget()
        {
            // 前回1by1設定/1by2設定ラジオボタンチェック状態の場合
            // SubnetMask無効
            // NewIP上書き
            // SubnetMask空白
            if (LastInputMethod != rbSetManual)
            {
                for (int midx = 0; midx < 4; ++midx)
                {
                    if (ValidModule(midx))
                    {
                        for (int tidx = 0; tidx < 2; ++tidx)
                        {
                            ListUcMpsSetMod[midx].SetNewIpEnable(tidx, true);
                            ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, false);
                            ListUcMpsSetMod[midx].SetNewSubnetValue(tidx, "");
                        }
                        ListUcMpsSetMod[midx].CopyNewIpValue();
                    }
                }
                return;
            }

            // 前回手動入力、かつ、Both/MPSラジオボタンチェック状態の場合
            // SubnetMask無効
            // NewIP上書きなし
            // SubnetMask空白
            if (LastSetEquip == rbSetBoth
                || LastSetEquip == rbSetMps)
            {
                for (int midx = 0; midx < 4; ++midx)
                {
                    if (ValidModule(midx))
                    {
                        for (int tidx = 0; tidx < 2; ++tidx)
                        {
                            ListUcMpsSetMod[midx].SetNewIpEnable(tidx, true);
                            ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, false);
                            ListUcMpsSetMod[midx].SetNewSubnetValue(tidx, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transition into MPS: from Both the fields already hold IP and mask; from Target the
        /// disabled, blank mask fields are enabled and the mask copied.
        /// </summary>
        private void SetNewIpManualMps()
        {
            // 前回Bothラジオボタンチェック状態の場合
            // 何もしない
            if (LastSetEquip == rbSetBoth)
            {
                return;
            }

            // 前回Targetラジオボタンチェック状態の場合
            // SubnetMask表示（Enable)
            // NewIP上書き
            // SubnetMask上書き
            if (LastSetEquip == rbSetTarget)
            {
                for (int midx = 0; midx < 4; ++midx)
                {
                    if (ValidModule(midx))
                    {
                        for (int tidx = 0; tidx < 2; ++tidx)
                        {
                            ListUcMpsSetMod[midx].SetNewIpEnable(tidx, true);
                            ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, true);
                        }
                        ListUcMpsSetMod[midx].CopyNewSubnetValue();
                    }
                }
            }
        }

        /// <summary>
        /// Locks all New fields and blanks the masks; target 1 gets an empty IP, and ExecuteApply
        /// skips targets whose New IP is empty, so only target 0 of each valid module is changed.
        /// </summary>
        private void SetNewIpInitialize1()
        {
            for (int midx = 0; midx < 4; ++midx)
            {
                if (ValidModule(midx))
                {
                    for (int tidx = 0; tidx < 2; ++tidx)
                    {
                        ListUcMpsSetMod[midx].SetNewIpEnable(tidx, false);
                        ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, false);
                        ListUcMpsSetMod[midx].SetNewSubnetValue(tidx, "");
                        ListUcMpsSetMod[midx].SetNewSubnetValue(tidx, "");
                    }

                    // Each module index gets its own fixed literal address for target 0.
                    if (midx == 0)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "192.168.1.101");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "");
                    }
                    else if (midx == 1)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "192.168.1.102");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "");
                    }
                    else if (midx == 2)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "192.168.1.103");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "");
                    }
                    else if (midx == 3)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "192.168.1.104");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "");
                    }

                }
            }
        }

        /// <summary>
        /// Like SetNewIpInitialize1, but modules 0 and 1 get addresses for both targets and modules
        /// 2 and 3 get none, so Apply changes only the first two modules.
        /// </summary>
        private void SetNewIpInitialize2()
        {
            for (int midx = 0; midx < 4; ++midx)
            {
                if (ValidModule(midx))
                {
                    for (int tidx = 0; tidx < 2; ++tidx)
                    {
                        ListUcMpsSetMod[midx].SetNewIpEnable(tidx, false);
                        ListUcMpsSetMod[midx].SetNewSubnetEnable(tidx, false);
                        ListUcMpsSetMod[midx].SetNewSubnetValue(tidx, "");
                        ListUcMpsSetMod[midx].SetNewSubnetValue(tidx, "");
                    }
                    if (midx == 0)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "192.168.1.101");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "192.168.1.105");
                    }
                    else if (midx == 1)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "192.168.1.102");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "192.168.1.106");
                    }
                    else if (midx == 2)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "");
                    }
                    else if (midx == 3)
                    {
                        ListUcMpsSetMod[midx].SetNewIpValue(0, "");
                        ListUcMpsSetMod[midx].SetNewIpValue(1, "");
                    }
                }
            }
        }


        /// <summary>
        /// For each valid module and target with a non-empty New IP, the unit's own network
        /// settings are changed first when Both or MPS is checked, and then the target IP register
        /// is changed when Both, Target or an Initialize mode is checked.
        /// </summary>
        private bool ExecuteApply()
        {
            ShowWaitMsgForApply();

            bool rt = true;
            for (int midx = 0; midx < 4; ++midx)
            {
                if (ValidModule(midx))
                {
                    for (int tidx = 0; tidx < 2; ++tidx)
                    {
                        // An empty New IP means the target is left alone.
                        if (ListUcMpsSetMod[midx].GetNewIpValue(tidx) != "")
                        {
                            stMpsNewIpInfo netinfo;
                            netinfo.IpAddress = ListUcMpsSetMod[midx].GetNewIpValue(tidx);
                            netinfo.SubnetMask = ListUcMpsSetMod[midx].GetNewSubnetValue(tidx);

                            // IP address, Subnet Mask変更
                            if (rbSetBoth.Checked || rbSetMps.Checked)
                            {
                                // Subnet Mask Input あれば、実施、なければしない。
                                if (netinfo.SubnetMask != "")
                                {
                                    this.SetMpsIpInfo(midx, tidx, netinfo);
                                }
                            }

                            // Target IPADDRESS変更
                            if (rbSetBoth.Checked || rbSetTarget.Checked || rbSetInit1.Checked || rbSetInit2.Checked)
                            {
                                // The Target IP column changes only when SetTargetMpsIpAddr
                                // reports success, so it keeps showing the old address after a
                                // failure.
                                if (this.SetTargetMpsIpAddr(midx, tidx, netinfo.IpAddress)) ListUcMpsSetMod[midx].SetTargetIpValue(tidx, netinfo.IpAddress);
                            }
                        }
                    }
                }
            }

            // IPアドレス情報の再取得
            for (int midx = 0; midx < 4; ++midx)
            {
                if (ValidModule(midx))
                {
                    for (int tidx = 0; tidx < 2; ++tidx)
                    {
                        // Targets that were changed are read back from the unit; those skipped are
                        // shown as unknown instead of being queried.
                        if (ListUcMpsSetMod[midx].GetNewIpValue(tidx) != "")
                        {
                            UpdateMpsIpInfoDisp(midx, tidx);
                        }
                        else
                        {
                            ListUcMpsSetMod[midx].SetMpsUnknownValue(tidx);
                        }
                    }
                }
            }
            CloseWaitMsg();

            return rt;
        }


        private bool ExecuteReload()
        {
            // Reload refreshes only the Information panels, not the IP settings.
            ShowWaitMsgForGetInfo();

            bool rt = this.LoadMpsInformation();

            CloseWaitMsg();

            return rt;
        }

        private bool LoadMpsInformation()
        {
            bool rt = true;

            // Stamped before the queries, so it records when the report started;
            // SaveAllInformation exports this text as REPORT_TIME.
            lblReportTime.Text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            //MPS問い合わせ
            stMpsInfo mpsinfo;
            for (int midx = 0; midx < 4; ++midx)
            {
                if (ValidModule(midx))
                {
                    for (int tidx = 0; tidx < 2; ++tidx)
                    {
                        // A target that cannot be switched on or queried is shown as unknown, and
                        // the loop goes on with the next one.
                        if (GetMpsInfo(midx, tidx, out mpsinfo))
                        {
                            ListUcMpsInfoMod[midx].SetMpsSerialValue(tidx, mpsinfo.SerialNumber);
                            ListUcMpsInfoMod[midx].SetMpsBankValue(tidx, mpsinfo.SwitchBank);
                            ListUcMpsInfoMod[midx].SetMpsHwVerValue(tidx, mpsinfo.HwVer);
                            ListUcMpsInfoMod[midx].SetMpsFpgaVerValue(tidx, mpsinfo.FpgaVer);
                            ListUcMpsInfoMod[midx].SetMpsSwVerValue(tidx, mpsinfo.SwVer);
                            ListUcMpsInfoMod[midx].SetMpsRunTimeValue(tidx, mpsinfo.RunTime);
                            ListUcMpsInfoMod[midx].SetMpsMacAddrValue(tidx, mpsinfo.MacAddress);
                        }
                        else
                        {
                            ListUcMpsInfoMod[midx].SetMpsUnknownValue(tidx);
                        }
                    }
                }
            }

            return rt;
        }

        private bool ExecuteExport()
        {
            bool rt = true;

            // The default file name embeds the current time in yyyyMMddHHmmss form.
            SaveFileDialog sd = new SaveFileDialog();

            string dtname = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            string fname = string.Format("UT_MN8116A_{0}.log", dtname);
            string msg = "Information data save:{0}";
            MessageBoxIcon mi = MessageBoxIcon.Information;

            sd.FileName = fname;
            if (sd.ShowDialog() == DialogResult.OK)
            {
                // The using block disposes the writer before the message box appears; the first
                // line holds the chosen file name, then SaveAllInformation appends the data.
                using (StreamWriter l_f = new StreamWriter(sd.FileName))
                {
                    // Reused for the message so it shows the chosen name without its folder.
                    fname = System.IO.Path.GetFileName(sd.FileName);
                    l_f.WriteLine("FILE_NAME:" + fname);

                    if (!this.SaveAllInformation(l_f))
                    {
                        msg = "Information data save error:{0}";
                        mi = MessageBoxIcon.Error;
                    }
                }
                // Reports an error when SaveAllInformation returns false; no message appears when
                // the dialog is cancelled.
                MessageBox.Show(string.Format(msg, fname), "Message",
                    MessageBoxButtons.OK, mi);
            }

            return rt;
        }

        private bool GetTargetMpsIpAddr(int module, int target, out string ip)
        {
            bool rtn = false;
            string replydata = "";

            // Assigned before the query so a failed call returns false with an empty address.
            ip = "";

            if (NIVISA.Instatnce.ComAutoQuery(ComOpenParam[module], "MPS_TARGET_IP?", out replydata, ((target + 1).ToString())))
            {
                ip = replydata.Replace(',', '.');
                rtn = true;
            }

            return rtn;
        }

        private bool SetTargetMpsIpAddr(int module, int target, string ip)
        {
            bool rtn = false;
            Dictionary<string, string> QueryCommandList = new Dictionary<string, string>();
            Dictionary<string, string> WriteCommandList = new Dictionary<string, string>();

            QueryCommandList.Add("MPS_TARGET_IP", "");
            QueryCommandList.Add("*OPC?", "");
            QueryCommandList.Add("*ESR?", "");

            WriteCommandList.Add("MPS_TARGET_IP", (target + 1).ToString() + "," + ip.Replace('.', ','));

            // Success needs the exchange to succeed and the *ESR? reply not to be flagged by
            // Common.IsESRError.
            if (NIVISA.Instatnce.ComAutoDict(ComOpenParam[module], NIVISA.ComAutoType.eQUERY, QueryCommandList, WriteCommandList))
            {
                if (!Common.IsESRError(QueryCommandList["*ESR?"]))
                {
                    rtn = true;
                }
            }

            return rtn;
        }

        /// <summary>
        /// Shows the unit's current IP, mask, serial number and bank in the set panel, or unknown
        /// when the read fails.
        /// </summary>
        private void UpdateMpsIpInfoDisp(int moduleNum, int targetNum)
        {
            stMpsIpInfo getInfo;

            if (GetMpsIpInfo(moduleNum, targetNum, out getInfo))
            {
                ListUcMpsSetMod[moduleNum].SetMpsIpValue(targetNum, getInfo.IpAddress);
                ListUcMpsSetMod[moduleNum].SetMpsSubnetValue(targetNum, getInfo.SubnetMask);
                ListUcMpsSetMod[moduleNum].SetMpsSerialValue(targetNum, getInfo.SerialNumber);
                ListUcMpsSetMod[moduleNum].SetMpsBankValue(targetNum, getInfo.SwitchBank);

                // Mps更新ラジオボタンチェックあり かつ、
                // NewIpInfoのSubnetMaskが空白の場合は実施
                if ((rbSetBoth.Checked || rbSetMps.Checked)
                    && ListUcMpsSetMod[moduleNum].GetNewSubnetValue(targetNum) == "")
                {
                    ListUcMpsSetMod[moduleNum].SetNewSubnetValue(targetNum, getInfo.SubnetMask);
                    ListUcMpsSetMod[moduleNum].SetNewSubnetEnable(targetNum, true);
                }
            }
            else
            {
                ListUcMpsSetMod[moduleNum].SetMpsUnknownValue(targetNum);
            }
        }

        /// <summary>
        /// All outputs are set to empty first because an out parameter must be assigned on every
        /// path, including when MpsOn fails.
        /// </summary>
        private bool GetMpsIpInfo(int module, int target, out stMpsIpInfo ipInfo)
        {
            bool rtn = false;

            ipInfo.IpAddress = "";
            ipInfo.SubnetMask = "";
            ipInfo.SerialNumber = "";
            ipInfo.SwitchBank = "";

            Dictionary<string, string> QueryCommandList = new Dictionary<string, string>();
            Dictionary<string, string> WriteCommandList = new Dictionary<string, string>();

            // LAN接続前提
            if (this.MpsOn(module, target))
            {
                QueryCommandList.Add("MPS_IP?", "");
                QueryCommandList.Add("MPS_MASK?", "");
                QueryCommandList.Add("MPS_IDN?", "");

                if (NIVISA.Instatnce.ComAutoDict(ComOpenParam[module], NIVISA.ComAutoType.eQUERY, QueryCommandList, WriteCommandList))
                {
                    ipInfo.IpAddress = QueryCommandList["MPS_IP?"].Replace(',', '.');
                    ipInfo.SubnetMask = QueryCommandList["MPS_MASK?"].Replace(',', '.');
                    // Fields 2 and 3 of the comma-separated identity reply hold serial number and
                    // bank.
                    string[] mpsidnres = QueryCommandList["MPS_IDN?"].Split(',');
                    ipInfo.SerialNumber = mpsidnres[2];
                    ipInfo.SwitchBank = mpsidnres[3];
                    rtn = true;
                }
                // The target is switched off after the exchange whether or not the queries
                // succeeded.
                this.MpsOff(module, target);
            }

            return rtn;
        }

        /// <summary>
        /// Sends MPS_IP, MPS_MASK only when a mask is given, *ESR? and MPS_NETUPDATE; success needs
        /// the exchange to succeed and no ESR error.
        /// </summary>
        private bool SetMpsIpInfo(int module, int target, stMpsNewIpInfo ipInfo)
        {
            bool rtn = false;

            Dictionary<string, string> QueryCommandList = new Dictionary<string, string>();
            Dictionary<string, string> WriteCommandList = new Dictionary<string, string>();

            // LAN接続前提
            if (this.MpsOn(module, target))
            {
                QueryCommandList.Add("MPS_IP", "");
                if (ipInfo.SubnetMask != "")
                {
                    QueryCommandList.Add("MPS_MASK", "");
                }
                QueryCommandList.Add("*ESR?", "");
                QueryCommandList.Add("MPS_NETUPDATE", "");

                WriteCommandList.Add("MPS_IP", ipInfo.IpAddress.Replace('.', ','));
                if (ipInfo.SubnetMask != "")
                {
                    WriteCommandList.Add("MPS_MASK", ipInfo.SubnetMask.Replace('.', ','));
                }

                if (NIVISA.Instatnce.ComAutoDict(ComOpenParam[module], NIVISA.ComAutoType.eQUERY, QueryCommandList, WriteCommandList))
                {
                    if (!Common.IsESRError(QueryCommandList["*ESR?"]))
                    {
                        rtn = true;
                    }
                }

                // Waits 2000 ms before switching the target off, whatever the result.
                Thread.Sleep(2000);
                this.MpsOff(module, target);
            }

            return rtn;
        }

        /// <summary>
        /// Reads identity, run time in minutes and MAC address of one target inside an MpsOn and
        /// MpsOff pair.
        /// </summary>
        private bool GetMpsInfo(int module, int target, out stMpsInfo info)
        {
            bool rtn = false;

            info.SerialNumber = "";
            info.SwitchBank = "";
            info.HwVer = "";
            info.FpgaVer = "";
            info.SwVer = "";
            info.RunTime = "";
            info.SelfCheck = "";
            info.MacAddress = "";

            Dictionary<string, string> QueryCommandList = new Dictionary<string, string>();
            Dictionary<string, string> WriteCommandList = new Dictionary<string, string>();

            // LAN接続前提
            if (this.MpsOn(module, target))
            {
                QueryCommandList.Add("MPS_IDN?", "");
                QueryCommandList.Add("MPS_TMCNTMINUTE?", "");
                QueryCommandList.Add("MPS_MAC?", "");

                if (NIVISA.Instatnce.ComAutoDict(ComOpenParam[module], NIVISA.ComAutoType.eQUERY, QueryCommandList, WriteCommandList))
                {
                    string[] mpsidnres = QueryCommandList["MPS_IDN?"].Split(',');
                    info.SerialNumber = mpsidnres[2];
                    info.SwitchBank = mpsidnres[3];
                    info.HwVer = mpsidnres[4];
                    info.FpgaVer = mpsidnres[5];
                    info.SwVer = mpsidnres[6];

                    // 応答が稼働時間として不正な場合
                    if (QueryCommandList["MPS_TMCNTMINUTE?"].Length > 10)
                    {
                        info.RunTime = "***";
                    }
                    else
                    {
                        long minutes = long.Parse(QueryCommandList["MPS_TMCNTMINUTE?"]);
                        long dd = 0;
                        long hh = 0;
                        long mm = 0;

                        // 1500 minutes gives dd 1, hh (1500-1440)/60 = 1, mm 0, shown "1 01:00";
                        // 75 minutes gives dd 0 and is shown "01:15".
                        dd = minutes / MIN_TO_DAY;
                        if (dd > 0)
                        {
                            hh = (minutes - MIN_TO_DAY * dd) / MIN_TO_HOUR;
                            mm = (minutes - MIN_TO_DAY * dd) - (MIN_TO_HOUR * hh);
                            info.RunTime = string.Format("{0:0} {1:00}:{2:00}", dd, hh, mm);
                        }
                        else
                        {
                            hh = minutes / MIN_TO_HOUR;
                            mm = minutes - (MIN_TO_HOUR * hh);
                            info.RunTime = string.Format("{0:00}:{1:00}", hh, mm);
                        }
                    }

                    // The MAC reply's commas become colons.
                    info.MacAddress = QueryCommandList["MPS_MAC?"].Replace(',', ':');
                    rtn = true;
                }
                this.MpsOff(module, target);
            }

            return rtn;
        }

        /// <summary>
        /// If BEEP? answers "ON", the beeper is turned off while the target is enabled and turned
        /// on again afterwards; any other reply leaves it untouched.
        /// </summary>
        private bool MpsOn(int module, int target)
        {
            bool rt = false;
            string rdat = "";

            NIVISA.Instatnce.ComAutoQuery(ComOpenParam[module], "BEEP?", out rdat);

            if (rdat == "ON")
            {
                NIVISA.Instatnce.ComAutoWrite(ComOpenParam[module], "BEEP", "OFF");
                rt = this.SetMpsEnable(true, module, target);
                NIVISA.Instatnce.ComAutoWrite(ComOpenParam[module], "BEEP", "ON");
            }
            else
            {
                rt = this.SetMpsEnable(true, module, target);
            }

            return rt;
        }

        /// <summary>
        /// Waits one second after the disable command whatever its result, so the next MpsOn does
        /// not follow too quickly.
        /// </summary>
        private bool MpsOff(int module, int target)
        {
            bool rt = this.SetMpsEnable(false, module, target);
            // MPS制御待ち
            Thread.Sleep(1 * 1000);
            return rt;
        }

        /// <summary>
        /// Sends MPS with "n,ON" or "n,OFF", n being the 1-based target; the shared timeout is
        /// raised to 30000 for this exchange and restored afterwards.
        /// </summary>
        private bool SetMpsEnable(bool enable, int module, int target)
        {
            bool rtn = false;
            Dictionary<string, string> QueryCommandList = new Dictionary<string, string>();
            Dictionary<string, string> WriteCommandList = new Dictionary<string, string>();

            QueryCommandList.Add("MPS", "");
            QueryCommandList.Add("*OPC?", "");
            QueryCommandList.Add("*ESR?", "");
            if (enable) WriteCommandList.Add("MPS", (target + 1).ToString() + ",ON");
            else WriteCommandList.Add("MPS", (target + 1).ToString() + ",OFF");

            int n_Timeout = NIVISA.Instatnce.NIVISA_Timeout;
            NIVISA.Instatnce.NIVISA_Timeout = 30000;

            bool result = NIVISA.Instatnce.ComAutoDict(ComOpenParam[module], NIVISA.ComAutoType.eQUERY, QueryCommandList, WriteCommandList);

            NIVISA.Instatnce.NIVISA_Timeout = n_Timeout;

            if (result)
            {
                if (!Common.IsESRError(QueryCommandList["*ESR?"]))
                {
                    // After a successful enable, MPS_TARGET is written with the same 1-based
                    // number; disabling does not send it.
                    if (enable) NIVISA.Instatnce.ComAutoWrite(ComOpenParam[module], "MPS_TARGET", ((target + 1).ToString()));
                    rtn = true;
                }
                else
                {
                    // On an ESR error the method queries SYSERR? and returns false.
                    string rdat = "";
                    NIVISA.Instatnce.ComAutoQuery(ComOpenParam[module], "SYSERR?", out rdat);
                }
            }

            return rtn;
        }

        /// <summary>
        /// In manual mode, every enabled New IP or mask field of a valid module must be non-empty,
        /// and the first empty one returns false; Initialize modes always return true.
        /// </summary>
        private bool CheckIpInput()
        {
            // 手動入力の場合
            if (rbSetManual.Checked)
            {
                for (int mindx = 0; mindx < 4; ++mindx)
                {
                    if (ValidModule(mindx))
                    {
                        for (int tindx = 0; tindx < 2; ++tindx)
                        {
                            if (ListUcMpsSetMod[mindx].GetNewIpEnable(tindx))
                            {
                                if (ListUcMpsSetMod[mindx].GetNewIpValue(tindx) == "")
                                {
                                    return false;
                                }
                            }
                            if (ListUcMpsSetMod[mindx].GetNewSubnetEnable(tindx))
                            {
                                if (ListUcMpsSetMod[mindx].GetNewSubnetValue(tindx) == "")
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Writes REPORT_TIME, then eight blocks for the four modules times two targets, such as "-
        /// MODULE1 TARGET1" followed by "S/N," and the value, including invalid modules with their
        /// cleared values.
        /// </summary>
        private bool SaveAllInformation(StreamWriter l_f)
        {
            bool ret = true;
            try
            {
                l_f.WriteLine("REPORT_TIME," + lblReportTime.Text);
                for (int iModCnt = 0; iModCnt < 4; ++iModCnt)
                {
                    for (int iTargetCnt = 0; iTargetCnt < 2; ++iTargetCnt)
                    {
                        l_f.WriteLine("- MODULE" + (iModCnt + 1).ToString() + " TARGET" + (iTargetCnt + 1).ToString());
                        l_f.WriteLine("S/N," + ListUcMpsInfoMod[iModCnt].GetMpsSerialValue(iTargetCnt));
                        l_f.WriteLine("SWITCH-BANK," + ListUcMpsInfoMod[iModCnt].GetMpsBankValue(iTargetCnt));
                        l_f.WriteLine("HW-VER," + ListUcMpsInfoMod[iModCnt].GetMpsHwVerValue(iTargetCnt));
                        l_f.WriteLine("FPGA-VER," + ListUcMpsInfoMod[iModCnt].GetMpsFpgaVerValue(iTargetCnt));
                        l_f.WriteLine("SW-VER," + ListUcMpsInfoMod[iModCnt].GetMpsSwVerValue(iTargetCnt));
                        l_f.WriteLine("RUN-TIME," + ListUcMpsInfoMod[iModCnt].GetMpsRunTimeValue(iTargetCnt));
                        l_f.WriteLine("MAC-ADDR," + ListUcMpsInfoMod[iModCnt].GetMpsMacAddrValue(iTargetCnt));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and turned into false, which ExecuteExport reports as a
                // save error.
                Form1.WriteTraceLog("MpsSettings", "SaveAllInformation", " Exception=" + ex.Message);
                return false;
            }
            return ret;
        }

        /// <summary>
        /// A module is valid when ConnectIf is "IPv4" with a non-empty IpAddress, or "GPIB" with
        /// GpibAddress other than -1; a null or any other interface value is invalid.
        /// </summary>
        private bool ValidModule(int moduleNum)
        {
            bool rtn = true;

            if (ComOpenParam[moduleNum].ConnectIf != null)
            {
                if (ComOpenParam[moduleNum].ConnectIf == "IPv4")
                {
                    if (ComOpenParam[moduleNum].IpAddress == null
                        || ComOpenParam[moduleNum].IpAddress == "")
                    {
                        rtn = false;
                    }
                }
                else if (ComOpenParam[moduleNum].ConnectIf == "GPIB")
                {
                    if (ComOpenParam[moduleNum].GpibAddress == -1)
                    {
                        rtn = false;
                    }
                }
                else
                {
                    rtn = false;
                }
            }
            else
            {
                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        /// Returns the checked input-method button, or null when none of the three is checked.
        /// </summary>
        private RadioButton CheckedInputMethod()
        {
            RadioButton res = null;

            if (rbSetManual.Checked) res = rbSetManual;
            else if (rbSetInit1.Checked) res = rbSetInit1;
            else if (rbSetInit2.Checked) res = rbSetInit2;

            return res;
        }

        /// <summary>
        /// Returns the checked equipment button, or null when none is checked.
        /// </summary>
        private RadioButton CheckedSettingEquipment()
        {
            RadioButton res = null;

            if (rbSetBoth.Checked) res = rbSetBoth;
            else if (rbSetTarget.Checked) res = rbSetTarget;
            else if (rbSetMps.Checked) res = rbSetMps;
            return res;
        }

        /// <summary>
        /// The title-bar delegate gets the opposite value of enable: true hides the control box
        /// while work runs and false shows it again.
        /// </summary>
        private void DisplayEnabled(bool enable)
        {
            if (enable)
            {
                // 親画面にイベント通知し本画面が呼び出されたボタンのEnabled=Trueにする
                dgMainFormEnable(true);
                // 親画面にイベント通知しコントロールボックスの非表示状態を解除(表示)する
                dgMainFormControlTitleBar(false);
                // 本画面更新中Enabled状態
                this.Enabled = true;
                // フォーカスをセットする
                this.Focus();
            }
            else
            {
                // 親画面にイベント通知し本画面が呼び出されたボタンのEnabled=Falseにする
                dgMainFormEnable(false);
                // 親画面にイベント通知しコントロールボックスの表示状態を解除(非表示)する
                dgMainFormControlTitleBar(true);
                // 本画面更新中Disabled状態
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Disables the parent and this control first, then Show and Refresh paint the window
        /// before the blocking work starts on the same thread.
        /// </summary>
        private void ShowWaitMsgForApply()
        {
            // 親画面及び本画面非活性
            DisplayEnabled(false);
            WaitingMessage = new FormGetInformation();
            WaitingMessage.Text = "Apply Settings";

            WaitingMessage.Show();
            WaitingMessage.Refresh();
        }

        /// <summary>
        /// Same as ShowWaitMsgForApply but titled for information reads; it replaces
        /// WaitingMessage, so it must not be nested inside another wait.
        /// </summary>
        private void ShowWaitMsgForGetInfo()
        {
            // 親画面及び本画面非活性
            DisplayEnabled(false);
            WaitingMessage = new FormGetInformation();
            WaitingMessage.Text = "Get Information";

            WaitingMessage.Show();
            WaitingMessage.Refresh();
        }

        /// <summary>
        /// Closes the latest wait window and re-enables the parent and this control.
        /// </summary>
        private void CloseWaitMsg()
        {
            WaitingMessage.Close();
            // 親画面及び本画面活性化を行う
            DisplayEnabled(true);
        }
    }
}
