using System;
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// The units whose network settings were skipped (shown modeless; closing it lets formNetworkSetup close)
    /// </summary>
    public partial class FormNet_Error : Form
    {
        public FormNet_Error()
        {
            InitializeComponent();
            for (int i = 0; i < formNetworkSetup.TempHeader.UnitCnt; i++)
            {
                if (formNetworkSetup.TempParam[i].Net_OUT == Form1.NetOut_Send_Skip || formNetworkSetup.TempParam[i].Net_OUT == Form1.NetOut_Send_Error)
                {
                    lstUnit.Items.Add("MT8870A (S/N: " + formNetworkSetup.TempParam[i].UnitSn + ", Ver " + formNetworkSetup.TempParam[i].FpgaVer + ")");
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormNet_Error_FormClosed(object sender, FormClosedEventArgs e)
        {
            formNetworkSetup.formNetworkSetup_Close = 1;
        }
    }
}
