/*
 * Lets the user export or clear the log stored in each of up to four instrument modules, talking
 * to them through the shared NIVISA instance. DispLogTool enables a module's Export and Clear
 * buttons only after that module answers an identity query. Each button then calls ExportModuleLog
 * or ClearModuleLog with its module number 1 to 4, which is used at number minus one to index
 * ComOpenParam. An export opens the module's connection, asks for its command language and reads
 * the log size. It then sends the read command and streams the reply into a chosen file while a
 * stop dialog shows progress, with Status set to RUN only for that span.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using static QuaveVex.NIVISA;
using System.Windows.Forms;
using System.Threading;

namespace QuaveVex
{
    public partial class LogTool : UserControl
    {
        /// <summary>
        /// Status is RUN only while ExportModuleLog has a module connection open and is collecting
        /// data. It goes back to IDLE after the transfer, whether or not the transfer threw.
        /// </summary>
        public enum STATE
        {
            IDLE,
            RUN
        }

        #region --- 變數定義 ---
        /// <summary>
        /// Filled by Common.FindFirstModuleNo during an export. It is then used as an index into
        /// ComOpenParam to ask that module for the serial number that goes into the default file
        /// name.
        /// </summary>
        public int FirstModuleNo;

        /// <summary>
        /// Connection settings for modules 1 to 4, held at indexes 0 to 3. DispLogTool skips any
        /// slot whose ModuleNo is negative.
        /// </summary>
        public ComOpenData[] ComOpenParam = new ComOpenData[4];
        /// <summary>
        /// Serial text that btnSaveLog_Click_1 puts into its default file name; it is set through
        /// setUnitSnString.
        /// </summary>
        string UnitSnString = "";

        #endregion
        #region --- 界面 ---
        public LogTool()
        {
            // 初始化實例，一定要先放在最上面
            InitializeComponent();
            Status = STATE.IDLE;
        }
        public void setUnitSnString(string name) { UnitSnString = name; }
        /// <summary>
        /// MainForm must be assigned before an export, because ExportModuleLog disables and
        /// re-enables it through MainFormEnable.
        /// </summary>
        public Form1 MainForm { get; set; }
        public STATE Status { get; set; }

        /// <summary>
        /// 顯示 Logging
        /// </summary>
        public void DispLogTool()
        {
            // All eight buttons start disabled, so a module that is absent or does not answer
            // keeps both of its buttons off.
            btnLogExportM1.Enabled = false;
            btnLogClearM1.Enabled = false;
            btnLogExportM2.Enabled = false;
            btnLogClearM2.Enabled = false;
            btnLogExportM3.Enabled = false;
            btnLogClearM3.Enabled = false;
            btnLogExportM4.Enabled = false;
            btnLogClearM4.Enabled = false;


            List<Button> Log_Export_Button_List = new List<Button>() { btnLogExportM1, btnLogExportM2, btnLogExportM3, btnLogExportM4 };
            List<Button> Log_Clear_Button_List = new List<Button>() { btnLogClearM1, btnLogClearM2, btnLogClearM3, btnLogClearM4 };
            string rcvMsg;
            bool bOk;

            // Index i lines up with the button lists, so slot 0 drives Module 1's buttons. A
            // module's pair is enabled only when the *IDN? query succeeds; the reply text itself
            // is not used.
            for (int i = 0; i < 4; i++)
            {
                if (ComOpenParam[i].ModuleNo >= 0)
                {
                    rcvMsg = "";
                    bOk = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "*IDN?", out rcvMsg);
                    if (bOk == true)
                    {
                        Log_Export_Button_List[i].Enabled = true;
                        Log_Clear_Button_List[i].Enabled = true;
                    }
                }
            }
        }
        #endregion
        #region --- 儲存檔案 ---
        private void btnSaveLog_Click_1(object sender, EventArgs e)
        {
            // The default name is UT_, then the serial text, an underscore, the local time as
            // yyyyMMddHHmmss, and the .log extension.
            string sFilename = DateTime.Now.ToString("yyyyMMddHHmmss");
            sFilename = "UT_" + UnitSnString + "_" + sFilename + ".log";

            string sMessage = "Information data save:{0}";
            MessageBoxIcon imgMessageBox = MessageBoxIcon.Information;

            m_saveFileDialog.FileName = sFilename;
            if (m_saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The writer is disposed in finally, so the file handle is released even if the
                // write throws. The message box shows only the file name, not the full path.
                StreamWriter wStream = new StreamWriter(m_saveFileDialog.FileName);
                try
                {
                    sFilename = Path.GetFileName(m_saveFileDialog.FileName);
                    wStream.WriteLine("FILE_NAME:" + sFilename);
                    /** 特異項目 ..... Start **/

                    sMessage = "Information data save error:{0}";
                    imgMessageBox = MessageBoxIcon.Error;

                    /** 特異項目 ..... End **/
                }
                finally
                {
                    if (wStream != null)
                        wStream.Dispose();
                }

                MessageBox.Show(String.Format(sMessage, sFilename), "Message", MessageBoxButtons.OK, imgMessageBox);
            }
        }
        #endregion
        // -----------------------------------------------------
        #region --- Export LOG ---
        // ---------------------------------
        // 匯出機種模組
        // ---------------------------------
        private void btnExportLogM1_Click(object sender, EventArgs e)
        {
            // Each Export button passes its fixed module number; ExportModuleLog subtracts one to
            // index ComOpenParam.
            ExportModuleLog(1);
        }

        private void btnExportLogM2_Click(object sender, EventArgs e)
        {
            ExportModuleLog(2);
        }

        private void btnExportLogM3_Click(object sender, EventArgs e)
        {
            ExportModuleLog(3);
        }

        private void btnExportLogM4_Click(object sender, EventArgs e)
        {
            ExportModuleLog(4);
        }

        // ---------------------------------
        // 匯出機種模組
        // ---------------------------------
        private void ExportModuleLog(int nModuleNo)
        {
            string rcvMsg = "";
            // ComData comes from the slot of the clicked module. The serial for the file name
            // comes from the module found by FindFirstModuleNo, which can be a different slot.
            int nIndex = nModuleNo - 1;
            ComOpenData ComData = ComOpenParam[nIndex];

            // --- Log 檔 ---
            if (!Common.FindFirstModuleNo(ref ComOpenParam, ref FirstModuleNo)) { return; }
            // When no first module is found, the method returns before any dialog is shown. When
            // the serial query fails, the file name uses unknown in place of the serial.
            if (!NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFSERIAL?", out rcvMsg))
            {
                rcvMsg = "unknown";
            }

            string sFilename = DateTime.Now.ToString("yyyyMMddHHmmss");
            sFilename = "UT_" + rcvMsg + "_" + sFilename + ".log";

            string sRead = "";
            int nOldLen = 0;
            int nReadLen = 0;
            // The device's reply uses tab characters where the saved file gets newlines.
            string sEOL = "\t";
            string sReplace = "\n";

            StreamWriter wStream = null;

            long nLogSize = 0;
            long nHaveSize = 0;
            // Logs up to five million bytes keep the full per-step time estimate; larger logs
            // scale it down below.
            long nUnitSize = 5 * 1000 * 1000;

            double dPercen = 0;
            long nTimerPer = 0;
            long nValue = 0;
            long nMaxValue = 0;
            int nOldTimeOut = 0;


            string sMessage = "Information data save:{0}";
            MessageBoxIcon imgMessageBox = MessageBoxIcon.Information;

            m_saveFileDialog.FileName = sFilename;
            if (m_saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (NIVISA.Instatnce.ComOpen(ComData))
                {
                    Status = STATE.RUN;
                    MainForm.MainFormEnable(false);
                    this.Enabled = false;
                    formStop formsub = null;

                    try
                    {
                        // 取得語言
                        if (NIVISA.Instatnce.TRM_Read(ComData))
                        {
                            string lang;
                            if (NIVISA.Instatnce.ComQuery("SYST:LANG?", out lang))
                            {
                                // 讀取 Log Size
                                GetLogSize(lang, out nLogSize);
                                if (nLogSize != -1)
                                {
                                    if (WriteLogLoad(lang))
                                    {
                                        formsub = new formStop();
                                        formsub.flagStop = false;
                                        formsub.TopMost = true;
                                        formsub.dispTitle("Export Log File");
                                        formsub.SetStopBtnVisible(true);
                                        formsub.Show();
                                        formsub.Refresh();


                                        // Up to nUnitSize, dPercen stays 1, so nTimerPer is 320
                                        // and nMaxValue is nLogSize / 327680; for example,
                                        // 1,000,000 bytes gives 3. For 10,000,000 bytes, dPercen
                                        // is 2, nTimerPer = (long)(320 * 2^-0.9) = 171, and
                                        // nMaxValue = 10,000,000 / 175104 = 57. nMaxValue is both
                                        // the full value of the progress bar and the number of
                                        // one-second waits.
                                        dPercen = (nLogSize <= nUnitSize) ? 1 : ((double)nLogSize / (double)nUnitSize);
                                        nTimerPer = (long)(320 * Math.Pow(dPercen, -0.9));
                                        nMaxValue = nLogSize / (nTimerPer * 1024);
                                    
                                        nValue = 0;

                                        // Waits one second per step while showing progress, for at
                                        // most 61 steps. It ends early on Stop or when nValue
                                        // reaches nMaxValue, so a log under 327,680 bytes
                                        // (nMaxValue 0) waits only one second.
                                        for (nValue = 0; nValue <= 60; nValue++)
                                        {
                                            if (formsub.flagStop) { break; }
                                            formsub.dispProgress("Collect Log Data", nValue, nMaxValue);

                                            // DoEvents lets the stop dialog's button set flagStop
                                            // while this loop runs on the UI thread.
                                            Application.DoEvents();
                                            Thread.Sleep(1000);
                                            if (nValue == nMaxValue) { break; }
                                        }

                                        // The timeout is lowered to 1000 so that each failed Read
                                        // returns quickly and the loop can refresh progress and
                                        // check Stop. The old value is restored right after the
                                        // loop.
                                        nOldTimeOut= NIVISA.Instatnce.TimeOut;
                                        NIVISA.Instatnce.TimeOut = 1000;

                                        // Polls until the first read succeeds. That first chunk,
                                        // left in sRead, is written by the file block before the
                                        // loop that reads further chunks.
                                        while (!formsub.flagStop && !NIVISA.Instatnce.Read(out sRead, false))
                                        {
                                            formsub.dispProgress("Collect Log Data", nValue, nMaxValue);

                                            Application.DoEvents();

                                            if (nValue != nMaxValue) { nValue++; }
                                        }

                                        NIVISA.Instatnce.TimeOut = nOldTimeOut;

                                        using (wStream = new StreamWriter(m_saveFileDialog.FileName))
                                        {
                                            // A chunk as long as DefalutBufferSize is taken to
                                            // mean that more data follows. nReadLen starts at that
                                            // size and is replaced by the first chunk's length
                                            // once that chunk is written.
                                            nOldLen = NIVISA.Instatnce.DefalutBufferSize;
                                            nReadLen = nOldLen;

                                            if (!formsub.flagStop)
                                            {
                                                nReadLen = sRead.Length;
                                                nHaveSize += nReadLen;
                                                // nHaveSize counts received characters and is
                                                // clamped to nLogSize. The completion check further
                                                // down therefore passes when at least nLogSize
                                                // characters have arrived.
                                                nHaveSize = (nLogSize < nHaveSize) ? nLogSize : nHaveSize;
                                                formsub.dispProgress(string.Format("Receive {0:#,0} / {1:#,0} bytes", nHaveSize, nLogSize), nHaveSize, nLogSize);
                                                Application.DoEvents();

                                                sRead = sRead.Replace(sEOL, sReplace);
                                                wStream.Write(sRead);
                                            }

                                            // Keeps reading while each chunk fills the buffer. For
                                            // example, with a buffer size of 1024, reads of 1024,
                                            // 1024 and 300 characters end after the third. A
                                            // failed read sets flagStop, which also ends the loop.
                                            while (!formsub.flagStop && nReadLen == nOldLen)
                                            {
                                                if (NIVISA.Instatnce.Read(out sRead, false))
                                                {
                                                    nReadLen = sRead.Length;
                                                    nHaveSize += nReadLen;
                                                    nHaveSize = (nLogSize < nHaveSize) ? nLogSize : nHaveSize;
                                                    formsub.dispProgress(string.Format("Receive {0:#,0} / {1:#,0} bytes", nHaveSize, nLogSize), nHaveSize, nLogSize);
                                                    Application.DoEvents();

                                                    sRead = sRead.Replace(sEOL, sReplace);
                                                    wStream.Write(sRead);
                                                }
                                                else
                                                {
                                                    formsub.flagStop = true;
                                                }
                                            }
                                        }
                                        // Closed here on the normal path; the catch closes the
                                        // dialog if an exception interrupts the transfer.
                                        formsub.Close();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including a non-numeric size reply parsed in GetLogSize,
                        // is written to the trace log and turned into the error message. The state
                        // and enable steps after the catch still run.
                        Form1.WriteTraceLog("LogTool", "ExportModuleLog", " Exception=" + ex.Message);
                        sMessage = "Information data save error:{0}";
                        imgMessageBox = MessageBoxIcon.Error;
                        if (formsub != null)
                        {
                            formsub.Close();
                        }
                    }

                    Status = STATE.IDLE;
                    this.Enabled = true;
                    MainForm.MainFormEnable(true);
                    NIVISA.Instatnce.ComClose();
                }

                // This is also reached when ComOpen fails or any earlier step returns false.
                // wStream is still null in those cases, so the error message is shown. A transfer
                // that stopped early leaves nHaveSize below nLogSize and is also reported as an
                // error.
                sFilename = Path.GetFileName(m_saveFileDialog.FileName);
                // Log 未完整接收並寫入
                if (wStream == null || nHaveSize != nLogSize)
                {
                    sMessage = "Information data save error:{0}";
                    imgMessageBox = MessageBoxIcon.Error;
                }
                MessageBox.Show(String.Format(sMessage, sFilename), "Message", MessageBoxButtons.OK, imgMessageBox);
            }            
        }

        /// <summary>
        /// nLogSize stays -1 when the write or the read fails, and ExportModuleLog then skips the
        /// export. A module whose language is SCPI gets its command looked up in CommandSCPI.SCPI;
        /// any other language gets LOGSIZE? sent as is.
        /// </summary>
        private void GetLogSize(string lang, out long nLogSize)
        {
            string sRead;
            string strCmd = "LOGSIZE?";
            nLogSize = -1;
            if (lang.Equals("SCPI"))
                strCmd = CommandSCPI.SCPI[strCmd];
            if (NIVISA.Instatnce.Write(strCmd) && NIVISA.Instatnce.Read(out sRead))
            {
                nLogSize = long.Parse(sRead);
            }
        }
        /// <summary>
        /// Sends only the read command; the reply is collected by the Read calls in
        /// ExportModuleLog.
        /// </summary>
        private bool WriteLogLoad(string lang)
        {
            string strCmd = "LOGREAD?";
            if (lang.Equals("SCPI"))
                strCmd = CommandSCPI.SCPI[strCmd];
            return NIVISA.Instatnce.Write(strCmd);
        }

        /// <summary>
        /// Uses the same language mapping as the other commands. Success means only that the write
        /// went through.
        /// </summary>
        private bool WriteLogClear(string lang)
        {
            string strCmd = "LOGCLEAR";
            if (lang.Equals("SCPI"))
                strCmd = CommandSCPI.SCPI[strCmd];
            return NIVISA.Instatnce.Write(strCmd);
        }
        #endregion
        #region --- Clear LOG ---
        private void btnClearLogM1_Click(object sender, EventArgs e)
        {
            ClearModuleLog(1);
        }

        private void btnClearLogM2_Click(object sender, EventArgs e)
        {
            ClearModuleLog(2);
        }

        private void btnClearLogM3_Click(object sender, EventArgs e)
        {
            ClearModuleLog(3);
        }

        private void btnClearLogM4_Click(object sender, EventArgs e)
        {
            ClearModuleLog(4);
        }

        private void ClearModuleLog(int nModuleNo)
        {
            // Nothing is sent unless the user confirms. bRetr stays false if opening, TRM_Read,
            // the language query or the write fails, and a single warning covers all of these.
            // ComClose runs whether or not ComOpen succeeded.
            if (MessageBox.Show("Are you sure to clear log of module" + nModuleNo + "?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool bRetr = false;
                int nIndex = nModuleNo - 1;
                ComOpenData ComData = ComOpenParam[nIndex];

                if (NIVISA.Instatnce.ComOpen(ComData))
                {
                    // 取得語言
                    if (NIVISA.Instatnce.TRM_Read(ComData))
                    {
                        string lang;
                        if (NIVISA.Instatnce.ComQuery("SYST:LANG?", out lang))
                        {
                            bRetr = WriteLogClear(lang);
                        }
                    }
                }

                if (!bRetr)
                {
                    MessageBox.Show("Failed to clear log", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                NIVISA.Instatnce.ComClose();
            }
        }
        #endregion
        private void LogTool_Load(object sender, EventArgs e)
        {
        }
    }
}
