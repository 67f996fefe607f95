using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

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
        }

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
