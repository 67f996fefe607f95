/*
 * A user control for instrument maintenance settings that reads and writes date/time, a
 * reference-clock adjustment value, per-module beep switches and per-module GPIB address and
 * terminator through NIVISA query and write calls. The owner first passes the four-entry
 * connection array with SetCommonParam, then calls DispRefAjust, which picks the first module that
 * answers "*IDN?", fills every group from the instrument and only enables the groups when every
 * read succeeds. The Apply handlers send their group's values and read them back, and FirstModule
 * chosen by DispRefAjust is the target for the date/time and reference-clock commands. The beep
 * and GPIB handlers loop over or select among the four entries instead, and the GPIB apply ends by
 * invoking dgClickIF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class RefAdjust_PreStep21 : UserControl
    {
        /// <summary>
        /// Holds the reference-clock adjustment last read back from the instrument by DispRefAjust
        /// or btnSetup_Click.
        /// </summary>
        public struct stRefAdj
        {
            public long RefAdj;
        }
        /// <summary>
        /// マルチクリック防止用デリゲート
        /// </summary>
        public delegate void delClickIF();

        /// <summary>
        /// Invoked at the end of btnGpibTrm_Click_Main after a restart is requested, so the owner
        /// must assign it before the GPIB Apply button is used.
        /// </summary>
        public delClickIF dgClickIF;
        public stRefAdj RefAdjustData;
        /// <summary>
        /// Index 0..3 maps to "Module 1".."Module 4". An entry whose ModuleNo is negative is
        /// treated as absent and skipped by every loop here.
        /// </summary>
        public NIVISA.ComOpenData[] ComOpenParam = new NIVISA.ComOpenData[4];
        /// <summary>
        /// Index into ComOpenParam for the date/time and reference-clock commands. It is set by
        /// SetCommonParam and overwritten by DispRefAjust with the first module that answers.
        /// </summary>
        int FirstModule;

        public RefAdjust_PreStep21()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 今回の設定値
        /// </summary>
        /// <param name="icp"></param>
        public void SetCommonParam(NIVISA.ComOpenData[] icp, int f_mod)
        {
            // Keeps the caller's array reference, so later changes the caller makes to its entries
            // are seen here too.
            ComOpenParam = icp;
            FirstModule = f_mod;
        }
        
        private void RefAdjust_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Writes the spinner value as "ADJREFCLK" and, only if the write succeeds, reads it back
        /// with "ADJREFCLK?" so the spinner shows what the instrument actually stored. The control
        /// is disabled for the exchange so repeated clicks cannot start another one.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            string StrBuf = "";
            bool bRes = true;

            bRes = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[FirstModule],"ADJREFCLK",new string[] {numUpDownRefClock.Value.ToString()} );
            if (bRes)
            {
                bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "ADJREFCLK?", out StrBuf);
                NIVISA.Instatnce.ComClose_processed();
                if (bRes)
                {
                    // The reply must parse as an integer within the spinner's 0..1023 range, or
                    // the parse or the assignment below throws.
                    RefAdjustData.RefAdj = Int64.Parse(StrBuf);
                    numUpDownRefClock.Value = RefAdjustData.RefAdj;
                }
            }


            this.Enabled = true;

        }
        

        /// <summary>
        /// Rebuilds the whole panel from the instrument. Every field is first reset and all four
        /// groups disabled, so any early return below leaves the panel inert rather than showing
        /// stale values.
        /// </summary>
        public void DispRefAjust()
        {
            string StrBuf = "";
            bool bRes = true;

            numUpDownH.Value = 0;
            numUpDownM.Value = 0;
            lblDefRef.Text = "---";
            numUpDownRefClock.Value = 0;
            chkBeepMod1.Enabled =false;
            chkBeepMod2.Enabled =false;
            chkBeepMod3.Enabled =false;
            chkBeepMod4.Enabled =false;
            grpBoxDateTime.Enabled = false;
            grpRefAdj.Enabled = false;
            grpBeep.Enabled = false;
            grpGpibTrm.Enabled = false;

            int i = 0;


            // Probes modules in index order and stops at the first whose "*IDN?" succeeds. If none
            // answers, i ends at 4 and the method returns with everything disabled.
            for (i = 0; i < 4; i++)
            {
                if (ComOpenParam[i].ModuleNo >=0) 
                { 
                    bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "*IDN?", out StrBuf);
                    if (bRes)break;
                }
            }
            if (i==4)return;
            
            FirstModule =i ;//最初に見つかったモジュール

            //情報の取得
            //現IFの時間
            label4.Text = dtPickNowDate.Value.ToString();

            // A failed date/time query clears the date and time fields and returns before the
            // reference-clock and module reads.
            bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "DATETIME?", out StrBuf);
            if (!bRes)
            {
                label4.Text = "";
                dtPickNowDate.Text = "";
                numUpDownH.Value = 0;
                numUpDownM.Value = 0;
                return;
            }

            // "***" is the reply treated as an unset clock. The error is shown but the method goes
            // on to read the remaining settings.
            if (StrBuf == "***")
            {
                MessageBox.Show("Maintenance Setup Error: Time is not set.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (StrBuf.Contains(","))
            {
                string[] strTime = StrBuf.Split(',');
                // Expects six comma-separated fields. The first three form "year/month/day" and
                // fields 3 and 4 give hour and minute; the sixth is not used.
                if (strTime.Length == 6)
                {
                    string buf1 = strTime[0] + "/" + strTime[1] + "/" + strTime[2];
                    // checkDate returns "" for text that does not parse or lies outside the
                    // picker's range. The picker's minimum date is then shown instead, because
                    // assigning an out-of-range date to the picker would fail.
                    if (checkDate(buf1) == "")
                    {
                        buf1 = dtPickNowDate.MinDate.ToString("yyyy/MM/dd");
                    }
                    dtPickNowDate.Text = buf1;
                    numUpDownH.Value = int.Parse(strTime[3]);
                    numUpDownM.Value = int.Parse(strTime[4]);
                }
                else
                {
                    label4.Text = "";
                    dtPickNowDate.Text = "";
                    numUpDownH.Value = 0;
                    numUpDownM.Value = 0;
                }
            }
            else 
            {
                //そもそも系が特定出来ない
                
                label4.Text = "";
                dtPickNowDate.Text = "";
                numUpDownH.Value = 0;
                numUpDownM.Value = 0;
            }


            // Shows the default reference value as raw reply text; a failed query returns with the
            // groups still disabled.
            StrBuf = "";
            //デフォルト値
            bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "ADJREFCLKDEF?", out StrBuf);
            if (!bRes)return;
            lblDefRef.Text= StrBuf;

            //Value値
            numUpDownRefClock.Value = 0;
            bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "ADJREFCLK?", out StrBuf);
            // The spinner and its Apply button are enabled only when the current value can be
            // read, and the method stops otherwise.
            if (bRes)
            {
                numUpDownRefClock.Enabled = true;
                btnSetup.Enabled = true;
            }
            else
            {
                numUpDownRefClock.Enabled = false;
                btnSetup.Enabled = false;
                return;
            }

            RefAdjustData.RefAdj = Int64.Parse(StrBuf);
            numUpDownRefClock.Value = RefAdjustData.RefAdj;


            string StrBuf2 = "";
            // Lets the per-module loop address the four address and terminator labels by index
            // instead of by name.
            List<Label> lbl_gpib = new List<Label>(new Label[] {lblGpibAddrM1,lblGpibAddrM2,lblGpibAddrM3,lblGpibAddrM4});
            List<Label> lbl_trm = new List<Label>(new Label[] {lblDelTrmM1,lblDelTrmM2,lblDelTrmM3,lblDelTrmM4} );
            // The module list is rebuilt so it only offers modules whose address and terminator
            // were read successfully.
            cmbModuleNo.Items.Clear();

            bool bbuf = false;
            // For each present module: enable its beep box, tick it when "BEEP?" answers exactly
            // "ON", then show its GPIB address and terminator. A failed "BEEP?" just leaves the
            // box as it was, but a failed address or terminator query returns before the groups
            // are enabled.
            for (i = 0; i < 4; i++)
            {
                if (ComOpenParam[i].ModuleNo >= 0)
                {

                    if (i == 0) { chkBeepMod1.Enabled = true; }
                    else if (i == 1) { chkBeepMod2.Enabled = true; }
                    else if (i == 2) { chkBeepMod3.Enabled = true; }
                    else if (i == 3) { chkBeepMod4.Enabled = true; }

                    bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "BEEP?", out StrBuf);
                    if (bRes)
                    {
                        if (StrBuf == "ON") { bbuf = true; }else{bbuf = false;}
                        if (i == 0) { chkBeepMod1.Checked = bbuf; }
                        else if (i == 1) { chkBeepMod2.Checked =bbuf; }
                        else if (i == 2) { chkBeepMod3.Checked = bbuf; }
                        else if (i == 3) { chkBeepMod4.Checked = bbuf; }
                    }

                    if (ComOpenParam[i].ModuleNo < 0) 
                    {
                        lbl_gpib[i].Text = "";
                        lbl_trm[i].Text = "";
                    }
                    else
                    {
                        bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "GPIBADDR?", out StrBuf2);
                        if (!bRes) return;
                        lbl_gpib[i].Text = StrBuf2;
                        bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "TRM?", out StrBuf2);
                        if (!bRes) return;
                        lbl_trm[i].Text = StrBuf2;

                        cmbModuleNo.Items.Add("Module " + (i+1).ToString());
                        // Only the first module added gets its address and terminator copied into
                        // the setting controls, so the selector starts on the lowest present
                        // module.
                        if (cmbModuleNo.Text =="")
                        {
                            cmbModuleNo.Text = "Module " + (i + 1).ToString();
                            numUpDownGpibAddr.Value = int.Parse(lbl_gpib[i].Text);
                            cmbTerm.Text = lbl_trm[i].Text;
                        }

                    }
                }
            }

            // Reached only when every read above succeeded.
            grpBoxDateTime.Enabled = true;
            grpRefAdj.Enabled = true;
            grpBeep.Enabled = true;
            grpGpibTrm.Enabled = true;

            NIVISA.Instatnce.ComClose_processed();
        }

        /// <summary>
        /// 日時が変な値だとエラーになるのでチェックしてダメならblankを返す
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        private string checkDate(string strDate)
        {
            // Returns the date reformatted as "yyyy/MM/dd" when it parses and falls within the
            // picker's MinDate..MaxDate, and "" otherwise. The catch also turns any exception into
            // "".
            string r;
            DateTime dt;
            try
            {
                if (DateTime.TryParse(strDate, out dt))
                {
                    if (dt >= dtPickNowDate.MinDate && dt <= dtPickNowDate.MaxDate)
                    {
                        r = dt.ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        r = "";
                    }
                }
                else
                {
                    r = "";
                }
            }
            catch { r = ""; }

            return (r);
        }
        
        /// <summary>
        /// Builds the "YYYY,MM,DD,hh,mm,ss" string from the picker date and the hour and minute
        /// spinners, writes it as "DATETIME", then reads the clock back to confirm.
        /// </summary>
        private void btnDateTimeSet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            string StrBuf = "";
            bool bRes = true;


            string Sdt="";
            string buf;

            // The picker value is checked against its own range first; an out-of-range date stops
            // here with the control re-enabled.
            buf = checkDate(dtPickNowDate.Value.ToString("yyyy/MM/dd"));
            if (buf == "") 
            {
                MessageBox.Show("Maintenance Setup Error: Time is not set.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Enabled = true;
                return; 
            }

            // Each part is zero-padded to fixed width, e.g. hour 7 becomes "07", and seconds are
            // always sent as "00".
            buf = dtPickNowDate.Value.Year.ToString();
            Sdt = Sdt + buf.PadLeft(4, '0') + ",";
            buf = dtPickNowDate.Value.Month.ToString();
            Sdt = Sdt + buf.PadLeft(2, '0') + ",";
            buf = dtPickNowDate.Value.Day.ToString();
            Sdt = Sdt + buf.PadLeft(2, '0') + ",";
            buf = numUpDownH.Value.ToString();
            Sdt = Sdt + buf.PadLeft(2, '0') + ",";
            buf = numUpDownM.Value.ToString();
            Sdt = Sdt + buf.PadLeft(2, '0') + ",";
            buf = "0";
            Sdt = Sdt + buf.PadLeft(2, '0');

            QuaveVex.Form1.WriteTraceLog("SET TIME", "btnDateTimeSet_Click", " SET TIME=" +  Sdt);

            bRes = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[FirstModule],"DATETIME",new string[] {Sdt});

            bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "DATETIME?", out StrBuf);

            if (bRes) 
            {
                // The reply's last two characters (the seconds) are replaced by "00" before
                // comparing, so a clock that has already ticked past the minute's start, e.g. a
                // reply ending ",37", still matches the ",00" that was sent.
                string strRet = StrBuf.Substring(0, StrBuf.Length - 2) + "00";
                if (strRet != Sdt)
                {
                    MessageBox.Show(string.Format("Network Error: Command (DATETIME {0})", Sdt), "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop); 
                    bRes = false;
                }
            }

            NIVISA.Instatnce.ComClose_processed();
            this.Enabled = true;
        }
        
        /// <summary>
        /// Disables the control around the beep update so it cannot be re-entered.
        /// </summary>
        private void btnBeepON_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            btnBeepON_Click_Main();
            this.Enabled = true;
        }

        /// <summary>
        /// Sends "BEEP ON" or "BEEP OFF" to each present module from its checkbox, then checks
        /// "*ESR?". The first failed call or error status stops the loop, so later modules keep
        /// their previous setting.
        /// </summary>
        private void btnBeepON_Click_Main()
        {
            string strCom = "OFF";
            bool bbuf = false;
            bool bRes=false;
            string StrBuf;
            for (int i = 0; i < 4; i++)
            {
                if (ComOpenParam[i].ModuleNo >= 0)
                {
                    if (i == 0) { bbuf = chkBeepMod1.Checked; }
                    else if (i == 1) { bbuf = chkBeepMod2.Checked; }
                    else if (i == 2) { bbuf = chkBeepMod3.Checked; }
                    else if (i == 3) { bbuf = chkBeepMod4.Checked; }

                    if (bbuf) { strCom = "ON"; } else { strCom = "OFF"; }
                    
                    bRes = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[i],"BEEP",new string[] {strCom});
                    if (!bRes) return;
                    bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "*ESR?", out StrBuf);
                    NIVISA.Instatnce.ComClose_processed();

                    if (!bRes) return;

                    if (Common.IsESRError(StrBuf))
                    {
                        MessageBox.Show("Maintenance Setup Error: BEEP", "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the control around the address and terminator update so it cannot be
        /// re-entered.
        /// </summary>
        private void btnGpibTrm_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            btnGpibTrm_Click_Main();
            this.Enabled = true;
        }

        /// <summary>
        /// After confirmation and validation, writes the address and the terminator to the selected
        /// module, checking "*ESR?" after each, then asks the instrument to restart. Any failure
        /// returns silently before the restart and before dgClickIF.
        /// </summary>
        private void btnGpibTrm_Click_Main()
        {
            bool bCancel = true;//設定を行わないためのフラグ

            bool bRes=false;
            string StrBuf;

            //設定をしますか？
            DialogResult cfm = MessageBox.Show("After setting the parameters, the instrument will restart.\r\nDo you want to start the set of parameters?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (cfm == DialogResult.No)
            {
                return;
            }
            
            //モジュールの選択が出来て居ない場合は変更不可
            for (int i = 0; i < cmbModuleNo.Items.Count;i++ )
            {
                // The selector text must equal one of the listed modules; an empty selection, e.g.
                // when no module was read, counts as invalid.
                if (cmbModuleNo.Text == cmbModuleNo.Items[i].ToString())
                {
                    bCancel = false;
                    break;
                }
            }
            if (bCancel)
            {
                MessageBox.Show("Please set correctly the module number.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //GPIB番号は1～30
            if (numUpDownGpibAddr.Value < 1 || numUpDownGpibAddr.Value > 30)
            {
                MessageBox.Show("GPIB address is invalid.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //終端子
            bCancel = true;
            for (int i = 0; i < cmbTerm.Items.Count; i++)
            {
                if (cmbTerm.Text == cmbTerm.Items[i].ToString())
                {
                    bCancel = false;
                    break;
                }
            }
            if (bCancel)
            {
                MessageBox.Show("Terminator setting is incorrect.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int Len = cmbModuleNo.Text.Length;

            // The module index comes from the text's last character, e.g. "Module 3" gives 3 - 1 =
            // 2. This relies on the single-digit labels built in DispRefAjust.
            int mNO = int.Parse(cmbModuleNo.Text.Substring(Len - 1, 1)) - 1;
            

            // The address is sent as the spinner's display text, not as its numeric Value.
            bRes = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[mNO], "GPIBADDR", new string[] { numUpDownGpibAddr.Text }); 
            if (!bRes) return;
            bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[mNO], "*ESR?", out StrBuf);
            if (!bRes) return;
            if (Common.IsESRError(StrBuf))
            {
                return;
            }
            
            bRes = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[mNO], "TRM", new string[] { cmbTerm.Text });
            NIVISA.Instatnce.ComClose_processed();
            if (!bRes) return;
            bRes = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[mNO], "*ESR?", out StrBuf);
            if (!bRes) return;
            if (Common.IsESRError(StrBuf))
            {
                return;
            }

            //再起動
            bRes = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[mNO], "NETRESTART", new string[] {});
            QuaveVex.Form1.WriteTraceLog("Mainte-Set", "btnGpibTrm_Click", "NETRESTART");
            // When the restart write succeeds, Form1's IP_BUF and IP_BUF_Port arrays are emptied
            // to length 0.
            if (bRes)
            {
                Array.Resize(ref Form1.IP_BUF, 0);
                Array.Resize(ref Form1.IP_BUF_Port, 0);
            }
            
            dgClickIF();

        }

        /// <summary>
        /// An empty or "-" address box is refilled from the selected module's address label, or 1
        /// if the label is empty or no module is selected. Focus then returns to the box; any other
        /// text goes through the shared refresh.
        /// </summary>
        private void numUpDownGpibAddr_Leave(object sender, EventArgs e)
        {
            string sModule="";
            int iaddr = 0;
            if ((numUpDownGpibAddr.Text == "") || (numUpDownGpibAddr.Text == "-"))
            {
                sModule = cmbModuleNo.Text;
                
                if (sModule == "Module 1") 
                { 
                    if (lblGpibAddrM1.Text == ""){ iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM1.Text); } 
                }
                else if (sModule == "Module 2") 
                {
                    if (lblGpibAddrM2.Text == ""){ iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM2.Text); } 
                }
                else if (sModule == "Module 3") 
                { 
                    if (lblGpibAddrM3.Text == ""){ iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM3.Text); } 
                }
                else if (sModule == "Module 4") 
                { 
                    if (lblGpibAddrM4.Text == ""){ iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM4.Text); } 
                }
                else { iaddr = 1; }
                
                numUpDownGpibAddr.Value = iaddr;
                numUpDownGpibAddr.Text = iaddr.ToString();
                numUpDownGpibAddr.Focus();
                return;
            }

            numUpDownReflesh(sender, e);
        }

        /// <summary>
        /// Loads the chosen module's address and terminator labels into the setting controls. An
        /// empty address label gives 1, and an unrecognised selection gives address 1 and "CRLF".
        /// </summary>
        private void cmbModuleNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sModule="";
            int iaddr = 0;
            string sDel = "";

            sModule = cmbModuleNo.Text;

            if (sModule == "Module 1")
            {
                if (lblGpibAddrM1.Text == "") { iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM1.Text); }
                sDel = lblDelTrmM1.Text;
            }
            else if (sModule == "Module 2")
            {
                if (lblGpibAddrM2.Text == "") { iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM2.Text); }
                sDel = lblDelTrmM2.Text;
            }
            else if (sModule == "Module 3")
            {
                if (lblGpibAddrM3.Text == "") { iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM3.Text); }
                sDel = lblDelTrmM3.Text;
            }
            else if (sModule == "Module 4")
            {
                if (lblGpibAddrM4.Text == "") { iaddr = 1; } else { iaddr = int.Parse(lblGpibAddrM4.Text); }
                sDel = lblDelTrmM4.Text;
            }
            else { iaddr = 1; sDel = "CRLF"; }
            // Value and Text are both set so the display updates at once even if Value did not
            // change.
            numUpDownGpibAddr.Value = iaddr;
            numUpDownGpibAddr.Text = iaddr.ToString();
            cmbTerm.Text = sDel;

        }

        /// <summary>
        /// コンポーネントがLeaveしたとき 或いはデータ変更時に表示を更新させる
        /// 数値以外であった場合には起動時のデフォルト値を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numUpDownReflesh(object sender, EventArgs e)
        {
            // Shared Leave handler for the spinners. A box left empty or holding only "-" shows
            // its current Value again instead of the partial text.
            NumericUpDown numUD = (NumericUpDown)sender;
            if (numUD.Text == "-" || numUD.Text == "")
            {
                numUD.Text = numUD.Value.ToString();
            }
        }
    }
}
