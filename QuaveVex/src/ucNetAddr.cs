/*
 * A user control for editing one module's IP address and GPIB address. The public NetAddr struct
 * is the shared state: SetAddr copies it into the text boxes, SaveAddr copies the boxes back, and
 * CheckNetAddrParam compares the boxes with it to detect edits. CheckIP validates the IP box as
 * IPv4 when its MaxLength is 19, set through SetIpLength, and as IPv6 otherwise. CheckGpib accepts
 * 1 to 30 or an empty box. NetAddr should be filled and SetAddr called before editing, and the
 * checks should run before SaveAddr.
 */
using System;
using System.Windows.Forms;



namespace QuaveVex
{
    public partial class ucNetAddr : UserControl
    {
        /// <summary>
        /// Of these fields, only ModNo, IpAddressV4, GpibAddress and Use are read by this control.
        /// </summary>
        public struct strNetSetAddr
        {
            public int ModNo;
            public string IpAddressV4;
            public string IpAddressV6;
            public int GpibAddress;
            public string Terminator;
            public string Delimiter;
            public string ModuleSn;
            public bool Use;
            public string IpAddressV4_Current;
            public string IpAddressV6_Current;
        };
        public strNetSetAddr NetAddr;
        public ucNetAddr()
        {
            InitializeComponent();
        }
        //------------------------------------------------------------------
        //  ƒZƒbƒgپ@NetAddr ’né
        //------------------------------------------------------------------
        public void SetAddr()
        {
            grpNetAddr.Text = string.Format("Module {0}", NetAddr.ModNo + 1);
            txtModuleIp.Text = NetAddr.IpAddressV4;
            // A stored GPIB address of zero or below shows as an empty box, and SaveAddr turns an
            // empty box back into -1.
            if (NetAddr.GpibAddress > 0)
            {
                txtModuleGpib.Text = NetAddr.GpibAddress.ToString();
            }
            else
            {
                txtModuleGpib.Text = "";
            }
        }
        //------------------------------------------------------------------
        //  Save
        //------------------------------------------------------------------
        public void SaveAddr()
        {
            // The IP box goes into IpAddressV4 whatever the mode, including IPv6 text.
            NetAddr.IpAddressV4 = txtModuleIp.Text;
            if (txtModuleGpib.Text == "")
            {
                NetAddr.GpibAddress = -1;
            }
            else
            {
                // Non-numeric text makes int.Parse throw here. CheckGpib reports such text as
                // invalid only when NetAddr.Use is true.
                NetAddr.GpibAddress = int.Parse(txtModuleGpib.Text);
            }
        }
        //------------------------------------------------------------------
        //  ƒGƒ‰پ[ƒ`ƒFƒbƒN GPIB Address
        //  Ret  true:OK
        //  Ret false:NG
        //------------------------------------------------------------------
        public bool CheckGpib()
        {
            bool result = true;
            int iWrk = 0;
            // Modules with Use false pass without checking.
            if (NetAddr.Use)
            {
                iWrk = GetGpibAddr();
                // GetGpibAddr returns -1 for an empty box, and an empty box counts as valid.
                if (iWrk<0)
                {
                    // skip
                    return result;
                }
                // GetGpibAddr returns 0 for non-numeric or sub-1 text, so "abc" fails here, as
                // does "31".
                if (iWrk < 1 || iWrk > 30)
                {
                    result = false;
                }
            }
            return result;
        }
        //------------------------------------------------------------------
        //  ƒGƒ‰پ[ƒ`ƒFƒbƒN IP address
        //  Ret  true:OK
        //  Ret false:NG
        //------------------------------------------------------------------
        public bool CheckIP()
        {
            bool result = true;
            string[] ipadr;
            int wCnt = 0;

            // The box's MaxLength is the mode switch: 19 selects IPv4 rules, and the designer's 39
            // means IPv6.
            if (txtModuleIp.MaxLength == 19)
            {
                // IPV4

                ipadr = txtModuleIp.Text.Split('.');
                int wChk = -1;
                // wCnt counts the dotted parts, so a fifth part fails at once.
                foreach (string wAdr in ipadr)
                {
                    wCnt++;
                    try
                    {

                        if (wCnt > 4)
                        {
                            result = false;
                            break;
                        }
                        wChk = -1;
                        // Leading zeros parse, e.g. "010" gives 10, and non-numeric or overflowing
                        // text is caught below.
                        wChk = int.Parse(wAdr);
                        if (wChk < 0 || wChk > 255)
                        {
                            result = false;
                            break;
                        }
                    }
                    catch (System.SystemException)      // FormatException, OverflowException
                    {
                        result = false;
                        break;
                    }
                }
                // Fewer than four parts fail, e.g. "10.0.1".
                if (result && ipadr.Length < 4)
                {
                    result = false;
                }
                if (result)
                {
                    txtModuleIp.Text = string.Format("{0}.{1}.{2}.{3}", int.Parse(ipadr[0]), int.Parse(ipadr[1]), int.Parse(ipadr[2]), int.Parse(ipadr[3]));
                }
            }
            else
            { 
                // IPV6
                ipadr = txtModuleIp.Text.Split(':');
                int wChk = -1;
                // Each group must be at most four characters of hex. Empty groups, which come from
                // "::" or from a leading or trailing colon, are allowed.
                foreach (string wAdr in ipadr)
                {
                    try
                    {
                        wChk = -1;
                        wChk = wAdr.Length;
                        if (wChk > 4)
                        {
                            result = false;
                            break;
                        }
                        if (wAdr != "")
                        {
                            // AllowHexSpecifier parses bare hex digits, so "0db8" passes and
                            // "12g4" throws FormatException.
                            int.Parse(wAdr, System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                    }
                    catch (System.FormatException)
                    {
                        result = false;
                        break;
                    }
                }
                // 8グループ（"::"で省略時はそれ以下）
                if (result && (ipadr.Length > 9 || (ipadr.Length != 8 && !txtModuleIp.Text.Contains("::"))))
                {
                    // Without "::" the address needs exactly 8 groups, e.g. "1:2:3:4:5:6:7" fails.
                    // With "::" any count up to 9 passes, e.g. "2001:db8::1" splits into 4.
                    result = false;
                }
            }

            return result;
        }
        //------------------------------------------------------------------
        //  GPIB Addrezz 取得
        // 戻り値  -1:入力なし
        //------------------------------------------------------------------
        public int GetGpibAddr()
        {
            // The result is -1 for an empty box, 0 for non-numeric text or text below 1, and
            // otherwise the parsed value, e.g. "05" gives 5.
            int result = 0;
            if (txtModuleGpib.Text == "")
            {
                // 入力なしは range外と判断
                return -1;
            }
            if (!int.TryParse(txtModuleGpib.Text, out result) || result < 1)
            {
                result = 0;
            }
            return result;
        }
        //------------------------------------------------------------------
        //  IP Addrezz 取得
        //------------------------------------------------------------------
        public string GetIpAddr()
        {
            return txtModuleIp.Text;
        }
        // ipadress enable
        public void SetIpEnable(bool sts)
        {
            txtModuleIp.Enabled = sts;
        }
        // Full Name”\ژ¦
        public void DispFullName(int pos, string HostName, string DomainName)
        {
            // For example, pos 0, host "H" and domain "D" give "H_1.D".
            lblFullName.Text = HostName + string.Format("_{0}.", pos + 1) + DomainName;
        }
        //------------------------------------------------------------------
        //  چX گVƒpƒ‰ƒپپ[ƒ^”»’è
        //------------------------------------------------------------------
        public bool CheckNetAddrParam()
        {
            // An IP change is checked first. Otherwise an empty GPIB box counts as a change only
            // if a positive address is stored. A non-empty box is compared as text, so a stored 5
            // against "05" reports a change.
            bool result = false;

            // IP address
            if (txtModuleIp.Text != NetAddr.IpAddressV4)
            {
                result = true;
            }
            // GPIB
            else if (txtModuleGpib.Text == "")
            {
                if (NetAddr.GpibAddress > 0)
                {
                    result = true;
                }
            }
            else if (txtModuleGpib.Text != NetAddr.GpibAddress.ToString())
            {
                result = true;
            }
            return result;
        }
        // add.V1.14
        //----------------  txtModuleIp MaxLength.
        public void SetIpLength(int ipl)
        {
            // Setting 19 puts CheckIP into IPv4 mode, and any other value means IPv6 mode.
            txtModuleIp.MaxLength = ipl;
        }
        // end.V1.14
    }
}
