/*
 * A WinForms user control for maintenance settings of up to four instrument modules, each reached
 * through an entry of a NIVISA.ComOpenData array. DispRefAjust reads the current state: date and
 * time, reference clock adjustment and its default, beep and terminator for each module, and GPIB
 * addresses. It enables the setting groups only when every one of those queries succeeds. Each
 * Apply handler disables the control, writes a command to the first module found by
 * Common.FindFirstModuleNo (or to each module for beep and terminator), checks a read-back or
 * *ESR?, and re-enables the control. SetCommonParam supplies the array and first module, and
 * RefAdjustData.Version and dgClickIF are read here but set by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuaveVex                           // ver21 add "LF"連接
{
    public partial class RefAdjust : UserControl
    {
        /// <summary>
        /// Threshold compared with RefAdjustData.Version for the chosen module in
        /// btnTrm_Click_Main. Below it, a terminator change asks for confirmation and is followed
        /// by NETRESTART. At or above it, the label is updated and TRM? is read again instead.
        /// </summary>
        public const int VerStep21 = 10300;
        /// <summary>
        /// RefAdj keeps the last ADJREFCLK value read from the instrument. Version is indexed by
        /// module number 0 to 3 and is only read in this file, so it must be filled in before the
        /// terminator Apply is used.
        /// </summary>
        public struct stRefAdj
        {
            public Int64 RefAdj;
            public int[] Version;
        }

        /// <summary>
        /// Callback signature invoked after a NETRESTART command has been sent.
        /// </summary>
        public delegate void delClickIF();               // "Apply"ボタン押下時のリターン用
        /// <summary>
        /// Called without a null check after NETRESTART in the GPIB and older-module terminator
        /// paths, so it must be assigned before those buttons are used.
        /// </summary>
        public delClickIF dgClickIF;                               // "Apply"ボタン押下時のリターン用

        /// <summary>
        /// One slot per module, indexed 0 to 3. A slot whose ModuleNo is negative is skipped by the
        /// beep loops. The default array is replaced by SetCommonParam.
        /// </summary>
        public NIVISA.ComOpenData[] ComOpenParam = new NIVISA.ComOpenData[4];
        public stRefAdj RefAdjustData = new stRefAdj();
        /// <summary>
        /// Index of the module used for single-target commands. It is passed by ref to
        /// Common.FindFirstModuleNo before each use, so that call may change it.
        /// </summary>
        private int FirstModule;

        /// <summary>
        /// Builds the designer controls only. No instrument access happens until DispRefAjust or an
        /// Apply button runs.
        /// </summary>
        public RefAdjust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="icp">Instrument Communication parameter</param>
        /// <param name="f_mod"></param>
        public void SetCommonParam(NIVISA.ComOpenData[] icp, int f_mod)
        {
            // Assigns the caller's array reference, so the control and the caller share the same
            // ComOpenData array.
            ComOpenParam = icp;
            FirstModule = f_mod;
        }

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefAdjust_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Disabling the whole control blocks further clicks while the blocking I/O runs. Each
            // exit path below sets Enabled back to true.
            this.Enabled = false;
            string rcv = "";
            bool rslt = false;

            // When no module is found, nothing is sent and the control is re-enabled.
            if (!Common.FindFirstModuleNo(ref ComOpenParam, ref FirstModule))
            {
                this.Enabled = true;
                return;
            }

            // The value comes from the numeric control, which is limited to 0 to 1023, and is sent
            // as its decimal text, for example "123".
            rslt = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[FirstModule], "ADJREFCLK", new string[] { numUpDownRefClock.Value.ToString() });
            if (rslt)
            {
                // Reads the value back so the control shows what the instrument reports rather
                // than what was typed.
                rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "ADJREFCLK?", out rcv);
                // The close call is reached only when the write succeeded.
                NIVISA.Instatnce.ComClose_processed();
                if (rslt)
                {
                    // The reply is stored in RefAdjustData before it is pushed to the control, so
                    // the field and the display stay the same.
                    RefAdjustData.RefAdj = Int64.Parse(rcv);
                    numUpDownRefClock.Value = RefAdjustData.RefAdj;
                }
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Get Data & View
        /// </summary>
        public void DispRefAjust()
        {
            // Everything is reset and disabled first. Any failed mandatory query below returns
            // early, leaving placeholders and disabled groups, because the block that enables the
            // groups runs only at the very end.
            String rcv = "";
            bool rslt = true;

            numUpDownH.Value = 0;
            numUpDownM.Value = 0;
            lblDefRef.Text = "---";
            numUpDownRefClock.Value = 0;

            chkBeepMod1.Enabled = false;
            chkBeepMod2.Enabled = false;
            chkBeepMod3.Enabled = false;
            chkBeepMod4.Enabled = false;
            grpBoxDateTime.Enabled = false;
            grpRefAdj.Enabled = false;
            grpBeep.Enabled = false;
            grpGpib.Enabled = false;
            grpTrm.Enabled = false;
            btnTrm.Enabled = false;
            cmbModuleNo.Enabled = false;
            cmbTerm.Enabled = false;

            lblDelTrmM1.Text = "";
            lblDelTrmM2.Text = "";
            lblDelTrmM3.Text = "";
            lblDelTrmM4.Text = "";

            // With no module found, the control stays in its reset, disabled state.
            if (!Common.FindFirstModuleNo(ref ComOpenParam, ref FirstModule))
            {
                return;
            }


            #region 時刻設定 GPIB Queryコマンド

            // label4 is hidden and disabled in the designer, so this text is never visible.
            label4.Text = dtPickNowDate.Value.ToString();
            // The reply is expected as six comma-separated fields: year, month, day, hour, minute
            // and second. This matches the string btnDateTimeSet builds.
            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "DATETIME?", out rcv);

            if (rslt == false)
            {
                label4.Text = "";
                dtPickNowDate.Text = "";
                numUpDownH.Value = 0;
                numUpDownM.Value = 0;
                return;
            }

            // This reply shows an error but leaves the reset date values and goes on to the clock
            // queries.
            if (rcv == "***")
            {
                MessageBox.Show("Maintenance Setup Error: Time is not set."
                               , "Message"
                               , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (rcv.Contains(","))
            {
                string[] strbuf = rcv.Split(',');
                if (strbuf.Length == 6)
                {
                    // Joins the first three fields as year/month/day text so that checkDate can
                    // parse it.
                    string dt = strbuf[0] + "/" + strbuf[1] + "/" + strbuf[2];
                    // An empty result means the text is unparsable or outside the picker's range.
                    // The picker's MinDate is used instead, so the assignment to Value below stays
                    // within range.
                    if (checkDate(dt) == "")
                    {
                        dt = dtPickNowDate.MinDate.ToString("yyyy/MM/dd");
                    }

                    dtPickNowDate.Value = DateTime.Parse(dt);
                    // Fields 3 and 4 fill the hour and minute; the seconds field is not used.
                    numUpDownH.Value = int.Parse(strbuf[3]);
                    numUpDownM.Value = int.Parse(strbuf[4]);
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
                label4.Text = "";
                dtPickNowDate.Text = "";
                numUpDownH.Value = 0;
                numUpDownM.Value = 0;
            }
            #endregion

            #region 基準クロック Adjust Query Cmd
            rcv = "";
            // The default adjustment is shown as raw reply text and is not parsed.
            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "ADJREFCLKDEF?", out rcv);
            if (rslt == false)
            {
                return;
            }

            lblDefRef.Text = rcv;
            numUpDownRefClock.Value = 0;
            // The current adjustment is parsed and copied into both RefAdjustData and the numeric
            // control. If the query fails, the editor and Apply button are disabled and the
            // refresh stops.
            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "ADJREFCLK?", out rcv);
            if (rslt)
            {
                numUpDownRefClock.Enabled = true;
                btnSetup.Enabled = true;
                RefAdjustData.RefAdj = int.Parse(rcv);
                numUpDownRefClock.Value = RefAdjustData.RefAdj;
            }
            else
            {
                numUpDownRefClock.Enabled = false;
                btnSetup.Enabled = false;
                return;
            }
            #endregion

            #region Beep Query Cmd
            // The module list is rebuilt from only the modules that answer BEEP?. Clearing it also
            // empties Text, so the first module that answers becomes the selection below.
            cmbModuleNo.Items.Clear();
            // Indexed by module number, so lbl_trm[i] is the terminator label of module i+1.
            List<Label> lbl_trm = new List<Label>() { lblDelTrmM1, lblDelTrmM2, lblDelTrmM3, lblDelTrmM4 };
            bool b_onoff = false;

            // Starts at FirstModule, so slots before the first found module are not queried here.
            for (int i = FirstModule; i < 4; i++)
            {

                // A negative ModuleNo marks an unused slot, and that slot's checkbox stays
                // disabled.
                if (ComOpenParam[i].ModuleNo >= 0)
                {
                        rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "BEEP?", out rcv);
                        if (rslt)
                        {                           
                            // Any reply other than exactly "ON" is shown as off.
                            if (rcv == "ON")
                            {
                                b_onoff = true;
                            }
                            else
                            {
                                b_onoff = false;
                            }

                            if (i == 0)
                            {
                                chkBeepMod1.Enabled = true;
                            }
                            else if (i == 1)
                            {
                                chkBeepMod2.Enabled = true;
                            }
                            else if (i == 2)
                            {
                                chkBeepMod3.Enabled = true;
                            }
                            else if (i == 3)
                            {
                                chkBeepMod4.Enabled = true;                             
                            }

                            if (i == 0)
                            {
                                chkBeepMod1.Checked = b_onoff;
                            }
                            else if (i == 1)
                            {
                                chkBeepMod2.Checked = b_onoff;
                            }
                            else if (i == 2)
                            {
                                chkBeepMod3.Checked = b_onoff;
                            }
                            else if (i == 3)
                            {
                                chkBeepMod4.Checked = b_onoff;
                            }

                            // A failed TRM? query ends the whole refresh, so the GPIB query is
                            // skipped and the groups stay disabled.
                            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "TRM?", out rcv);
                            if (rslt == false)
                            {
                                return;
                            }

                            // The raw reply becomes the label text and is later copied into
                            // cmbTerm.
                            lbl_trm[i].Text = rcv;

                            // ver21
                            cmbModuleNo.Items.Add("Module " + (i + 1).ToString());

                            // Only the first module that answers sets the module and terminator
                            // selections.
                            if (cmbModuleNo.Text == "")
                            {
                                cmbModuleNo.Text = "Module " + (i + 1).ToString();
                                cmbTerm.Text = lbl_trm[i].Text;
                            }
                        }
                }
            }
            #endregion


            #region GPIB
            // The reply is expected as four comma-separated addresses, one per module. For
            // example, "1,2,3,4" gives 1 to module 1 and 4 to module 4, and any other field count
            // is treated as a failure.
            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "GPIBADDRALL?", out rcv);
            if (rslt)
            {
                string[] strBuf = rcv.Split(',');
                if (strBuf.Length != 4)
                {
                    rslt = false;
                }
            }

            if (rslt)
            {
                numUpDownGpibAddr1.Enabled = true;
                numUpDownGpibAddr2.Enabled = true;
                numUpDownGpibAddr3.Enabled = true;
                numUpDownGpibAddr4.Enabled = true;
                numUpDownGpibAddr1.Value = int.Parse(rcv.Split(',')[0]);
                numUpDownGpibAddr2.Value = int.Parse(rcv.Split(',')[1]);
                numUpDownGpibAddr3.Value = int.Parse(rcv.Split(',')[2]);
                numUpDownGpibAddr4.Value = int.Parse(rcv.Split(',')[3]);

            }
            else
            {
                numUpDownGpibAddr1.Enabled = false;
                numUpDownGpibAddr2.Enabled = false;
                numUpDownGpibAddr3.Enabled = false;
                numUpDownGpibAddr4.Enabled = false;
                btnGpib.Enabled = false;
                return;
            }
            #endregion

            // This is the only place that enables the groups, reached only when every mandatory
            // query succeeded.
            grpBoxDateTime.Enabled = true;
            grpRefAdj.Enabled = true;
            grpBeep.Enabled = true;
            grpGpib.Enabled = true;
            grpTrm.Enabled = true;
            btnTrm.Enabled = true;
            cmbModuleNo.Enabled = true;
            cmbTerm.Enabled = true;            

            // The connection is closed here only on the fully successful path.
            NIVISA.Instatnce.ComClose_processed();

        }

        // Get TRM Info
        private void GetTRMInfo(int modno)
        {
            // Reads one module's terminator, writes it to that module's label, and selects that
            // module and terminator in the combos. If the query fails, the label keeps its old
            // text, which is still copied into cmbTerm.
            String rcv = "";
            bool rslt = false;
            List<Label> lbl_trm = new List<Label>() { lblDelTrmM1, lblDelTrmM2, lblDelTrmM3, lblDelTrmM4 };



            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[modno], "TRM?", out rcv);

            if (rslt)
                lbl_trm[modno].Text = rcv;

            cmbModuleNo.Text = "Module " + (modno + 1).ToString();
            cmbTerm.Text = lbl_trm[modno].Text;
            // The *ESR? reply is read but not examined.
            NIVISA.Instatnce.ComAutoQuery(ComOpenParam[modno], "*ESR?", out rcv); 
        }

        // Check
        private string checkDate(String strDate)
        {
            // Returns the date as "yyyy/MM/dd" when it parses and lies within the picker's MinDate
            // to MaxDate. Otherwise it returns the empty buf, which callers treat as invalid.
            DateTime dtCheck;
            String rcv = "";
            String buf = "";

            try
            {
                // TryParse uses the current culture, so "yyyy/MM/dd" input relies on that culture
                // accepting this order.
                if (DateTime.TryParse(strDate, out dtCheck))
                {
                    if (dtCheck >= dtPickNowDate.MinDate && dtCheck <= dtPickNowDate.MaxDate)
                    {
                        rcv = dtCheck.ToString("yyyy/MM/dd");

                    }
                    else
                    {
                        rcv = buf;
                    }
                }
                else
                {
                    rcv = buf;
                }
            }
            catch
            {
                rcv = buf;
            }
            return rcv;

        }

        /// <summary>
        /// Apply DateTime
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDateTimeSet_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            string rcv = "";
            bool rslt = true;
            string sdt = "";
            string checkrcv = "";

            // The picker value is checked before anything is sent; an empty result stops with an
            // error.
            checkrcv = checkDate(dtPickNowDate.Value.ToString("yyyy/MM/dd"));

            if (checkrcv == "")
            {
                MessageBox.Show("Maintenance Setup Error: Time is not set."
                               , "Message"
                               , MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Enabled = true;
                return;
            }

            // Builds "YYYY,MM,DD,hh,mm,00" with zero padding. For example, hour 7 and minute 5
            // give "…,07,05,00", and seconds are always sent as 00.
            sdt += dtPickNowDate.Value.Year.ToString().PadLeft(4, '0') + ",";
            sdt += dtPickNowDate.Value.Month.ToString().PadLeft(2, '0') + ",";
            sdt += dtPickNowDate.Value.Day.ToString().PadLeft(2, '0') + ",";
            sdt += numUpDownH.Value.ToString().PadLeft(2, '0') + ",";
            sdt += numUpDownM.Value.ToString().PadLeft(2, '0') + ",";
            sdt += "00".PadLeft(2, '0');

            if (!Common.FindFirstModuleNo(ref ComOpenParam, ref FirstModule))
            {
                this.Enabled = true;
                return;
            }

            // The exact string sent is written to the trace log.
            Form1.WriteTraceLog("SET TIME", "btnDateTimeSet_Click", " SET TIME=" + sdt);
            rslt = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[FirstModule], "DATETIME", new string[] { sdt });
            // Only the result of the read-back query decides whether the comparison below runs.
            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "DATETIME?", out rcv);

            if (rslt)
            {
                // The last two characters of the reply are replaced with "00" so seconds that have
                // passed on the instrument don't cause a mismatch. A reply ending in ",37" is
                // compared as ",00".
                string tmp = rcv.Substring(0, rcv.Length - 2) + "00";

                // Any other difference is reported as a failed DATETIME command and shows the
                // string that was sent.
                if (tmp != sdt)
                {
                    MessageBox.Show(string.Format("Network Error: Command (DATETIME {0})", sdt)
                                  , "Message"
                                  , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rslt = false;
                }
            }

            NIVISA.Instatnce.ComClose_processed();
            
            this.Enabled = true;
        }

        /// <summary>
        /// Beep "ON"/"OFF"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBeepON_Click(object sender, EventArgs e)
        {
            // Disables the control for the duration of the per-module writes in
            // btnBeepON_Click_Main.
            this.Enabled = false;

            btnBeepON_Click_Main();

            this.Enabled = true;
        }

        /// <summary>
        /// Beep "ON"/"OFF" Client Proc
        /// </summary>
        private void btnBeepON_Click_Main()
        {
            string onoff = "OFF";
            bool chk = false;
            bool rslt = false;

            // Unlike DispRefAjust, this loop starts at slot 0 and sends to every slot with a
            // non-negative ModuleNo.
            for (int i = 0; i < 4; i++)
            {                
                if (ComOpenParam[i].ModuleNo >= 0)
                {
                    if (i == 0)
                    {
                        chk = chkBeepMod1.Checked;
                    }
                    else if (i == 1)
                    {
                        chk = chkBeepMod2.Checked;
                    }
                    else if (i == 2)
                    {
                        chk = chkBeepMod3.Checked;
                    }
                    else if (i == 3)
                    {
                        chk = chkBeepMod4.Checked;
                    }

                    // A checked box sends "ON" and an unchecked box sends "OFF". The state is each
                    // box's Checked value, whether or not DispRefAjust enabled that box.
                    if (chk)
                    {
                        onoff = "ON";
                    }
                    else
                    {
                        onoff = "OFF";
                    }

                    // Each module receives only its own checkbox state. *ESR? is read and the
                    // connection closed only after a successful write.
                    rslt = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[i], "BEEP", new string[] { onoff });
                    if (rslt)
                    {
                        string rcv = "";
                        rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "*ESR?", out rcv);
                        NIVISA.Instatnce.ComClose_processed();
                    }
                }
            }            
        }

        /// <summary>
        /// GPIB Address Set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGpib_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            btnGpib_Click_Main();

            this.Enabled = true;
        }

        private void btnGpib_Click_Main()
        {
            bool rslt = false;
            string rcv = "";

            // Confirmation comes first because a successful change ends with NETRESTART.
            DialogResult ok = MessageBox.Show("After setting the parameters, the instrument will restart.\r\nDo you want to start the set of parameters?", "Message"
                                              , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ok == DialogResult.No)
            {
                return;
            }



            // Same 1 to 30 range as the controls' Minimum and Maximum, repeated here before
            // sending.
            if (numUpDownGpibAddr1.Value < 1 || numUpDownGpibAddr1.Value > 30 ||
                    numUpDownGpibAddr2.Value < 1 || numUpDownGpibAddr2.Value > 30 ||
                    numUpDownGpibAddr3.Value < 1 || numUpDownGpibAddr3.Value > 30 ||
                    numUpDownGpibAddr4.Value < 1 || numUpDownGpibAddr4.Value > 30)
            {
                MessageBox.Show("GPIB address is invalid.", "Message",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!Common.FindFirstModuleNo(ref ComOpenParam, ref FirstModule))
            {
                return;
            }

            // Sends the four displayed texts joined by commas, for example "5,6,7,8", in the same
            // order that GPIBADDRALL? returns them.
            rslt = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[FirstModule], "GPIBADDRALL", 
                                                new string[] { numUpDownGpibAddr1.Text + "," + 
                                                                numUpDownGpibAddr2.Text + "," +
                                                                numUpDownGpibAddr3.Text + "," +
                                                                numUpDownGpibAddr4.Text});
            if (!rslt)
            {
                return;
            }
            // Any failure in the write, in the *ESR? query, or an *ESR? value flagged by
            // Common.IsESRError stops the handler before the restart.
            rslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModule], "*ESR?", out rcv);

            if (!rslt)
            {
                return;
            }

            if (Common.IsESRError(rcv))
            {
                return;
            }

            // Restart command, logged right after it is sent.
            rslt = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[FirstModule], "NETRESTART");
            #region 20160425 Log記録処理追加
            Form1.WriteTraceLog("Mainte-Set", "btnGpib_Click", "NETRESTART");
            #endregion

            #region Ver.1.0.10
            if (rslt)
            {
                // Once the restart is sent successfully, Form1's IP and port buffers are emptied
                // by resizing them to zero length.
                Array.Resize<string>(ref Form1.IP_BUF, 0);
                Array.Resize<string>(ref Form1.IP_BUF_Port, 0);
            }
            #endregion

            // Dlg
            dgClickIF();
            
        }

        /// <summary>
        /// Trm del Set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTrm_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            btnTrm_Click_Main();

            this.Enabled = true;
        }

        /// <summary>
        /// Checks that both combo texts match one of their items, then writes TRM to the chosen
        /// module. The restart or refresh step depends on that module's Version.
        /// </summary>
        private void btnTrm_Click_Main()
        {
            bool rslt = true;
            bool rtnFlag = false;
            string rcv = "";
            int _len = 0;


            // Check
            rslt = true;
            // rslt starts true, meaning not found, and becomes false once the text matches an
            // item.
            for (int i = 0; i < cmbModuleNo.Items.Count; i++)
            {
                if (cmbModuleNo.Text == cmbModuleNo.Items[i].ToString())
                    rslt = false;
            }
            if (rslt)
            {
                MessageBox.Show("Please set correctly the module number."
                                , "Message"
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            rslt = true;
            // Same check for the terminator, whose items are CRLF, LF and NONE.
            for (int i = 0; i < cmbTerm.Items.Count; i++)
            {
                if (cmbTerm.Text == cmbTerm.Items[i].ToString())
                    rslt = false;
            }
            if (rslt)
            {
                MessageBox.Show("Terminator setting is incorrect."
                                , "Message"
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The module index comes from the last character of the text. "Module 3" gives 3 − 1 =
            // 2, which works only for single-digit numbers.
            _len = cmbModuleNo.Text.Length;
            int _num = int.Parse(cmbModuleNo.Text.Substring(_len - 1, 1)) - 1;


            // Modules below VerStep21 get the restart confirmation; answering No sends nothing.
            if (this.RefAdjustData.Version[_num] < VerStep21)
            {
                DialogResult ok = MessageBox.Show("After setting the parameters, the instrument will restart.\r\nDo you want to start the set of parameters?", "Message"
                                                  , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ok == DialogResult.No)
                {
                    return;
                }
            }

            // Sends the selected terminator text as the TRM parameter to that module only.
            rtnFlag = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[_num], "TRM", new string[] { cmbTerm.Text });

            NIVISA.Instatnce.ComClose_processed();

            // A failed write or *ESR? query shows a communication error. An *ESR? value flagged by
            // Common.IsESRError stops silently.
            if (!rtnFlag)
            {
                MessageBox.Show("Communication error", "Message",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //------------------------------------------------
            #region *ESR? check ver.1.0.11
            rtnFlag = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[_num], "*ESR?", out rcv);
            if (!rtnFlag)
            {
                MessageBox.Show("Communication error", "Message",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Common.IsESRError(rcv))
            {
                return;
            }
            #endregion
            //------------------------------------------------

            if (this.RefAdjustData.Version[_num] < VerStep21)
            {
                // Older modules are restarted, Form1's IP buffers are cleared on success, and
                // dgClickIF is invoked.
                rtnFlag = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[_num], "NETRESTART");
                #region 20160425 Log記録処理追加
                Form1.WriteTraceLog("Mainte-Set", "btnGpibTrm_Click", "NETRESTART");
                #endregion
                #region Ver.1.0.10

                if (rtnFlag)
                {
                    Array.Resize<string>(ref Form1.IP_BUF, 0);
                    Array.Resize<string>(ref Form1.IP_BUF_Port, 0);
                }
                #endregion
                // Dlg
                dgClickIF();
            }
            else
            {
                // Newer modules show the chosen terminator at once. GetTRMInfo then overwrites it
                // with the instrument's reply when that query succeeds.
                if (_num == 0)
                {
                    lblDelTrmM1.Text = cmbTerm.Text;
                }
                else if (_num == 1)
                {
                    lblDelTrmM2.Text = cmbTerm.Text;
                }
                else if (_num == 2)
                {
                    lblDelTrmM3.Text = cmbTerm.Text;
                }
                else if (_num == 3)
                {
                    lblDelTrmM4.Text = cmbTerm.Text;
                }
                GetTRMInfo(_num);
            }
        }

        #region GPIB 半角数字チェック
        /// <summary>
        /// All four GPIB Leave handlers only forward to numUpDownReflesh.
        /// </summary>
        private void numUpDownGpibAddr1_Leave(object sender, EventArgs e)
        {
            numUpDownReflesh(sender, e);
        }

        private void numUpDownGpibAddr2_Leave(object sender, EventArgs e)
        {
            numUpDownReflesh(sender, e);
        }

        private void numUpDownGpibAddr3_Leave(object sender, EventArgs e)
        {
            numUpDownReflesh(sender, e);
        }

        private void numUpDownGpibAddr4_Leave(object sender, EventArgs e)
        {
            numUpDownReflesh(sender, e);
        }

        /// <summary>
        /// Copies the terminator shown for the selected module into cmbTerm. Text that matches no
        /// module falls back to "CRLF".
        /// </summary>
        private void cmbModuleNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sModule = "";
            string sDel = "";

            sModule = cmbModuleNo.Text;

            if (sModule == "Module 1")
            {
                sDel = lblDelTrmM1.Text;
            }
            else if (sModule == "Module 2")
            {
                sDel = lblDelTrmM2.Text;
            }
            else if (sModule == "Module 3")
            {
                sDel = lblDelTrmM3.Text;
            }
            else if (sModule == "Module 4")
            {
                sDel = lblDelTrmM4.Text;
            }
            else
            {
                sDel = "CRLF";
            }
            cmbTerm.Text = sDel;
        }

        // 入力される文字チェック
        private void numUpDownReflesh(object sender, EventArgs e)
        {
            // The cast holds for every registration in the designer: the hour, minute, reference
            // clock and GPIB controls are all NumericUpDown.
            NumericUpDown numUp = (NumericUpDown)sender;
            // A lone "-" or empty text is replaced with the last committed Value, so the field
            // never shows non-numeric text after focus leaves.
            if (numUp.Text == "-" || numUp.Text == "")
            {
                numUp.Text = numUp.Value.ToString();
            }
        }
        #endregion
    }
}
