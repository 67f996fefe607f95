/*
 * Groups two target rows under one module box and gives callers index-based access to each row's
 * fields. Index 0 is ucSetTarget1 and index 1 is ucSetTarget2; any other targetNum throws from the
 * list indexer. Rows use "---" as a marker for unknown device values: SetMpsUnknownValue writes
 * it, and CopyNewSubnetValue reads it to decide whether the new-mask box gets the current mask or
 * is blanked and disabled.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class ucSetModule : UserControl
    {
        /// <summary>
        /// Filled once in the constructor; its order fixes which row each targetNum reaches.
        /// </summary>
        private List<ucMpsSetTarget> ListUcMpsSetTrg;

        public ucSetModule()
        {
            InitializeComponent();

            ListUcMpsSetTrg = new List<ucMpsSetTarget>();
            ListUcMpsSetTrg.Add(ucSetTarget1);
            ListUcMpsSetTrg.Add(ucSetTarget2);

            // Gives the rows the titles "Target 1:" and "Target 2:", replacing the designer text.
            for (int i = 0; i < 2; ++i)
            {
                ListUcMpsSetTrg[i].MpsSetModTrgLabel.Text = "Target " + string.Format("{0}", i + 1) + ":";
            }
        }

        // module card values
        public GroupBoxControl MpsSetModuleGroupBox { get { return gbSetModule; } }

        /// <summary>
        /// Blanks every field of both rows and re-enables both input boxes, undoing any disabling
        /// done by SetMpsUnknownValue, CopyNewSubnetValue or the enable setters.
        /// </summary>
        public void ClearValue()
        {
            for (int i = 0; i < 2; ++i)
            {
                // new ip address
                ListUcMpsSetTrg[i].tbSetNewIpVal.Text = "";
                // new subnet mask
                ListUcMpsSetTrg[i].tbSetNewMaskVal.Text = "";
                // target ip address
                ListUcMpsSetTrg[i].lblSetTargetIpVal.Text = "";
                // current ip address
                ListUcMpsSetTrg[i].lblSetMpsIpVal.Text = "";
                // current subnet mask
                ListUcMpsSetTrg[i].lblSetMpsMaskVal.Text = "";
                // current serial number
                ListUcMpsSetTrg[i].lblSetMpsSerialVal.Text = "";
                // current bank number
                ListUcMpsSetTrg[i].lblSetMpsBankVal.Text = "";

                ListUcMpsSetTrg[i].tbSetNewIpVal.Enabled = true;
                ListUcMpsSetTrg[i].tbSetNewMaskVal.Enabled = true;
            }
        }

        /// <summary>
        /// The accessors below each reach one control of the row chosen by targetNum; calling a
        /// setter without a value clears the field.
        /// </summary>
        public void SetNewIpValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].tbSetNewIpVal.Text = value;
        }
        public string GetNewIpValue(int targetNum)
        {
            return ListUcMpsSetTrg[targetNum].tbSetNewIpVal.Text;
        }
        public void SetNewIpEnable(int targetNum, bool enable)
        {
            ListUcMpsSetTrg[targetNum].tbSetNewIpVal.Enabled = enable;
        }
        public bool GetNewIpEnable(int targetNum)
        {
            return ListUcMpsSetTrg[targetNum].tbSetNewIpVal.Enabled;
        }

        public void SetNewSubnetValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].tbSetNewMaskVal.Text = value;
        }
        public string GetNewSubnetValue(int targetNum)
        {
            return ListUcMpsSetTrg[targetNum].tbSetNewMaskVal.Text;
        }
        public void SetNewSubnetEnable(int targetNum, bool enable)
        {
            ListUcMpsSetTrg[targetNum].tbSetNewMaskVal.Enabled = enable;
        }
        public bool GetNewSubnetEnable(int targetNum)
        {
            return ListUcMpsSetTrg[targetNum].tbSetNewMaskVal.Enabled;
        }

        public void SetTargetIpValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].lblSetTargetIpVal.Text = value;
        }
        public void SetMpsIpValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].lblSetMpsIpVal.Text = value;
        }
        public void SetMpsSubnetValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].lblSetMpsMaskVal.Text = value;
        }
        public void SetMpsSerialValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].lblSetMpsSerialVal.Text = value;
        }
        public void SetMpsBankValue(int targetNum, string value = "")
        {
            ListUcMpsSetTrg[targetNum].lblSetMpsBankVal.Text = value;
        }
        /// <summary>
        /// Marks one row's device values unknown and blanks and disables its new-mask box; the
        /// new-IP box keeps its text and state.
        /// </summary>
        public void SetMpsUnknownValue(int targetNum)
        {
            ListUcMpsSetTrg[targetNum].lblSetMpsIpVal.Text = "---";
            ListUcMpsSetTrg[targetNum].lblSetMpsMaskVal.Text = "---";
            ListUcMpsSetTrg[targetNum].lblSetMpsSerialVal.Text = "---";
            ListUcMpsSetTrg[targetNum].lblSetMpsBankVal.Text = "---";
            ListUcMpsSetTrg[targetNum].tbSetNewMaskVal.Text = "";

            ListUcMpsSetTrg[targetNum].tbSetNewMaskVal.Enabled = false;
        }

        /// <summary>
        /// Copies each row's target IP into its new-IP box, even when the target IP is empty.
        /// </summary>
        public void CopyNewIpValue()
        {
            for (int i = 0; i < 2; ++i)
            {
                ListUcMpsSetTrg[i].tbSetNewIpVal.Text = ListUcMpsSetTrg[i].lblSetTargetIpVal.Text;
            }
        }

        public void CopyNewSubnetValue()
        {
            for (int i = 0; i < 2; ++i)
            {
                // Only the exact "---" text counts as unknown, so any other mask text, empty
                // included, is copied into the box, which keeps its current enabled state.
                if (ListUcMpsSetTrg[i].lblSetMpsMaskVal.Text == "---")
                {
                    ListUcMpsSetTrg[i].tbSetNewMaskVal.Text = "";
                    ListUcMpsSetTrg[i].tbSetNewMaskVal.Enabled = false;
                }
                else
                {
                    ListUcMpsSetTrg[i].tbSetNewMaskVal.Text = ListUcMpsSetTrg[i].lblSetMpsMaskVal.Text;
                }
            }
        }
    }
}
