/*
 * Lets the user browse a local folder, pick license files and register them on instrument units.
 * Each file's serial number and product type are read from its text to find the owning unit or
 * module. The file is then uploaded by FTP to that module's install/license/ folder, and KEYCHECK?
 * and KEYINST are sent over VISA to check and install it. The host must supply ParamData and
 * UnitParam through SetUnitCnt(structParameter) and SetParameter, and set the delegate fields,
 * before Register is pressed. btnEntry_Click runs the steps in a fixed order: selection checks,
 * the one-file-per-unit check, the free-space check, confirmation, size totals, then per-file
 * upload and install.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;

using NationalInstruments.VisaNS;

namespace QuaveVex
{
    public partial class AllLicense : UserControl
    {
        //デリゲート（コールバック）
        public delegate void deltimer();
        public delegate bool delView();
        public delegate void delClickIF();
        public delegate void mainenable(bool trfl);
        public deltimer dgStartTimer;               //タイマ起動コールバック
        public deltimer dgStopTimer;                //タイマ停止コールバック
        public mainenable dgMainFormEnable;         //Form1の許可／禁止コールバック
        public delView dgDispFunctionView;          //ディスプレイ情報のリアルタイム更新
        public delClickIF dgClickIF;		//先頭メジャーリング選択のコールバック

        public int pblUnitCnt;              //ユニット数
        public NIVISA.ComOpenData openParam;    //通信パラメータ
        public Form1.structParameter ParamData;
        public Form1.structUnit[] UnitParam;

        public int FirstModuleNo;           // ユニットの検査対象先頭モジュール番号


        // FTP通信パラメータ
        ORGFTP.ComFtpData[] ftpParam = new ORGFTP.ComFtpData[4];

        /// <summary>
        /// Last folder shown after a Browse or a folder double-click, empty until one of those
        /// happens; ClearDisp reopens it instead of its nowPath argument.
        /// </summary>
        string m_FileDir = "";


        public AllLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Allocates a new UnitParam of cnt default entries, dropping any array set earlier;
        /// ParamData.UnitCnt, which the unit loops in GetUnitNo and setUnitEnable read, is left
        /// unchanged by this overload.
        /// </summary>
        public void SetUnitCnt(int cnt)
        {
            pblUnitCnt = cnt;

            UnitParam = new Form1.structUnit[pblUnitCnt];
        }

        /// <summary>
        /// Stores the shared parameters and sizes UnitParam from their UnitCnt. GetUnitNo and
        /// setUnitEnable loop up to ParamData.UnitCnt, so this must be called before them, and
        /// UnitParam must keep at least that many entries if SetParameter replaces it later.
        /// </summary>
        public void SetUnitCnt(Form1.structParameter prm)
        {
            ParamData = prm;
            pblUnitCnt = ParamData.UnitCnt;

            UnitParam = new Form1.structUnit[pblUnitCnt];
        }

        public void SetFirstModuleNo(int ModNo)
        {
            FirstModuleNo = ModNo;
        }


        /// <summary>
        /// btnEntry_Click overwrites ConnectIf, ModuleNo, the DNS names, IpAddress and GpibAddress
        /// for each file before every VISA call, so only the other fields of this value carry
        /// through.
        /// </summary>
        public void SetVisaParam(int ModNo, NIVISA.ComOpenData InComOpenParam)
        {
            ComOpenParam = InComOpenParam;
        }

        /// <summary>
        /// Arrays are reference types, so the caller's array itself is used: UnitEnable marks
        /// written by btnEntry_Click and setUnitEnable are seen by the caller as well.
        /// </summary>
        public void SetParameter(Form1.structUnit[] fmParam)
        {
            UnitParam = fmParam;
        }

        /// <summary>
        /// Resets the panel for a new operation and titles it with ope_name. nowPath is only the
        /// fallback folder, because a folder already chosen in this control (m_FileDir) takes
        /// priority.
        /// </summary>
        public void ClearDisp(string nowPath, string ope_name)
        {
            if (m_FileDir != "")
            {
                nowPath = m_FileDir;
            }
            else
            {
                // Adds the trailing backslash that folder paths carry in this control, e.g.
                // C:\work becomes C:\work\. m_FileDir is used as stored, since it was read back
                // from txtPcDir.
                nowPath = nowPath + "\\";
            }

            // 全インスタンスクリア
            txtPcDir.Text = "";
            lstPcDir.Rows.Clear();
            lstProgress.Items.Clear();
            // Nothing is selected after clearing, so Register stays off until SelectionChanged
            // sees a selected row.
            btnEntry.Enabled = false;

            // ディレクトリ表示更新
            Common.DisplyDir(nowPath, "",
                             txtPcDir, lstPcDir, txtPcDir, 
                             lstPcDir, btnEntry);

            grpLicense.Text = ope_name;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        #region IFKindSet
        private void AllLicense_Load(object sender, EventArgs e)
        {
        }
        #endregion

        private void btnPcDir_Click(object sender, EventArgs e)
        {
            string fn = "";

            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog1.Description = "Select Folder";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                fn = folderBrowserDialog1.SelectedPath;
                // Folder paths here are joined by plain concatenation, so a trailing backslash is
                // added only when the chosen path lacks one; a drive root such as C:\ is left as
                // it is.
                if (fn.Substring(fn.Length - 1, 1) != "\\")
                {
                    fn = fn + "\\";
                }
                Common.DisplyDir(fn, "",
                   txtPcDir, lstPcDir, txtPcDir,
                   lstPcDir, btnEntry);
                // Reads the path back from txtPcDir after the listing call, so the remembered
                // folder is whatever that call put on display.
                m_FileDir = txtPcDir.Text;
            }

        }

        private void lstPcDir_SelectionChanged(object sender, EventArgs e)
        {
            // Register is enabled exactly when at least one row is selected.
            bool flgSelect = false;

            if (lstPcDir.SelectedRows.Count == 0)
            {
                flgSelect = false;
            }
            else
            {
                flgSelect = true;
            }
            btnEntry.Enabled = flgSelect;
        }



        /// <summary>
        /// Validates the selection, then uploads and installs each selected license file. Returns
        /// before the confirmation leave the main form enabled. After the confirmation, every exit
        /// turns the main form and this control back on before returning.
        /// </summary>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            DialogResult result;

            long fileSize = 0;
            long totalSize = 0;
            long dataSize = 0;
            long sndSize = 0;

            bool retFnc = true;

            int unitIndex = -1;
            int moduleIndex = -1;

            string filePath = "";

            // Folder rows end in a backslash and cannot be sent, so a single folder row in the
            // selection rejects the whole request.
            if (CheckSelectDir(lstPcDir) == false)
            {
                MessageBox.Show("Folders cannot be transferred. Please select file(s).", 
                                "Message",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region 2バイトコードチェック
            string warning;
            // Each file name must pass isOneByteChar. The first name that fails stops the request,
            // so no file is sent when any one name fails.
            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                if (Common.Instatnce.isOneByteChar(filePath) == false)
                {
                    warning = "Processing is skipped." + 
                              "Reason: two-bytes of code is contained in file name (" + filePath + ").";
                    MessageBox.Show(warning, "Message",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            #endregion 2バイトコードチェック

            #region 選択ファイル取得
            // Each file must resolve through GetUnitNo to a unit (MT type) or a module (MU type)
            // whose serial matches the file. The first file that matches no configured unit stops
            // the request.
            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                retFnc = GetUnitNo(filePath, out unitIndex, out moduleIndex);
                if( retFnc == false ){
                    MessageBox.Show(string.Format("License Error: Others' License file. ({0})", filePath),
                                    "Message",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion 選択ファイル取得

            #region ライセンス書き込み最大モジュール数チェック
            // UnitEnable serves as a temporary mark. Each file's unit is set to 2, and a second
            // file for the same unit finds the 2 and aborts; for example, an MT file for unit 0
            // and an MU file for one of unit 0's modules both map to unit 0. Both exits reset
            // every unit to 1 through setUnitEnable.
            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                retFnc = GetUnitNo(filePath, out unitIndex, out moduleIndex);

                if (UnitParam[unitIndex].UnitEnable == 2)
                {
                    MessageBox.Show("The file has been selected to license in the same unit.\r\n" +
                                    "Please confirm.",
                                    "Message", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    setUnitEnable(1);
                    return;
                }
                UnitParam[unitIndex].UnitEnable = 2;
            }
            setUnitEnable(1);
            #endregion ライセンス書き込み最大モジュール数チェック

            #region モジュールフリースペース確認
            // CheckModuleFreeSpace re-enables the main form itself before returning, so a false
            // result only needs to return here.
            if (CheckModuleFreeSpace() == false)
            {
                return;
            }
            #endregion モジュールフリースペース確認

            result = MessageBox.Show("Register licence?", "Message",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            lstProgress.Items.Clear();
            this.Enabled = false;
            this.Visible = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            //メイン画面禁止
            dgMainFormEnable(false);

            #region ファイルサイズ取得
            // Sums the local file sizes for the progress totals, e.g. files of 1000 and 500 bytes
            // give totalSize 1500. A file that has vanished since the listing aborts before any
            // transfer, restores the UI and refreshes the listing.
            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                unitIndex = -1;
                moduleIndex = -1;
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                retFnc = GetUnitNo(filePath, out unitIndex, out moduleIndex);

                if (retFnc == true)
                {
                    // The grid holds bare file names, so the full path is txtPcDir.Text plus a
                    // backslash plus the name.
                    FileInfo fileInfo = new FileInfo(txtPcDir.Text + "\\" + filePath);

                    if (fileInfo.Exists == false)
                    {
                        MessageBox.Show(string.Format("{0} is not found.", filePath), 
                                        "Message",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Visible = true;
                        this.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.Enabled = true;
                        //メイン画面許可
                        dgMainFormEnable(true);

                        btnEntry.Enabled = false;
                        Common.DisplyDir(txtPcDir.Text, "",
                                         txtPcDir, lstPcDir, txtPcDir,
                                         lstPcDir, btnEntry);
                        return;
                    }

                    fileSize = fileInfo.Length;
                    totalSize = totalSize + fileSize;
                }
            }
            dataSize = totalSize;
            #endregion ファイルサイズ取得

            // One start time is shared by every transfer in this run and copied into each ftpParam
            // entry.
            DateTime pblCurtime = DateTime.Now;

            // The FTP error and stop flags are read after each upload and again at the end, so
            // they are cleared before the first file.
            ORGFTP.Instatnce.FlagError = false;     //エラーフラグクリア
            ORGFTP.Instatnce.FlagStop = false;      //中止フラグクリア
            ORGFTP.Instatnce.StopDialogCreate();    //Stop指示ダイアログ作成

            // retFnc is forced to true so the first row never triggers the retry prompt; after
            // that it carries the previous row's VISA result.
            retFnc = true;
            bool flgError = false;

            #region ライセンス書込み
            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                #region リトライ入力
                // flgError is reset before the retry prompt. After a No answer, or at the end of
                // the loop, it therefore reflects only the last row handled.
                flgError = false;
                // A failure on the previous row, either the FTP error flag or a false VISA result,
                // asks whether to go on. No ends the loop, and the stop dialog is still closed and
                // the UI restored after it.
                if (ORGFTP.Instatnce.FlagError == true ||       //FTP通信エラー   , 
                    retFnc == false)                     //VISA系エラー
                {
                    result = MessageBox.Show("A communication error has occurred.\r\nDo you want to continue processing?", "Message",
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        break;
                    }
                }
                #endregion リトライ入力

                unitIndex = -1;
                moduleIndex = -1;
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                retFnc = GetUnitNo(filePath, out unitIndex, out moduleIndex);

                #region インデックスエラー
                // Every row already resolved earlier, so this path is reached only if GetUnitNo
                // fails for the file now. The file is logged as not transferred and skipped.
                if (retFnc == false)
                {
                    lstProgress.Items.Add(filePath + " is Not Transferd");
                    lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
                    continue;
                }
                #endregion インデックスエラー

                // All four module slots get the unit's DNS names, start time and login, although
                // only one slot is used per file. A unit with an empty FTP account or an empty
                // password falls back to the shared account in ParamData.
                for (int mod = 0; mod < 4; mod++)
                {
                    ftpParam[mod].ModNo = mod;
                    ftpParam[mod].IfKind = 1;
                    ftpParam[mod].StartTime = pblCurtime;
                    ftpParam[mod].DnsHostName = UnitParam[unitIndex].DnsHostName;
                    ftpParam[mod].DnsDomainName = UnitParam[unitIndex].DnsDomainName;
                    ftpParam[mod].IpAddress = UnitParam[unitIndex].ModuleParam[mod].IpAddress_Current;
                    if( (UnitParam[unitIndex].FtpAccount == "") || (UnitParam[unitIndex].FtpPassword == ""))
                    {
                        ftpParam[mod].FtpAccount = ParamData.FtpComAc;
                        ftpParam[mod].FtpPassword = ParamData.FtpComPw;
                    }
                    else
                    {
                        ftpParam[mod].FtpAccount = UnitParam[unitIndex].FtpAccount;
                        ftpParam[mod].FtpPassword = UnitParam[unitIndex].FtpPassword;
                    }
                }

                bool flgStop = false;

                #region ライセンスファイル転送
                // A negative moduleIndex means a unit-level (MT) license. It is sent only to the
                // unit's first module that has a serial number, and the break ends the scan after
                // that one upload.
                if (moduleIndex < 0)     // インデックス範囲外
                {
                    for (int mod = 0; mod < 4; mod++)
                    {
                        if (UnitParam[unitIndex].ModuleParam[mod].ModuleSn != "")
                        {
                            // TotalSize is the whole run's byte count and WaitSize the bytes not
                            // yet sent. With files of 1000 and 500 bytes, the first upload starts
                            // at 1500 of 1500 and the second at 500 once 1000 were sent.
                            ftpParam[mod].TotalSize = totalSize;

                            lstProgress.Items.Add("to Module" + string.Format("{0}", mod + 1) + UnitParam[unitIndex].ModuleParam[mod].IpAddress_Current);
                            lstProgress.Items.Add("    " + filePath);
                            lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                            ftpParam[mod].WaitSize = dataSize;
                            ftpParam[mod].LocalPath = txtPcDir.Text;
                            ftpParam[mod].ModPath = "install/license/";
                            ftpParam[mod].FileName = filePath;

                            // The target parameters are stored on the shared FTP instance before
                            // DeleteFile, which is given only the remote path; any same-named
                            // remote file is removed before the upload.
                            ORGFTP.Instatnce.ComFtpParam = ftpParam[mod];

                            ORGFTP.Instatnce.DeleteFile(ftpParam[mod].ModPath + ftpParam[mod].FileName);
                            sndSize = ORGFTP.Instatnce.PutFile(ftpParam[mod], ORGFTP.ProcType.PROC_TYPE_NORMAL);
                            // A stop request is consumed here by clearing the flag. A negative
                            // send result other than -2 deletes the partial remote file and logs
                            // it, and any negative result counts as an error. flgStop skips the
                            // license commands for this file.
                            if (ORGFTP.Instatnce.FlagStop == true)
                            {
                                ORGFTP.Instatnce.FlagStop = false;
                                if (sndSize < 0)
                                {
                                    if (sndSize != -2)
                                    {
                                        // 未送信が残っているので削除
                                        ORGFTP.DeleteFile_Loop(ftpParam[mod].ModPath + ftpParam[mod].FileName);
                                        Form1.WriteTraceLog("AllLicenseSet", "btnEntry_Click", "Imperfection file(" + ftpParam[mod].FileName + ") was deleted for error.");
                                    }
                                    flgError = true;    // エラーカウント
                                }
                                flgStop = true;
                            }
                            // Subtracts what PutFile returned, so the next file's WaitSize shows
                            // the bytes still to send.
                            dataSize = dataSize - sndSize;
                            break;
                        }
                    }
                }
                else
                {
                    // A module-level (MU) license goes only to the module whose serial matched;
                    // the steps mirror the unit-level branch above.
                    ftpParam[moduleIndex].TotalSize = totalSize;

                    lstProgress.Items.Add("to Module" + string.Format("{0}", moduleIndex + 1) + UnitParam[unitIndex].ModuleParam[moduleIndex].IpAddress_Current);
                    lstProgress.Items.Add("    " + filePath);
                    lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                    ftpParam[moduleIndex].WaitSize = dataSize;
                    ftpParam[moduleIndex].LocalPath = txtPcDir.Text;
                    ftpParam[moduleIndex].ModPath = "install/license/";
                    ftpParam[moduleIndex].FileName = filePath;

                    ORGFTP.Instatnce.ComFtpParam = ftpParam[moduleIndex];

                    ORGFTP.Instatnce.DeleteFile(ftpParam[moduleIndex].ModPath + ftpParam[moduleIndex].FileName);
                    sndSize = ORGFTP.Instatnce.PutFile(ftpParam[moduleIndex], ORGFTP.ProcType.PROC_TYPE_NORMAL);
                    if (ORGFTP.Instatnce.FlagStop == true)
                    {
                        ORGFTP.Instatnce.FlagStop = false;
                        if (sndSize < 0)
                        {
                            if (sndSize != -2)
                            {
                                // 未送信が残っているので削除
                                ORGFTP.DeleteFile_Loop(ftpParam[moduleIndex].ModPath + ftpParam[moduleIndex].FileName);
                                Form1.WriteTraceLog("AllLicenseSet", "btnEntry_Click", "Imperfection file(" + ftpParam[moduleIndex].FileName + ") was deleted for error.");
                            }
                            flgError = true;    // エラーカウント
                        }
                        flgStop = true;
                    }
                    dataSize = dataSize - sndSize;
                }
                #endregion ライセンスファイル転送

                #region ライセンス処理
                // The VISA target is the same module that received the file: the first module with
                // a serial for a unit license, or the matched module otherwise. ConnectIf is set
                // empty on this path.
                if (flgStop == false)
                {
                    if (moduleIndex < 0)     // インデックス範囲外
                    {
                        for (int mod = 0; mod < 4; mod++)
                        {
                            if (UnitParam[unitIndex].ModuleParam[mod].ModuleSn != "")
                            {
                                ComOpenParam.ConnectIf = "";
                                ComOpenParam.ModuleNo = mod;
                                ComOpenParam.DnsHostName = UnitParam[unitIndex].DnsHostName;
                                ComOpenParam.DnsDomainName = UnitParam[unitIndex].DnsDomainName;
                                ComOpenParam.IpAddress = UnitParam[unitIndex].ModuleParam[mod].IpAddress_Current;
                                ComOpenParam.GpibAddress = UnitParam[unitIndex].ModuleParam[mod].GpibAddress;
                                break;
                            }
                        }
                    }
                    else
                    {
                        ComOpenParam.ConnectIf = "";
                        ComOpenParam.ModuleNo = moduleIndex;
                        ComOpenParam.DnsHostName = UnitParam[unitIndex].DnsHostName;
                        ComOpenParam.DnsDomainName = UnitParam[unitIndex].DnsDomainName;
                        ComOpenParam.IpAddress = UnitParam[unitIndex].ModuleParam[moduleIndex].IpAddress_Current;
                        ComOpenParam.GpibAddress = UnitParam[unitIndex].ModuleParam[moduleIndex].GpibAddress;
                    }
                }


                // KEYCHECK? is sent with the file name in double quotes. A reply of "0" leads to
                // KEYINST, and any other reply shows a license error.
                if (flgStop == false)
                {
                    lstProgress.Items.Add("KEYCHECK?");
                    lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                    string resBuf = "0";
                    retFnc = true;

                    retFnc = NIVISA.Instatnce.ComAutoQuery(ComOpenParam, "KEYCHECK?", out resBuf, 
                                                            new string[] { "\"" + filePath + "\""});


                    if (retFnc == false)
                    {
                        flgError = true;
                    }
                    else if (resBuf == "0")
                    {
                        lstProgress.Items.Add("=> Complete");
                        lstProgress.Items.Add("KEYINST");
                        lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                        retFnc = NIVISA.Instatnce.ComAutoWrite(ComOpenParam, "KEYINST", new string[] { });

                        if (retFnc == false)
                        {
                            flgError = true;
                        }
                        else
                        {
                            // On success the unit is marked in Form1's static UnitParam table, and
                            // the redraw flag and the timer callback refresh the main display.
                            Form1.UnitParam[unitIndex].UnitEnable = 0;      //実行可
                            Form1.flagTVRedrow = true;
                            dgStartTimer();
                        }
                    }
                    else
                    {
                        lstProgress.Items.Add("=> Fail");
                        lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                        // Reply codes 1 to 6 each have their own message; any other non-zero reply
                        // shows the duplex-check message.
                        if (resBuf == "1")
                        {
                            MessageBox.Show("License Error: License file is not found.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (resBuf == "2")
                        {
                            MessageBox.Show("License Error: Not License file.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (resBuf == "3")
                        {
                            MessageBox.Show("License Error: Others' License file.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (resBuf == "4")
                        {
                            MessageBox.Show("License Error: Overwrite.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (resBuf == "5")
                        {
                            MessageBox.Show("License Error: License expiration.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (resBuf == "6")
                        {
                            MessageBox.Show("License Error: EEPROM Overflow.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("License Error: Duplex Check.", "Message",
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Marking the row as failed makes the next row ask whether to continue,
                        // and keeps dgClickIF from running at the end.
                        retFnc = false;  //VISA通信エラー
                    }

                }
                #endregion ライセンス処理
            }
            #endregion ライセンス書込み

            //停止指示ダイアログ削除
            ORGFTP.Instatnce.StopDialogClose();

            if (flgError == true)
            {
                MessageBox.Show("Communication error", "Message",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //メイン画面許可
            dgMainFormEnable(true);

            this.Visible = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Enabled = true;

            // dgClickIF runs only when the last VISA step succeeded and the FTP instance reports
            // neither an error nor a pending stop.
            if ((retFnc == true) && 
                (ORGFTP.Instatnce.FlagError == false) &&
                (ORGFTP.Instatnce.FlagStop == false)   )
            {
                dgClickIF();
            }
        }

        /// <summary>
        /// Writes FlgData into UnitEnable for each of the first ParamData.UnitCnt units.
        /// btnEntry_Click calls it with 1 to clear the marks left by its one-file-per-unit check.
        /// </summary>
        private void setUnitEnable(int FlgData)
        {
            //UnitEnableをセットして停止制御さっせる
            for (int unit = 0; unit < ParamData.UnitCnt; unit++)
            {
                UnitParam[unit].UnitEnable = FlgData;
            }
        }

        /// <summary>
        /// Returns false when any selected row ends in a backslash, which is how the listing marks
        /// folders, including the "..\" entry; an empty selection returns true.
        /// </summary>
        private bool CheckSelectDir(DataGridView lb)
        {
            bool retFnc = true;
            string filePath = "";
            foreach (DataGridViewRow row in lb.SelectedRows)
            {
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                if (filePath.Substring(filePath.Length - 1, 1) == "\\")
                {
                    retFnc = false;
                    break;
                }
            }

            return retFnc;
        }

        /// <summary>
        /// Finds the configured unit that owns a license file, and for module licenses the module
        /// too. Type MT matches the unit serial and leaves mno at -1. Type MU matches one of the
        /// four module serials and sets both indexes. Any other type, or a missing serial or type,
        /// returns false with both indexes at -1. The first match in unit order wins.
        /// </summary>
        private bool GetUnitNo(string path, out int uno, out int mno)
        {
            bool retFnc = false;
            string SN = "";
            string pType = "";

            uno = -1;
            mno = -1;

            SN = GetSN(path, ref pType);

            if ((SN == "") || (pType == ""))
            {
                return false;
            }

            for (int unit = 0; unit < ParamData.UnitCnt; unit++)
            {
                if (pType == "MT")
                {
                    if (UnitParam[unit].UnitSn == SN)
                    {
                        uno = unit;
                        retFnc = true;
                        break;
                    }
                }
                else if (pType == "MU")
                {
                    for (int mod = 0; mod < 4; mod++)
                    {
                        if (UnitParam[unit].ModuleParam[mod].ModuleSn == SN)
                        {
                            uno = unit;
                            mno = mod;
                            retFnc = true;
                            break;
                        }
                    }
                }

                if (retFnc == true)
                {
                    break;
                }
            }
            return retFnc;
        }

        /// <summary>
        /// ライセンスファイルの製造番号と製品種別を取得
        /// </summary>
        private string GetSN(string path, ref string ptype)
        {
            string retStr = "";

            // A file that cannot be found shows a message and yields an empty serial, which makes
            // GetUnitNo return false.
            if (System.IO.File.Exists(path) == false)
            {
                MessageBox.Show("License file error.", "Message",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return retStr;
            }

            try
            {
                StreamReader sr = new StreamReader(path, Encoding.Default);
                string strLine = sr.ReadLine();

                int snPos = 0;
                int endPos = 0;

                while (strLine != null)
                {
                    // The type is the two characters that follow Value= and its opening quote, a
                    // skip of 6 + 1 = 7 characters; Value="MU..." yields MU. A later ProductType
                    // line overwrites an earlier one.
                    if (strLine.Contains("ProductType") == true)
                    {
                        ptype = strLine.Substring(strLine.IndexOf("Value=", 0) + 7, 2);
                    }

                    // Lines naming neither spelling of the serial field are skipped. The loop ends
                    // at the first serial line that parses, so a ProductType line after it is
                    // never read and ptype stays empty.
                    if ((strLine.Contains("SerialNumber") == false) &&
                        (strLine.Contains("Serial Number") == false)  )
                    {
                        strLine = sr.ReadLine();
                        continue;   //次の行へ
                    }

                    snPos = strLine.IndexOf("Value=", 0);
                    if (snPos < 0)
                    {
                        strLine = sr.ReadLine();
                        continue;   //次の行へ
                    }
                    // Skips Value= and the opening quote; endPos is one before " />", which is the
                    // closing quote. For Value="ABC123" /> with Value= at 0, snPos is 7, " />" is
                    // at 14, endPos is 13, and the 6 characters ABC123 are returned.
                    snPos = snPos + 7;
                    endPos = strLine.IndexOf(" />", snPos) - 1;
                    // A line without " />" gives -1 - 1 = -2 here and is skipped.
                    if (endPos < 0)
                    {
                        strLine = sr.ReadLine();
                        continue;   //次の行へ
                    }

                    retStr = strLine.Substring(snPos, endPos - snPos);
                    break;
                }
                sr.Close();
            }
            catch (Exception e)
            {
                // Any exception while reading or cutting a line is logged and shown, and retStr is
                // returned as it stands.
                Form1.WriteTraceLog("SYSTEM", "GetSN", " Exception=" + e.Message);
                MessageBox.Show("File operation error.", "Message",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retStr;
        }

        /// <summary>
        /// ライセンスファイルの適用ユニット取得
        /// </summary>
        private int GetLicenseTo(string fn)
        {
            int retStr = -1;

            return retStr;
        }

        private string GetIp1stMod(int UnitNo)
        {
            string retStr = "";

            return retStr;
        }





        /// <summary>
        /// Double-clicking a folder row opens that folder. Header clicks (row -1), an empty
        /// selection and file rows are ignored, and the "..\" row moves up one level through
        /// UpPcDir.
        /// </summary>
        private void lstPcDir_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string fn = "";
            string path = "";

            if (e.RowIndex == -1)
            {
                return;
            }
            if (lstPcDir.SelectedRows.Count == 0)
            {
                return;
            }

            fn = lstPcDir.SelectedRows[0].Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            // ファイルの場合は終り
            if (fn.Substring(fn.Length - 1) != "\\")
            {
                return;
            }

            // "..\" is matched against the whole name, so only the parent entry goes up; any other
            // folder name is appended to the current path.
            if (fn == "..\\")
            {
                // 移動後のパスを作る
                UpPcDir();
                path = txtPcDir.Text;
            }
            else
            {
                // 移動後のパスを作る
                path = txtPcDir.Text + fn;
            }

            Common.DisplyDir(path, "",
                 txtPcDir, lstPcDir, txtPcDir,
                 lstPcDir, btnEntry);
            // A new listing has no chosen file yet, so Register is turned off and the new folder
            // is remembered for ClearDisp.
            btnEntry.Enabled = false;
            m_FileDir = txtPcDir.Text;
        }


        /// <summary>
        /// Cuts the path in txtPcDir back to its parent, keeping the trailing backslash. The scan
        /// starts at Length - 2 to step over the final backslash, so C:\data\lic\ becomes C:\data\.
        /// Index 0 is never checked, so for C:\ no earlier backslash is found and the text becomes
        /// empty.
        /// </summary>
        private void UpPcDir()
        {
            string pc_local_path = "";
            string rtn_path = "";
            int i = 0;

            pc_local_path = txtPcDir.Text;

            if (pc_local_path == "")
            {
                return;
            }
            for (i = pc_local_path.Length - 2; i > 0; i--)
            {
                if (pc_local_path.Substring(i, 1) == "\\")
                {
                    rtn_path = pc_local_path.Substring(0, i + 1);
                    break;
                }
            }

            txtPcDir.Text = rtn_path;
        }

        private void lstPcDir_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            // Re-lists the current folder and turns Register off, since the rows are rebuilt.
            Common.DisplyDir(txtPcDir.Text, "",
                             txtPcDir, lstPcDir, txtPcDir,
                             lstPcDir, btnEntry);
            btnEntry.Enabled = false;
        }

        /// <summary>
        /// 送信Dataとモジュールの空き容量確認
        /// </summary>
        /// <returns>true; 送信可能、false：送信不能</returns>
        private bool CheckModuleFreeSpace()
        {
            // Disables this control and the main form and shows a progress window while each
            // selected file's target module is asked for its free space. The results are then
            // judged together by JudgeTransmissionFreeSpace, and the UI is re-enabled before its
            // verdict is returned.
            this.Enabled = false;

            //main画面禁止
            dgMainFormEnable(false);

            FormGetInformation newForm = new FormGetInformation();
            newForm.Text = "Checking free space";
            newForm.Show();
            newForm.Refresh();

            List<Common.TransferInfo> listForCheckFSpace = new List<Common.TransferInfo>();

            string filePath;
            int unitIndex;
            int moduleIndex;
            NIVISA.ComOpenData comOpenParam;
            Common.TransferInfo transferInfo;

            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                filePath = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                unitIndex = -1;
                moduleIndex = -1;
                // The result is not checked here. btnEntry_Click calls this only after every row
                // has resolved to a unit, so unitIndex is a valid index. A unit license is checked
                // against the same first module with a serial that later receives the upload.
                GetUnitNo(filePath, out unitIndex, out moduleIndex);
                if (moduleIndex < 0) // インデックス範囲外
                {
                    for (int mod = 0; mod < 4; mod++)
                    {
                        if (UnitParam[unitIndex].ModuleParam[mod].ModuleSn != "")
                        {
                            moduleIndex = mod;
                            break;
                        }
                    }
                }

                comOpenParam = new NIVISA.ComOpenData();
                // ConnectIf comes from Form1's static ParamData here, whereas the install path in
                // btnEntry_Click sets it empty.
                comOpenParam.ConnectIf = Form1.ParamData.ConnectIf;
                comOpenParam.ModuleNo = moduleIndex;
                comOpenParam.IpAddress = UnitParam[unitIndex].ModuleParam[moduleIndex].IpAddress_Current;
                comOpenParam.DnsHostName = UnitParam[unitIndex].DnsHostName;
                comOpenParam.DnsDomainName = UnitParam[unitIndex].DnsDomainName;

                long moduleFreeSpace = 0;
                bool check = Common.Instatnce.GetModuleFreeSpace(comOpenParam,
                                                                  out moduleFreeSpace);

                transferInfo = new Common.TransferInfo();
                transferInfo.check = check;
                transferInfo.moduleFreeSpace = moduleFreeSpace;
                // The FILESIZE cell is unboxed as long, so the listing must store sizes as long
                // values; any other boxed type would throw InvalidCastException.
                transferInfo.transferSize = (long)row.Cells[(int)Form1.Columns.FILESIZE].Value;
                transferInfo.fileNameList = new List<string>();
                transferInfo.fileNameList.Add(filePath);
                transferInfo.ftpData = new ORGFTP.ComFtpData();

                transferInfo.ftpData.UnitSerialNo = UnitParam[unitIndex].UnitSn;
                transferInfo.ftpData.ModuleSerialNo = UnitParam[unitIndex].ModuleParam[moduleIndex].ModuleSn;
                transferInfo.ftpData.IfKind = 1;
                transferInfo.ftpData.DnsHostName = UnitParam[unitIndex].DnsHostName;
                transferInfo.ftpData.DnsDomainName = UnitParam[unitIndex].DnsDomainName;
                transferInfo.ftpData.IpAddress = UnitParam[unitIndex].ModuleParam[moduleIndex].IpAddress_Current;
                if ((UnitParam[unitIndex].FtpAccount == "") || (UnitParam[unitIndex].FtpPassword == ""))
                {
                    transferInfo.ftpData.FtpAccount = ParamData.FtpComAc;
                    transferInfo.ftpData.FtpPassword = ParamData.FtpComPw;
                }
                else
                {
                    transferInfo.ftpData.FtpAccount = UnitParam[unitIndex].FtpAccount;
                    transferInfo.ftpData.FtpPassword = UnitParam[unitIndex].FtpPassword;
                }
                transferInfo.ftpData.ModPath = "install/license/";
                transferInfo.ftpData.ModNo = moduleIndex;

                listForCheckFSpace.Add(transferInfo);
                // The queries run on the UI thread, so pending messages are processed between rows
                // to keep the progress window painted.
                Application.DoEvents();
            }

            newForm.Close();

            Common.FilePutOverWriteType filePutOverWriteType = Common.FilePutOverWriteType.OVERWRITE_SAME_NAME;
            Common.FreeSpaceErrorDispType freeSpaceErrorDispType = Common.FreeSpaceErrorDispType.DISP_LIST;

            // Every row's check result, free space and size go to JudgeTransmissionFreeSpace in
            // one list, so the decision covers the whole selection at once.
            bool ret = Common.Instatnce.JudgeTransmissionFreeSpace(listForCheckFSpace, filePutOverWriteType, freeSpaceErrorDispType);

            //メイン画面許可
            dgMainFormEnable(true);
            this.Enabled = true;
            return ret;
        }

        // コンピュータごと
        NIVISA.ComOpenData ComOpenParam; //　接続情報
    }
}
