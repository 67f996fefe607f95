using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// What the firmware upgrade screens (ModuleUpgrade, AllUpgrade, UpgradeResult) share
    /// </summary>
    public static class UpgradeCommon
    {
        /// <summary>
        /// The selected file is a Control-FPGA installer of the MT8870A chassis (its name holds "MT887")
        /// </summary>
        public static bool IsFirmwareInstaller(DataGridView files)
        {
            foreach (DataGridViewRow row in files.SelectedRows)
            {
                if (Convert.ToString(row.Cells[(int)Form1.Columns.FILENAME].Value).IndexOf("MT887") != -1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the instruments with the VXI-11 discovery over the search addresses and asks each its module serial:
        /// address -> SYSSERIAL? reply
        /// </summary>
        public static Dictionary<string, string> SearchModuleSerials()
        {
            Dictionary<string, string> serials = new Dictionary<string, string>();
            foreach (VXI_11_DiscoveryLib.DeviceInfo device in Form1.DiscoverInstruments(new VXI_11_DiscoveryLib.Vxi11Search()))
            {
                string serial;
                if (NIVISA.Instatnce.ComAutoQuery(NIVISA.AddressOpenData(device.m_strIPAddress), "SYSSERIAL?", out serial))
                {
                    serials.Add(device.m_strIPAddress, serial);
                }
            }
            return serials;
        }

        /// <summary>
        /// More than one node is checked
        /// </summary>
        public static bool IsMultiSelect(TreeView tree)
        {
            int checkedCnt = 0;
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Checked)
                {
                    checkedCnt++;
                }
            }
            return checkedCnt > 1;
        }

        /// <summary>
        /// Reads the Control FPGA version (MFINFO? 6) after the upgrade
        /// </summary>
        public static void GetCtrlFPGAVersion(NIVISA visa, NIVISA.ComOpenData data, string preVer,
            ref string fpgaVer, ref string resultMsg, ref string resultCode)
        {
            string reply;
            if (!visa.ComAutoQuery(data, "MFINFO?", out reply, "6"))
            {
                resultCode = "-1";
                resultMsg = "Communication error";
                return;
            }
            fpgaVer = GetCtrlVersionString(reply);
            if (resultCode == "0" && fpgaVer != preVer)
            {
                resultMsg = "Control FPGA successfully upgraded";
            }
        }

        /// <summary>
        /// "Main Frame FPGA"/06.00.01 -> 06.00.01
        /// </summary>
        public static string GetCtrlVersionString(string mfinfo6Reply)
        {
            string[] infos = mfinfo6Reply.Split('/');
            return (infos.Length > 1) ? infos[1].Trim() : "";
        }
    }
}
