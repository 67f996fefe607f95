/*
 * A user control that shows firmware upgrade results as rows in a read-only grid inside a titled
 * group box. ClearDisp sets the title and empties the grid. GetCommonParam queries one module over
 * NIVISA and returns the unit serial, module serial, result text, package version, control FPGA
 * version and a row colour. SetUpgradeRow appends those values as one coloured row, so callers
 * pass GetCommonParam's outputs to SetUpgradeRow for each module after clearing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace QuaveVex
{
    public partial class UpgradeResult : UserControl
    {
        public UpgradeResult()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------------------
        //  ƒXƒ^[ƒgƒyپ[ƒW‚Ì•\ژ¦
        //--------------------------------------------------------------------------------
        public void ClearDisp(string ope_name)
        {
            grpUpRst.Text = ope_name;

            // DataGridViewڈمژw’ès‚ج“ا‚dچيڈœ
            while (dataGridView1.RowCount > 0)
            {
                // Removing from the front until RowCount reaches zero relies on the designer
                // setting AllowUserToAddRows to false, so every counted row is a removable data
                // row.
                dataGridView1.Rows.RemoveAt(0);
            }
        }
        //---------------------------------------------------------------------------------
        //  بêچs“depx
        //---------------------------------------------------------------------------------
        public void GetCommonParam(NIVISA.ComOpenData[] icp, int f_mod, int nivisaTimeout,
            out string UnitSN, out string ModuleSN, out string UpResult, out string PackageVer, out string CtrlFPGAVer,
            out Color Save_Color)
        {
            // These defaults (white, empty strings) are what the caller gets back if the
            // ComAutoDict query fails.
            Save_Color = Color.White;
            // f_mod is the index of the module's connection in icp.
            int j = f_mod;
            UnitSN = "";
            ModuleSN = "";
            UpResult = "";
            PackageVer = "";
            CtrlFPGAVer = "";
            string ret = "";
            int retVer = 0;


            System.Console.WriteLine("GetCommonParam START");
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();




            bool r = true;
            NIVISA NV = new NIVISA();
            NV.NIVISA_Timeout = nivisaTimeout;

            System.Collections.Generic.Dictionary<string, string> dicParam = new System.Collections.Generic.Dictionary<string, string>();
            System.Collections.Generic.Dictionary<string, string> dicQuery = new System.Collections.Generic.Dictionary<string, string>();

            // Each key is a query to send; after a successful ComAutoDict the code reads each
            // key's value as that query's reply.
            dicParam.Add("SYSVER?", "");
            dicParam.Add("SYSSERIAL?", "");
            dicParam.Add("FIRMUPDATE?", "");
            dicParam.Add("MFINFO?", "");


            // Only MFINFO? has an entry in dicQuery, paired with "6", and ComAutoDict receives it
            // alongside dicParam.
            dicQuery.Add("MFINFO?", "6");



            r = NV.ComAutoDict(icp[j], NIVISA.ComAutoType.eQUERY, dicParam, dicQuery);
            if (r)
            {
                // The numeric form of the SYSVER? reply is used only to choose between the two
                // *IDN? calls below.
                retVer = Form1.GetNumVersion(dicParam["SYSVER?"]);
                PackageVer = dicParam["SYSVER?"];
                ModuleSN = dicParam["SYSSERIAL?"];
                CtrlFPGAVer = UpgradeCommon.GetCtrlVersionString(dicParam["MFINFO?"]);
                ret = dicParam["FIRMUPDATE?"];
                // Replies other than "0", "1" or "2" leave UpResult empty and the row white. The
                // "\n" in the failure texts shows as a line break because Column3 wraps and rows
                // auto-size to their cells.
                switch (ret)
                {
                    case "0":
                        UpResult = "Firmware or Control FPGA successfully upgraded";
                        break;
                    case "1":
                        UpResult = "Upgrade failed.  No changes were made.  \nTry the installation again.";
                        Save_Color = Color.Red;
                        break;
                    case "2":
                        UpResult = "Upgrade failed and recovery was not successful.  There may be a hardware problem.  \nTry the installation again.";
                        Save_Color = Color.Red;
                        break;
                }

                // At a numeric version of 10519 or above, the *IDN? query is sent with an extra
                // "1" argument.
                if (retVer >= 10519)
                {
                    r = NV.ComAutoQuery(icp[j], "*IDN?", out ret, "1");         // l”•‚ج‚ف‚ج‚»‚ج‚ـ‚ـ
                }
                else
                {
                    r = NV.ComAutoQuery(icp[j], "*IDN?", out ret);              // l”•‚àپA7ŒإگF
                }
                if (r)
                {
                    // The third comma-separated field of the *IDN? reply becomes the unit serial,
                    // e.g. "A,B,X123,C" gives "X123".
                    string[] idnFields = ret.Split(',');
                    UnitSN = idnFields[2];
                }
            }


            // The elapsed milliseconds for the whole query sequence are written to the console.
            sw.Stop();
            System.Console.WriteLine("GetCommonParam END " + sw.ElapsedMilliseconds.ToString());

        }
        //---------------------------------------------------------------------------------
        //  بêچs’اگ‰mپA•\ژ¦
        //---------------------------------------------------------------------------------
        public void SetUpgradeRow(string UnitSN, string ModuleSN, string UpResult, string PackageVer, string CtrlFPGAVer, Color Save_Color)
        {
            // DataGridViewڈمژw’ès‚ج“ا‚d’اگ‰
            this.dataGridView1.Rows.Add(UnitSN, ModuleSN, UpResult, PackageVer, CtrlFPGAVer);
            // The new row is the last one because Rows.Add appends and users cannot add rows, so
            // RowCount - 1 indexes it.
            dataGridView1.Rows[dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = Save_Color;

            // ‘I‘ً‚·‚éگFپinot Grayپj
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Selection is set to one full row at a time, and this is reapplied on every added
            // row.
            dataGridView1.MultiSelect = false;

        }
    }
}
