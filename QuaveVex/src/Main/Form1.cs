using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using VXI_11_DiscoveryLib;

namespace QuaveVex
{
    public partial class Form1 : Form
    {
        #region --- Parameter ---
        public struct structParameter
        {
            public int UnitCnt;             // number of units found
            public string ConnectIf;        // "IPv4" or "GPIB"
            public string FtpComAc;         // FTP account used when a unit has none
            public string FtpComPw;
        }

        public struct structUpgrade
        {
            public string FTPStatus;
            public int FileCheckStatus;
            public bool UpdateStatus;
            public string PingDisConnectStatus;
            public string PingConnectStatus;
            public string AfterPingCommandStatus;
            public bool VXI11Status;
            public string ResultCode;
            public string ResultMsg;
            public string PackageVer;
            public string FpgaVer;
        }

        public struct structModule
        {
            public string IpAddress;
            public string IpAddressV6;
            public string IpAddress_Current;
            public string IpAddressV6_Current;
            public string Old_IpAddress;
            public int GpibAddress;
            public string Terminator;
            public string Delimiter;
            public string ModuleSn;         // "" = empty slot
            public string ModuleName;
            public string SYSVER;
            public structUpgrade UpgradeParam;
        }

        public struct structUnit
        {
            public int UnitEnable;
            public string UnitSn;
            public string FpgaVer;
            public string IPVER;            // "V4" / "V6" / "V4V6"
            public int DhcpUseFlag;
            public string SubNetMask;
            public string DefaultGateway;
            public int DnsUseFlag;
            public string DnsAddress1;
            public string DnsAddress2;
            public int DhcpUseFlagV6;
            public string PrefixLengthV6;
            public string DefaultRouterV6;
            public int DnsUseFlagV6;
            public string DnsAddress1V6;
            public string DnsAddress2V6;
            public string DnsHostName;
            public string DnsDomainName;
            public string FtpAccount;
            public string FtpPassword;
            public string SubNetMask_Current;
            public string DefaultGateway_Current;
            public string PrefixLengthV6_Current;
            public string DefaultRouterV6_Current;
            public int Net_OUT;
            public structModule[] ModuleParam;
        }

        public enum Columns
        {
            FILENAME = 0,
            FILESIZE = 1
        }

        public const int NetOut_Send_No = 0;
        public const int NetOut_FlagData_Chg = 1;
        public const int NetOut_Send_End = 2;
        public const int NetOut_Send_Skip = 3;
        public const int NetOut_Send_Error = 4;

        public static structParameter ParamData;
        public static structUnit[] UnitParam = new structUnit[0];
        public static string[] IP_BUF = new string[0];
        public static string[] IP_BUF_Port = new string[0];
        public static ArrayList m_newIPList = new ArrayList();
        public static bool flagTVRedrow = false;
        public static int FormSearch_Cancel = 0;
        public static int FormSearch_Clear = 0;
        public static int m_updateType = 0;     // 0: FIRMUPDATE ...,DIFF  else FORCE

        static readonly object m_traceLock = new object();
        #endregion

        public Form1()
        {
            InitializeComponent();
            ParamData.ConnectIf = "IPv4";
            ParamData.FtpComAc = GetSetting("FtpAccount", "");
            ParamData.FtpComPw = GetSetting("FtpPassword", "");
        }

        #region --- Search ---
        private void Form1_Shown(object sender, EventArgs e)
        {
            SearchUnits();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Array.Resize(ref IP_BUF, 0);
            Array.Resize(ref IP_BUF_Port, 0);
            SearchUnits();
        }

        /// <summary>
        /// Finds the instruments (VXI-11 discovery when IP_BUF is empty), asks each address who it is
        /// and groups the modules into units
        /// </summary>
        public void SearchUnits()
        {
            FormSearch_Cancel = 0;
            MainFormEnable(false);
            ShowScreen(null);
            formStop dlg = new formStop();
            dlg.dispTitle("Searching for instruments");
            dlg.Show();
            Application.DoEvents();

            if (IP_BUF.Length == 0)
            {
                Vxi11Search search = new Vxi11Search();
                List<DeviceInfo> devices = DiscoverInstruments(search);
                IP_BUF = devices.ConvertAll(d => d.m_strIPAddress).ToArray();
                IP_BUF_Port = devices.ConvertAll(d => search.Ports[d.m_strIPAddress].ToString()).ToArray();
            }
            WriteTraceLog("Form1", "SearchUnits", "found " + string.Join(",", IP_BUF));

            List<structUnit> units = new List<structUnit>();
            NIVISA.Instatnce.ComClose_processed();
            for (int i = 0; i < IP_BUF.Length; i++)
            {
                Application.DoEvents();
                if (dlg.flagStop)
                {
                    FormSearch_Cancel = 1;
                    break;
                }
                dlg.dispProgress(IP_BUF[i], i, IP_BUF.Length);
                ReadModule(IP_BUF[i], units);
            }
            NIVISA.Instatnce.ComClose_processed();
            dlg.Close();

            UnitParam = units.ToArray();
            ParamData.UnitCnt = UnitParam.Length;
            DrawUnitTree();
            MainFormEnable(true);
            if (FormSearch_Cancel == 0 && UnitParam.Length == 0)
            {
                MessageBox.Show(StringResources.MSG_017, StringResources.MSG_BOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The VXI-11 discovery over the search addresses of the settings
        /// </summary>
        public static List<DeviceInfo> DiscoverInstruments(Vxi11Search search)
        {
            return search.Search(Vxi11Search.ExpandAddresses(GetSetting("SearchAddresses", "")), int.Parse(GetSetting("SearchWait", "1000")));
        }

        /// <summary>
        /// Reads one address and puts its module into the unit of its chassis serial
        /// </summary>
        private static void ReadModule(string address, List<structUnit> units)
        {
            NIVISA.ComOpenData data = NIVISA.AddressOpenData(address);
            Dictionary<string, string> q = new Dictionary<string, string>();
            foreach (string key in new string[] { "MFSERIAL?", "SYSSLOT?", "SYSSERIAL?", "SYSVER?", "SYSINFO?", "MFINFO?",
                "GPIBADDR?", "TRM?", "DELM?", "IPVER?", "IPV4_TYPE?", "IPV4_STATIC_ADDR_ALLMODULE?", "IPV4_STATIC_SUBNETMASK?",
                "IPV4_STATIC_DEFAULTGATEWAY?", "IPV4_DNS_AUTO_SW?", "IPV4_DNS_PRIMARY?", "IPV4_DNS_SECONDARY?", "IPV4_CURRENT_SUBNETMASK?",
                "IPV4_CURRENT_DEFAULTGATEWAY?", "IPV6_TYPE?", "IPV6_STATIC_ADDR_ALLMODULE?", "IPV6_STATIC_DEFAULTROUTER?",
                "IPV6_DNS_AUTO_SW?", "IPV6_DNS_PRIMARY?", "IPV6_DNS_SECONDARY?", "IPV6_CURRENT_ADDR?", "IPV6_CURRENT_DEFAULTROUTER?",
                "HOSTNAME?", "DOMAINNAME?" })
            {
                q.Add(key, "");
            }
            Dictionary<string, string> args = new Dictionary<string, string> { { "SYSINFO?", "2" }, { "MFINFO?", "6" } };
            int slot;
            if (!NIVISA.Instatnce.ComAutoDict(data, NIVISA.ComAutoType.eQUERY, q, args) || !int.TryParse(q["SYSSLOT?"], out slot) || slot < 1 || slot > 4)
            {
                WriteTraceLog("Form1", "ReadModule", address + " is no module");
                return;
            }

            int u = units.FindIndex(x => x.UnitSn == q["MFSERIAL?"]);
            if (u < 0)
            {
                structUnit unit = new structUnit();
                unit.UnitEnable = 1;
                unit.UnitSn = q["MFSERIAL?"];
                string[] fpga = q["MFINFO?"].Split('/');
                unit.FpgaVer = (fpga.Length > 1) ? fpga[1] : "";
                unit.IPVER = q["IPVER?"];
                unit.DhcpUseFlag = (q["IPV4_TYPE?"] == "DHCP") ? (int)enDhcp.Dhcp_Enable : (int)enDhcp.Dhcp_Disable;
                unit.SubNetMask = q["IPV4_STATIC_SUBNETMASK?"];
                unit.DefaultGateway = q["IPV4_STATIC_DEFAULTGATEWAY?"];
                unit.DnsUseFlag = (q["IPV4_DNS_AUTO_SW?"] == "ON") ? (int)enDnsUse.Effective : (int)enDnsUse.Invalid;
                unit.DnsAddress1 = q["IPV4_DNS_PRIMARY?"];
                unit.DnsAddress2 = q["IPV4_DNS_SECONDARY?"];
                unit.DhcpUseFlagV6 = Array.IndexOf(new string[] { "STATIC", "RA_EUI64", "RA_RANDOM", "DHCPV6" }, q["IPV6_TYPE?"]);
                unit.DefaultRouterV6 = q["IPV6_STATIC_DEFAULTROUTER?"];
                unit.DnsUseFlagV6 = (q["IPV6_DNS_AUTO_SW?"] == "ON") ? (int)enDnsUse.Effective : (int)enDnsUse.Invalid;
                unit.DnsAddress1V6 = q["IPV6_DNS_PRIMARY?"];
                unit.DnsAddress2V6 = q["IPV6_DNS_SECONDARY?"];
                unit.DnsHostName = q["HOSTNAME?"].Substring(0, q["HOSTNAME?"].Length - 2);     // "<host name>-<slot>"
                unit.DnsDomainName = q["DOMAINNAME?"];
                unit.FtpAccount = "";
                unit.FtpPassword = "";
                unit.SubNetMask_Current = q["IPV4_CURRENT_SUBNETMASK?"];
                unit.DefaultGateway_Current = q["IPV4_CURRENT_DEFAULTGATEWAY?"];
                unit.DefaultRouterV6_Current = Current_Cnv(q["IPV6_CURRENT_DEFAULTROUTER?"]);
                string[] v6 = q["IPV6_CURRENT_ADDR?"].Split('/');
                unit.PrefixLengthV6_Current = (v6.Length > 1) ? v6[1] : "";
                unit.PrefixLengthV6 = "";
                unit.ModuleParam = new structModule[4];
                string[] v4Static = q["IPV4_STATIC_ADDR_ALLMODULE?"].Split(',');
                string[] v6Static = q["IPV6_STATIC_ADDR_ALLMODULE?"].Split(',');
                for (int i = 0; i < 4; i++)
                {
                    structModule m = new structModule();
                    m.IpAddress = (i < v4Static.Length) ? v4Static[i].Trim('"') : "";
                    string[] addr6 = ((i < v6Static.Length) ? v6Static[i].Trim('"') : "").Split('/');
                    m.IpAddressV6 = addr6[0];
                    if (addr6.Length > 1)
                    {
                        unit.PrefixLengthV6 = addr6[1];
                    }
                    m.IpAddress_Current = m.IpAddressV6_Current = m.Old_IpAddress = m.Terminator = m.Delimiter = m.ModuleSn = m.ModuleName = m.SYSVER = "";
                    m.UpgradeParam.FTPStatus = m.UpgradeParam.PingDisConnectStatus = m.UpgradeParam.PingConnectStatus = "";
                    m.UpgradeParam.AfterPingCommandStatus = m.UpgradeParam.ResultCode = m.UpgradeParam.ResultMsg = "";
                    m.UpgradeParam.PackageVer = m.UpgradeParam.FpgaVer = "";
                    unit.ModuleParam[i] = m;
                }
                units.Add(unit);
                u = units.Count - 1;
            }

            structModule module = units[u].ModuleParam[slot - 1];
            module.IpAddress_Current = address;
            module.Old_IpAddress = address;
            module.IpAddressV6_Current = Current_Cnv(q["IPV6_CURRENT_ADDR?"].Split('/')[0]);
            int.TryParse(q["GPIBADDR?"], out module.GpibAddress);
            module.Terminator = q["TRM?"];
            module.Delimiter = q["DELM?"];
            module.ModuleSn = q["SYSSERIAL?"];
            module.ModuleName = q["SYSINFO?"];
            module.SYSVER = q["SYSVER?"];
            units[u].ModuleParam[slot - 1] = module;
        }
        #endregion

        #region --- Unit tree ---
        private void DrawUnitTree()
        {
            flagTVRedrow = false;
            trvUnit.Nodes.Clear();
            for (int i = 0; i < UnitParam.Length; i++)
            {
                TreeNode unitNode = trvUnit.Nodes.Add("MT8870A (S/N: " + UnitParam[i].UnitSn + ", Ver " + UnitParam[i].FpgaVer + ")");
                unitNode.Tag = i;
                for (int j = 0; j < 4; j++)
                {
                    if (UnitParam[i].ModuleParam[j].ModuleSn != "")
                    {
                        unitNode.Nodes.Add("Module " + (j + 1) + ", S/N: " + UnitParam[i].ModuleParam[j].ModuleSn).Tag = j;
                    }
                }
            }
            trvUnit.ExpandAll();
            if (trvUnit.Nodes.Count > 0)
            {
                trvUnit.SelectedNode = trvUnit.Nodes[0];
            }
        }

        private void tmrRedraw_Tick(object sender, EventArgs e)
        {
            if (flagTVRedrow && flpButtons.Enabled)
            {
                DrawUnitTree();
            }
        }

        /// <summary>
        /// The unit of the selected node (-1: none)
        /// </summary>
        private int SelectedUnit()
        {
            TreeNode node = trvUnit.SelectedNode;
            if (node == null)
            {
                return -1;
            }
            return (int)((node.Parent != null) ? node.Parent.Tag : node.Tag);
        }

        /// <summary>
        /// The VISA parameters of a unit's four slots (ModuleNo -1 where the slot is empty)
        /// </summary>
        public static NIVISA.ComOpenData[] GetComOpenData(int unit)
        {
            NIVISA.ComOpenData[] data = new NIVISA.ComOpenData[4];
            for (int i = 0; i < 4; i++)
            {
                data[i].ConnectIf = ParamData.ConnectIf;
                data[i].ModuleNo = (UnitParam[unit].ModuleParam[i].ModuleSn == "") ? -1 : i;
                data[i].IpAddress = UnitParam[unit].ModuleParam[i].IpAddress_Current;
                data[i].GpibAddress = UnitParam[unit].ModuleParam[i].GpibAddress;
                data[i].DnsHostName = UnitParam[unit].DnsHostName;
                data[i].DnsDomainName = UnitParam[unit].DnsDomainName;
            }
            return data;
        }

        /// <summary>
        /// The FTP parameters of a module (the unit's FTP account, else the program's)
        /// </summary>
        public static ORGFTP.ComFtpData GetComFtpData(int unit, int module)
        {
            bool ownAccount = UnitParam[unit].FtpAccount != "";
            ORGFTP.ComFtpData ftp = new ORGFTP.ComFtpData();
            ftp.ModNo = module;
            ftp.IfKind = 1;
            ftp.IpAddress = UnitParam[unit].ModuleParam[module].IpAddress_Current;
            ftp.DnsHostName = UnitParam[unit].DnsHostName;
            ftp.DnsDomainName = UnitParam[unit].DnsDomainName;
            ftp.UnitSerialNo = UnitParam[unit].UnitSn;
            ftp.ModuleSerialNo = UnitParam[unit].ModuleParam[module].ModuleSn;
            ftp.FtpAccount = ownAccount ? UnitParam[unit].FtpAccount : ParamData.FtpComAc;
            ftp.FtpPassword = ownAccount ? UnitParam[unit].FtpPassword : ParamData.FtpComPw;
            return ftp;
        }

        /// <summary>
        /// Shows a screen in place of the one shown (null: none)
        /// </summary>
        private void ShowScreen(Control screen)
        {
            foreach (Control old in pnlScreen.Controls)
            {
                old.Dispose();
            }
            pnlScreen.Controls.Clear();
            pnlScreen.Controls.Add(screen);
        }
        #endregion

        #region --- Screens ---
        private void btnFileTransfer_Click(object sender, EventArgs e)
        {
            int unit = SelectedUnit();
            if (unit < 0)
            {
                return;
            }
            TreeNode node = (trvUnit.SelectedNode.Parent == null) ? trvUnit.SelectedNode.Nodes[0] : trvUnit.SelectedNode;
            ORGFTP.ComFtpData ftp = GetComFtpData(unit, (int)node.Tag);

            FileTransfer screen = new FileTransfer();
            screen.dgMainFormEnable = MainFormEnable;
            ShowScreen(screen);
            screen.ClearDisp(Environment.GetFolderPath(Environment.SpecialFolder.Personal), btnFileTransfer.Text);
            screen.MakeFileTransferScreen(ftp);
        }

        private void btnMaintenanceSetup_Click(object sender, EventArgs e)
        {
            int unit = SelectedUnit();
            if (unit < 0)
            {
                return;
            }
            RefAdjust screen = new RefAdjust();
            NIVISA.ComOpenData[] data = GetComOpenData(unit);
            screen.SetCommonParam(data, Array.FindIndex(data, x => x.ModuleNo >= 0));
            screen.RefAdjustData.Version = new int[4];
            for (int i = 0; i < 4; i++)
            {
                screen.RefAdjustData.Version[i] = GetNumVersion(UnitParam[unit].ModuleParam[i].SYSVER);
            }
            screen.dgClickIF = ClickIpv4;
            ShowScreen(screen);
            screen.DispRefAjust();
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            int unit = SelectedUnit();
            if (unit < 0)
            {
                return;
            }
            LogTool screen = new LogTool();
            screen.ComOpenParam = GetComOpenData(unit);
            screen.MainForm = this;
            screen.setUnitSnString(UnitParam[unit].UnitSn);
            ShowScreen(screen);
            screen.DispLogTool();
        }

        private void btnMpsSettings_Click(object sender, EventArgs e)
        {
            int unit = SelectedUnit();
            if (unit < 0)
            {
                return;
            }
            MpsSettings screen = new MpsSettings();
            screen.dgMainFormEnable = MainFormEnable;
            screen.dgMainFormControlTitleBar = MainFormControlTitleBar;
            screen.SetCommonParam(GetComOpenData(unit));
            ShowScreen(screen);
            screen.ShowDisp();
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            AllLicense screen = new AllLicense();
            screen.SetUnitCnt(ParamData);
            screen.SetParameter(UnitParam);
            screen.dgMainFormEnable = MainFormEnable;
            screen.dgStartTimer = tmrRedraw.Start;
            screen.dgClickIF = ClickIpv4;
            screen.Dock = DockStyle.Fill;
            ShowScreen(screen);
            screen.ClearDisp(Environment.GetFolderPath(Environment.SpecialFolder.Personal), btnLicense.Text);
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            int unit = SelectedUnit();
            if (unit < 0)
            {
                return;
            }
            ORGFTP.ComFtpData[] ftp = new ORGFTP.ComFtpData[4];
            for (int i = 0; i < 4; i++)
            {
                ftp[i] = GetComFtpData(unit, i);
            }
            ModuleUpgrade screen = new ModuleUpgrade();
            screen.MakeUpgradeScreen(ftp);
            screen.SetUpgradeVisaData(GetComOpenData(unit));
            screen.ClearDisp(Application.StartupPath, "Upgrade");
            for (int i = 0; i < 4; i++)
            {
                if (UnitParam[unit].ModuleParam[i].ModuleSn != "")
                {
                    screen.trvModule.Nodes.Add("Module " + (i + 1) + ", S/N: " + UnitParam[unit].ModuleParam[i].ModuleSn);
                }
            }
            screen.dgMainFormEnable = MainFormEnable;
            screen.dgMainFormControlTitleBar = MainFormControlTitleBar;
            screen.dgRefreshFunctionView = RefreshFunctionView;
            ShowScreen(screen);
        }

        private void btnAllUpgrade_Click(object sender, EventArgs e)
        {
            AllUpgrade screen = new AllUpgrade();
            screen.SetUnitCnt(ParamData);
            screen.SetParameter(UnitParam);
            screen.ClearDisp(Application.StartupPath, "Batch Upgrade");
            screen.MakeUnitTree();
            screen.dgMainFormEnable = MainFormEnable;
            screen.dgMainFormControlTitleBar = MainFormControlTitleBar;
            screen.dgRefreshFunctionView = RefreshFunctionView;
            ShowScreen(screen);
        }

        private void btnUpgradeResult_Click(object sender, EventArgs e)
        {
            UpgradeResult screen = new UpgradeResult();
            screen.ClearDisp("Upgrade Result");
            ShowScreen(screen);
            for (int unit = 0; unit < UnitParam.Length; unit++)
            {
                NIVISA.ComOpenData[] data = GetComOpenData(unit);
                for (int i = 0; i < 4; i++)
                {
                    if (data[i].ModuleNo < 0)
                    {
                        continue;
                    }
                    string unitSn, moduleSn, result, packageVer, fpgaVer;
                    System.Drawing.Color color;
                    screen.GetCommonParam(data, i, NIVISA.Instatnce.NIVISA_Timeout, out unitSn, out moduleSn, out result, out packageVer, out fpgaVer, out color);
                    screen.SetUpgradeRow(unitSn, moduleSn, result, packageVer, fpgaVer, color);
                }
            }
        }

        private void btnMaintenanceInfo_Click(object sender, EventArgs e)
        {
            int unit = SelectedUnit();
            if (unit < 0)
            {
                return;
            }
            MaintenanceInfo screen = new MaintenanceInfo();
            screen.ComOpenParam = GetComOpenData(unit);
            screen.setUnitSnString(UnitParam[unit].UnitSn);
            screen.MainForm = this;
            ShowScreen(screen);
            screen.DispMaintenanceInfo();
        }

        private void btnNetworkSetup_Click(object sender, EventArgs e)
        {
            formNetworkSetup.GetUnitParamArea(ParamData);
            formNetworkSetup.CopyParamMainToNetSet(UnitParam);
            formNetworkSetup frm = new formNetworkSetup();
            frm.Show();
        }
        #endregion

        #region --- Calls from the screens ---
        public void MainFormEnable(bool enable)
        {
            flpButtons.Enabled = enable;
            trvUnit.Enabled = enable;
        }

        public void MainFormControlTitleBar(bool hide)
        {
            ControlBox = !hide;
        }

        /// <summary>
        /// Takes the settings applied on the network screen
        /// </summary>
        public static void CopyNewUnitData()
        {
            formNetworkSetup.CopyParamNetSetToMain(UnitParam);
        }

        /// <summary>
        /// The units are read again after a network restart (IP_BUF is empty then)
        /// </summary>
        public void ClickIpv4()
        {
            System.Threading.Thread.Sleep(int.Parse(GetSetting("NetRestartWait", "2000")));     // NETRESTART takes its time
            SearchUnits();
        }

        /// <summary>
        /// The units are read again from m_newIPList after an upgrade
        /// </summary>
        public void RefreshFunctionView()
        {
            IP_BUF = (string[])m_newIPList.ToArray(typeof(string));
            SearchUnits();
        }
        #endregion

        #region --- Tools ---
        /// <summary>
        /// Trace log: one time-stamped line a call, into QuaveVex_trace.log beside the program
        /// </summary>
        public static void WriteTraceLog(string category, string method, string message)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaveVex_trace.log");
            lock (m_traceLock)
            {
                try
                {
                    File.AppendAllText(path, string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}\t{1}\t{2}\t{3}{4}",
                        DateTime.Now, category, method, message, Environment.NewLine));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Setting of the program (appSettings of QuaveVex.exe.config)
        /// </summary>
        public static string GetSetting(string key, string defaultValue)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(Form1).Assembly.Location);
                KeyValueConfigurationElement element = config.AppSettings.Settings[key];
                if (element != null)
                {
                    return element.Value;
                }
            }
            catch (Exception ex)
            {
                WriteTraceLog("Form1", "GetSetting", ex.Message);
            }
            return defaultValue;
        }

        /// <summary>
        /// "01.03.00" -> 10300
        /// </summary>
        public static int GetNumVersion(string version)
        {
            int num = 0;
            foreach (string part in version.Trim().Split('.'))
            {
                int value;
                if (!int.TryParse(part, out value))
                {
                    return 0;
                }
                num = num * 100 + value;
            }
            return num;
        }

        /// <summary>
        /// Reply of IPV4_CURRENT_ADDR? / IPV6_CURRENT_ADDR? -> the address shown
        /// </summary>
        public static string Current_Cnv(string reply)
        {
            string address = reply.Trim().Trim('"');
            return (address == "") ? "-" : address;
        }
        #endregion
    }
}
