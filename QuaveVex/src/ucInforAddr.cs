/*
 * Shows one module's address details. A caller fills the public InforAddr struct, then calls
 * SetAddr to copy it into the labels or ClearAddr to blank them. GetRsltAddr reads back whatever
 * text the labels show at that moment.
 */
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class ucInforAddr : UserControl
    {
        /// <summary>
        /// 構造体        
        /// </summary>
        /// MacAddress, IpAddress, GpibAddress, HostName, DomainName
        public struct strInforAddr
        {
            /// <summary>
            /// Zero-based: the caption and host name show ModNo + 1, so 0 appears as "Module 1".
            /// </summary>
            public int  ModNo;
            public string MacAddress;
            public string IpAddress;
            public int GpibAddress;
            public string HostName;
            public string DomainName;
        }
        public strInforAddr InforAddr = new strInforAddr();

        // 結果判定用構造体
        public struct strRsltAddr
        {
            public string MacAddress;     // 結果MAC Address
            public string IpAddress;      // 結果IP Address
            public string GpibAddress;    // 結果GPIB Address
            public string HostName;       // 結果Host Name
        }

        // コンストラクタ
        public ucInforAddr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接続機種の値設定 (Mac,Ip,Host)
        /// </summary>
        public void SetAddr()
        {
            grpInforAddr.Text = string.Format("Module {0}", InforAddr.ModNo + 1);
            lblMacAddr.Text = InforAddr.MacAddress;
            lblIpAddr.Text = InforAddr.IpAddress;
            lblGpibAddr.Text = InforAddr.GpibAddress.ToString();
            // Example: HostName "HOST", ModNo 0, DomainName "lab" gives "HOST_1.lab".
            lblHostNameFull.Text = InforAddr.HostName + string.Format("_{0}", InforAddr.ModNo + 1) + "." + InforAddr.DomainName;
           
        }
        /// <summary>
        /// ブランク初期化
        /// </summary>
        public void ClearAddr()
        {
            // The caption is still refreshed here, so a cleared control keeps its module number.
            grpInforAddr.Text = string.Format("Module {0}", InforAddr.ModNo + 1);
            lblMacAddr.Text = "";
            lblIpAddr.Text = "";
            lblGpibAddr.Text = "";
            lblHostNameFull.Text = "";
        }
        /// <summary>
        /// 構造体へ結果セット
        /// </summary>
        public void GetRsltAddr(out strRsltAddr rstAdr)
        {
            // Values come from the labels, not from InforAddr. They reflect the last SetAddr or
            // ClearAddr call, and GpibAddress is text that is empty after clearing.
            rstAdr.MacAddress = lblMacAddr.Text;
            rstAdr.IpAddress = lblIpAddr.Text;
            rstAdr.GpibAddress = lblGpibAddr.Text;
            rstAdr.HostName = lblHostNameFull.Text;
        }

    }
}
