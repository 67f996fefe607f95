/*
 * Shows a local PC folder and a folder on a remote instrument side by side, and copies, deletes
 * and creates entries on the instrument. Remote listings come from ORGFTP.Instatnce.DispList,
 * whose text is split into lines and parsed by Common.GetFileInfo; local listings come from
 * Common.DisplyDir. MakeFileTransferScreen must run first, because every remote step reads
 * ftpParam, and dgMainFormEnable must be assigned before any transfer, delete or free-space check.
 * NowModPath holds the current remote folder and m_FileDir the last chosen PC folder. Each
 * transfer disables this control and the main window, moves the selected files one at a time while
 * counting down the remaining bytes, then re-enables and reloads both lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Net.Sockets;

using QuaveVex;

namespace QuaveVex
{
    public partial class FileTransfer : UserControl
    {
        /// <summary>
        /// Signature of the callback that turns the main window on or off; it is called with false
        /// before remote work and with true after it.
        /// </summary>
        public delegate void mainenable(bool trfl);
        /// <summary>
        /// Called by the transfer, delete and free-space handlers; invoking it while it is
        /// unassigned throws NullReferenceException, so the host must set it before those buttons
        /// can be used.
        /// </summary>
        public mainenable dgMainFormEnable;

        /// <summary>
        /// Connection and transfer settings supplied by MakeFileTransferScreen. DispModList copies
        /// its connection fields into the ORGFTP singleton, and the transfer loops write LocalPath,
        /// ModPath, FileName, TotalSize and WaitSize onto it before each file.
        /// </summary>
        private ORGFTP.ComFtpData ftpParam;
        /// <summary>
        /// Read only by btnGetFile_Click, which stops with an invalid-folder message when it is
        /// true; it starts false.
        /// </summary>
        private bool flagBadDir = false;

        /// <summary>
        /// Current remote folder, relative to the top shown as "~/". It is "" at the top and
        /// otherwise ends in "/", for example "user/waveform/". DelLastDir and the append in the
        /// double-click handler depend on that trailing slash.
        /// </summary>
        private string NowModPath = "";
        /// <summary>
        /// PC folder last opened through Browse or a double-click, copied from txtPcDir.Text; when
        /// non-empty, ClearDisp reopens it instead of the path it is given.
        /// </summary>
        private string m_FileDir = "";

        /**
         *************************************
         * コンストラクタ
         *************************************
         */
        public FileTransfer()
        {
            // Builds the controls and hooks the handlers; ftpParam stays null until
            // MakeFileTransferScreen is called.
            InitializeComponent();
        }

        /**
         *************************************
         * 表示クリア処理
         * 
         * <引数>
         *  nowPath 　：　　カレントディレクトリパス
         *  ope_name　：　　操作名
         *************************************
         */
        public void ClearDisp(string nowPath, string ope_name)
        {

            // A remembered PC folder takes priority and is used as it is; otherwise the caller's
            // path gets a trailing backslash, so "C:\Data" becomes "C:\Data\".
            if (m_FileDir != "")
            {
                // The nowPath argument is discarded in this branch.
                nowPath = m_FileDir;
            }
            else
            {
                // Only the caller's path is extended; the m_FileDir branch adds no separator.
                nowPath += "\\";
            }

            /* PC側情報の表示 */
            txtPcDir.Text = "";
            // Both grids are emptied here, but only the PC side is refilled below; the instrument
            // list stays empty until DispModList runs.
            lstPcDir.Rows.Clear();

            /* モジュール情報の表示 */
            txtModDir.Text = "";
            lstModDir.Rows.Clear();

            // Lists the PC folder into txtPcDir and lstPcDir and sets btnPutFile; every call in
            // this class passes the same controls twice plus btnPutFile.
            Common.DisplyDir(
                nowPath, "",
                txtPcDir, lstPcDir,
                txtPcDir, lstPcDir, btnPutFile);

            // The group caption shows the operation name passed by the caller.
            grpFileTrans.Text = ope_name;
            // "{0:#,0}" prints 0 as "0" and larger values with thousands separators, such as
            // 12,345.
            txtSelectSize_Pc.Text = string.Format("{0:#,0}", 0);
            // Must follow DisplyDir, because SetPcFreeSpace takes the drive letter from
            // txtPcDir.Text.
            SetPcFreeSpace();
            txtSelectSize_Md.Text = string.Format("{0:#,0}", 0);
            // "---" marks the instrument's free space as unknown; btnPutFile_Click checks for this
            // exact text at its end.
            txtFreeSpace_Md.Text = "---";

        }

        /**
         *************************************
         * GetNowModPath()
         *上位で記憶したモジュール情報画面表示位置を返す
         *************************************
         */
        public string GetNowModPath()
        {
            // Returns the remote folder that is currently shown, "" at the top.
            return NowModPath;
        }
        
        /**
         *************************************
         * Instrument情報画面表示初期化
         * 
         * <引数>
         *  ifp
         *************************************
         */
        public void MakeFileTransferScreen(ORGFTP.ComFtpData ifp)
        {
            // Every later remote call reads these settings, so this call must come before any
            // listing or transfer.
            ftpParam = ifp;
            // Each new screen starts at the top of the instrument's folder tree.
            NowModPath = "";
            // Uses the default updateFreeSpace, so the free-space box is also filled.
            DispModList(NowModPath);
        }

        /**
         *************************************
         * モジュール情報の表示
         * 
         * <引数>
         *  ModPath
         *  updateFreeSpace
         *
         * <戻り値>
         *  bool   True : 正常　False : 異常
         *************************************
         */
        private bool DispModList(string ModPath, bool updateFreeSpace = true)
        {
            // Receives the raw listing text from DispList.
            string buffer = "";
            string[] arrayBufer;
            string fileName = "";
            // Only becomes false when DispList fails, in which case the method returns early.
            bool ret = true;

            string fileSize = "";

            // Points the shared ORGFTP instance at the instrument described by ftpParam before
            // listing. These six fields are copied one by one; the singleton's other fields are
            // left untouched.
            ORGFTP.Instatnce.ComFtpParam.IfKind = ftpParam.IfKind;
            ORGFTP.Instatnce.ComFtpParam.DnsHostName = ftpParam.DnsHostName;
            ORGFTP.Instatnce.ComFtpParam.DnsDomainName = ftpParam.DnsDomainName;
            ORGFTP.Instatnce.ComFtpParam.IpAddress = ftpParam.IpAddress;
            ORGFTP.Instatnce.ComFtpParam.FtpAccount = ftpParam.FtpAccount;
            ORGFTP.Instatnce.ComFtpParam.FtpPassword = ftpParam.FtpPassword;
            // Clears any stop request left over from an earlier cancelled transfer before this
            // listing starts.
            ORGFTP.Instatnce.FlagStop = false;

            // On failure the method returns false and leaves the grid and txtModDir unchanged, so
            // callers such as btnPutFile_Click can stop without acting on a stale view.
            ret = ORGFTP.Instatnce.DispList(ModPath, ref buffer);

            if (ret == false)
            {
                return (ret);
            }
            // One entry per line. The first character of each line sets its kind: 'd' and 'l' are
            // shown as folders and '-' as files; lines with any other first character are not
            // shown.
            arrayBufer = buffer.Split('\n');

            // Shows NowModPath, not the ModPath argument, so callers must set NowModPath before
            // calling; every caller in this class passes NowModPath.
            txtModDir.Text = "~/" + NowModPath;
            lstModDir.Rows.Clear();
            // The "../" row only appears below the top level, so the user cannot climb above "~/".
            if (ModPath != "")
            {
                // Only the name cell is set, so the size cell stays null and the selection totals
                // skip this row.
                lstModDir.Rows.Add(new object[] { "../" });
            }

            // First pass: directories and links. They get a trailing "/", so they stay above the
            // files whatever order the listing uses, and every check that looks for a final "/"
            // treats them as folders.
            foreach (string strBuf in arrayBufer)
            {
                // Only lines for which GetFileInfo returns true are used, so lines it rejects are
                // dropped.
                if (Common.Instatnce.GetFileInfo(strBuf, ref fileName, ref fileSize))
                {
                    if (strBuf.StartsWith("d"))
                    {
                        // The size cell is left empty for folders.
                        lstModDir.Rows.Add(new object[] { fileName + "/" });
                    }
                    else if (strBuf.StartsWith("l"))
                    {
                        // Links are shown and navigated in the same way as directories.
                        lstModDir.Rows.Add(new object[] { fileName + "/" });
                    }
                }
            }

            // Second pass: regular files only, appended after all the folders.
            foreach (string strBuf in arrayBufer)
            {
                if (Common.Instatnce.GetFileInfo(strBuf, ref fileName, ref fileSize))
                {
                    if (strBuf.StartsWith("-"))
                    {
                        // Adds an empty row and then fills the last row by index, because name and
                        // size are set separately.
                        lstModDir.Rows.Add();
                        int ListPosition = lstModDir.Rows.Count - 1;

                        // The Form1.Columns indices map to the Filename and Size columns defined
                        // in the designer.
                        lstModDir.Rows[ListPosition].Cells[(int)Form1.Columns.FILENAME].Value = fileName;

                        long checkFileSize = 0;
                        // If the size text is not numeric, TryParse leaves checkFileSize at 0 and
                        // the file shows as size 0.
                        Int64.TryParse(fileSize, out checkFileSize);
                        // Stored as a boxed long. The (long) casts in the selection handlers and
                        // the transfer loops depend on this type; a string or int here would make
                        // those casts throw.
                        lstModDir.Rows[ListPosition].Cells[(int)Form1.Columns.FILESIZE].Value = checkFileSize;
                    }
                }
            }

            // Rebuilding the rows may leave a selection, so the Get and Delete buttons are reset.
            // They are enabled again only by lstModDir_SelectionChanged once the user selects
            // something.
            btnGetFile.Enabled = false;
            btnDeleteFile.Enabled = false;
            // Clears the current cell so no row is highlighted after the reload.
            lstModDir.CurrentCell = null;

            // The free-space query needs a separate request to the instrument, so navigation and
            // refreshes inside the transfer loops pass false.
            if (updateFreeSpace)
            {
                SetModuleFreeSpace();
            }
            // Always true at this point, because the failure case returned above.
            return (ret);

        }

        /**
         *************************************
         * フォルダブラウザダイアログ
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        /**
         *************************************
         * 初期化
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void FileTransfer_Load(object sender, EventArgs e)
        {

        }

        /**
         *************************************
         * モジュール情報移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void btnModDir_Click(object sender, EventArgs e)
        {
            // Counts the selected rows; getList keeps the name of the last one.
            int num = 0;
            string getList = "";

            // btnModDir is created hidden in the designer, but this handler is hooked to its Click
            // event.
            foreach (DataGridViewRow sel in lstModDir.SelectedRows)
            {
                num += 1;
                getList = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            }

            // 選択して無い場合
            if (num == 0)
            {
                // With nothing selected, the user is warned and the current folder is reloaded.
                MessageBox.Show("Select folder", "Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                // Reloads the current folder, including its free space.
                DispModList(NowModPath);
                return;
            }

            // ひとつ選択された場合
            if (num == 1)
            {
                // A final "/" marks a folder row, which includes "../".
                if (getList.Substring(getList.Length - 1, 1) == "/")
                {
                    if (getList == "../")
                    {
                        // Goes one level up by trimming NowModPath.
                        DelLastDir();
                    }
                    else
                    {
                        // Descends into the folder; for example "user/" plus "waveform/" gives
                        // "user/waveform/".
                        NowModPath += getList;
                    }
                    // Reloads and also refreshes free space, unlike the double-click path.
                    DispModList(NowModPath);
                }
                else
                {
                    MessageBox.Show("Select folder", "Message",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
            // SelectMode が FullRowSelect なので来ないはずだが！
            else
            {
                // Shown when more than one row is selected.
                MessageBox.Show("You can select only one.", "Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }

        }

        /***********************************
         * DelLastDir()
         * ・ひとつ上のフォルダに移動
         ***********************************/
        private void DelLastDir()
        {
            // Stays "" when no earlier "/" is found, which means the top level.
            string dirUp = "";

            // Already at the top; there is nothing to trim.
            if (NowModPath == "")
            {
                return;
            }

            // Starts at the second-to-last character so the trailing "/" is skipped. For
            // "user/waveform/" (length 14) the scan begins at index 12, finds "/" at index 4 and
            // keeps "user/". For "user/" no earlier slash exists, so the result is "". Index 0 is
            // never examined.
            for (int pos = NowModPath.Length - 2; pos > 0; pos--)
            {
                if (NowModPath.Substring(pos, 1) == "/")
                {
                    // The kept part includes the slash, so the trailing-slash rule for NowModPath
                    // still holds.
                    dirUp = NowModPath.Substring(0, (pos + 1));
                    break;
                }
            }
            // Updates only the path; the caller reloads the list.
            NowModPath = dirUp;
        }

        /**
         *************************************
         * PC情報移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void btnPcDir_Click(object sender, EventArgs e)
        {
            // Holds the folder chosen in the dialog.
            string strPcDir = "";

            // The folder dialog opens at the Desktop root.
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog1.Description = "Select Folder";
            // 押されたボタンが [OK] かどうかを確認する
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // ディレクトリ名を取得する
                strPcDir = folderBrowserDialog1.SelectedPath;
                // Makes sure the path ends in a backslash, so "C:\Data" becomes "C:\Data\", while
                // a drive root such as "C:\" is left as it is. Later code joins names to
                // txtPcDir.Text without adding a separator.
                if (strPcDir.Substring(strPcDir.Length - 1, 1) != "\\")
                {
                    strPcDir += "\\";
                }

                // Lists the chosen folder into the PC grid.
                Common.DisplyDir(
                    strPcDir, "",
                    txtPcDir, lstPcDir,
                    txtPcDir, lstPcDir, btnPutFile);

                // Remembers the folder text that DisplyDir wrote, so ClearDisp can reopen it
                // later.
                m_FileDir = txtPcDir.Text;
                // Disabled until a new selection raises lstPcDir_SelectionChanged.
                btnPutFile.Enabled = false;

                // The chosen folder may be on another drive, so the PC free space is read again.
                SetPcFreeSpace();
            }

        }

        /**
         *************************************
         * License情報移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void btnLicense_Click(object sender, EventArgs e)
        {

            // Jumps to a fixed folder. Because this variant uses the default argument, the reload
            // also refreshes the instrument's free space; the _1 handlers below pass false
            // instead.
            NowModPath = "install/license/";

            // Reloads the list and the free space.
            DispModList(NowModPath);

        }

        /**
         *************************************
         * Upgrade情報移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // Same as above for the upgrade folder.
            NowModPath = "install/package/";

            // Reloads the list and the free space.
            DispModList(NowModPath);

        }

        /**
         *************************************
         * WaveData情報移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void btnWaveData_Click(object sender, EventArgs e)
        {

            // Same as above for the waveform folder.
            NowModPath = "user/waveform/";

            // Reloads the list and the free space.
            DispModList(NowModPath);

        }

        /**
         *************************************
         * Log情報移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void btnLog_Click(object sender, EventArgs e)
        {
            // Same as above for the log folder, and it also refreshes free space.
            NowModPath = "log/";
            // Reloads the list and the free space.
            DispModList(NowModPath);
        }

        /**
         *************************************
         * モジュール選択動作
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void lstPcDir_SelectionChanged(object sender, EventArgs e)
        {
            // True whenever at least one PC row is selected.
            bool flg = false;

            // With no rows selected the flag stays false.
            if (lstPcDir.SelectedRows.Count == 0)
            {
                // Leaves the Put button off.
                flg = false;
            }
            else
            {
                // Any selection enables Put; rejecting folders waits until the button is clicked.
                flg = true;
            }

            // Folder rows also enable Put here; btnPutFile_Click rejects them later.
            btnPutFile.Enabled = flg;

            // Running total of the selected sizes.
            long num = 0;
            // Adds the size cells of the selected rows and skips rows with a null size. The cast
            // requires every non-null size cell to hold a long.
            foreach (DataGridViewRow sel in lstPcDir.SelectedRows)
            {
                // Rows with an empty size cell, such as folders, are skipped.
                if (sel.Cells[(int)Form1.Columns.FILESIZE].Value != null)
                { 
                    // A non-long value here makes the cast throw.
                    num += (long)sel.Cells[(int)Form1.Columns.FILESIZE].Value;
                }
            }
            // For example, two files of 1024 and 2048 bytes show "3,072".
            txtSelectSize_Pc.Text = string.Format("{0:#,0}", num);
        }

        /**
         *************************************
         * モジュール選択動作
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        private void lstModDir_SelectionChanged(object sender, EventArgs e)
        {
            // True whenever at least one instrument row is selected.
            bool flg = false;

            // With no rows selected the flag stays false.
            if (lstModDir.SelectedRows.Count == 0)
            {
                // Leaves both buttons off.
                flg = false;
            }
            else
            {
                // Any selection turns both buttons on.
                flg = true;
            }

            // Get and Delete are enabled together; both handlers check later what kind of rows
            // were picked.
            btnGetFile.Enabled = flg;
            // Delete follows the same flag as Get.
            btnDeleteFile.Enabled = flg;

            // Running total of the selected sizes.
            long num = 0;
            // Folder rows and "../" have no size cell value and add nothing; file rows hold the
            // long written by DispModList.
            foreach (DataGridViewRow sel in lstModDir.SelectedRows)
            {
                // Rows with an empty size cell are skipped.
                if (sel.Cells[(int)Form1.Columns.FILESIZE].Value != null)
                { 
                    // File rows always hold a long here, written by DispModList.
                    num += (long)sel.Cells[(int)Form1.Columns.FILESIZE].Value;
                }
            }
            // Shows the sum with thousands separators.
            txtSelectSize_Md.Text = string.Format("{0:#,0}", num);
        }

        /**
         *************************************
         * ファイル転送(PC → モジュール)
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnPutFile_Click
        private void btnPutFile_Click(object sender, EventArgs e)
        {
            // Holds each confirmation answer.
            DialogResult dgres;
            // Name of the file being handled.
            string wkFileName = "";
            // Reset to true after each file; it becomes false when the user declines an overwrite
            // or a folder has the same name.
            bool checkFileData = true;
            // Bytes reported by PutFile, or the grid size for a skipped file.
            long upFileSize = 0;

            // Reloads the remote list without a free-space query, so the name checks in the loop
            // compare against the current instrument contents. If the listing fails, nothing is
            // sent.
            if (!DispModList(NowModPath, false))
            {
                // Nothing is sent when the listing fails.
                return;
            }

            // The whole request is rejected if any selected PC name ends in a backslash, which is
            // how PC folders appear in the grid.
            if (!CheckSelectDir(lstPcDir))
            {
                // Nothing is sent when a folder is selected.
                MessageBox.Show("Folders cannot be transferred. Please select file(s).", "Message",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Hand);
                // Ends the transfer before anything has been changed.
                return;
            }

            // Every selected name must pass isOneByteChar; the first name that fails cancels the
            // whole transfer before any byte is sent.
            foreach (DataGridViewRow sel in lstPcDir.SelectedRows)
            {
                // Name taken from the PC grid.
                wkFileName = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // The check is done on every name before any file is sent.
                if (Common.Instatnce.isOneByteChar(wkFileName) == false)
                {
                    // The message names the first failing file.
                    string msg = "Processing is skipped." + 
                        "Reason: two-bytes of code is contained in file name (" + wkFileName + ").";
                    MessageBox.Show(msg, "Message",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    // Cancels the transfer of all files, not only the failing one.
                    return;
                }
            }

            // Compares the selected sizes with the instrument's free space; that check shows its
            // own message and re-enables the window before it returns.
            if (!CheckModuleFreeSpace())
            {
                // Stops when the free-space check rejects the transfer.
                return;
            }

            // Last confirmation before anything is sent.
            dgres = MessageBox.Show("Transfer files to instrument?", "Message",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

            // Answering No sends nothing.
            if (dgres == DialogResult.No)
            {
                // Returns before any control has been disabled.
                return;
            }

            /* メインウィンドウ 無効化 TrTimer処理抑止処理（SX）  */
            this.Enabled = false;
            // The window was re-enabled by CheckModuleFreeSpace, so it is disabled again here for
            // the transfer.
            dgMainFormEnable.Invoke(false);

            /*------------------------------------
             * 進捗バー用 総処理バイト数取得 
             *------------------------------------*/
            long bytesize = 0;
            // The total is taken from the files on disk, not from the grid, so it matches what
            // will be read.
            foreach (DataGridViewRow sel in lstPcDir.SelectedRows)
            {
                // Same names as in the grid selection.
                wkFileName = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // Path is the PC folder text, a backslash and the file name.
                FileInfo fileinfo = new FileInfo(txtPcDir.Text + "\\" + wkFileName);
                // If any file has disappeared since the listing, the window is re-enabled and the
                // PC list refreshed before returning, and nothing is sent.
                if (!fileinfo.Exists)
                {
                    // The message names the missing file.
                    MessageBox.Show(string.Format("{0} is not found.", wkFileName), "Message",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    // Re-enables the main window, which was disabled above.
                    dgMainFormEnable.Invoke(true);
                    // Re-enables this control before returning.
                    this.Enabled = true;

                    // Refreshes the PC list so the missing file no longer appears.
                    Common.DisplyDir(
                        txtPcDir.Text, "",
                        txtPcDir, lstPcDir,
                        txtPcDir, lstPcDir, btnPutFile);
                    // Re-reads the drive's free space after the refresh.
                    SetPcFreeSpace();
                    // Ends the transfer with nothing sent.
                    return;
                }
                // Adds this file to the total used for progress.
                bytesize += fileinfo.Length;
            }

            // TotalSize and StartTime give the base for the progress display; WaitSize below is
            // the count that shrinks.
            ftpParam.TotalSize = bytesize;
            // Start time of the whole transfer.
            ftpParam.StartTime = DateTime.Now;

            // ダイアログをデータ転送中に現れるようにわずかに遅延させる
            ORGFTP.Instatnce.StopDialogCreate();

            // Sends the files one by one in the order of the PC grid's selection.
            foreach (DataGridViewRow sel in lstPcDir.SelectedRows)
            {
                // Name of the file being sent.
                wkFileName = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // The grid size is the expected byte count, compared below with what PutFile
                // reports.
                long fileSize = (long)sel.Cells[(int)Form1.Columns.FILESIZE].Value;

                // Checks the name against every row of the remote list.
                foreach (DataGridViewRow selList in lstModDir.Rows)
                {
                    // Remote names that are folders keep their trailing "/".
                    string moduleFileName = selList.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                    // A file with the same name: the user chooses whether to overwrite it.
                    // Answering No skips only this file.
                    if (wkFileName == moduleFileName)
                    {
                        // One question per clashing name.
                        dgres = MessageBox.Show(string.Format("{0} overwrite?", wkFileName), "Message",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);

                        // Only a No skips the file.
                        if (dgres == DialogResult.No)
                        {
                            // Marks this file as skipped.
                            checkFileData = false;
                            // Stops comparing once the file is skipped.
                            break;
                        }
                    }
                    // A folder whose name is the file name plus "/" blocks the transfer of that
                    // file, and the user is told.
                    if (wkFileName + "/" == moduleFileName)
                    {
                        // The file is not sent.
                        dgres = MessageBox.Show(string.Format("There is a folder of the same name.\n" +
                            "{0} cannot be transfer.", wkFileName), "Message",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                        // Skips only this file.
                        checkFileData = false;
                        // Stops comparing once the file is skipped.
                        break;
                    }
                }

                // Only files that passed both name checks are sent.
                if (checkFileData)
                {
                    // WaitSize is the byte count still to go, including this file. With files of
                    // 1,000 and 2,000 bytes it is 3,000 for the first file and 2,000 for the
                    // second.
                    ftpParam.WaitSize = bytesize;

                    // Local folder of the file.
                    ftpParam.LocalPath = txtPcDir.Text;
                    // Remote folder to write into.
                    ftpParam.ModPath = NowModPath;
                    // Name of the file on both sides.
                    ftpParam.FileName = wkFileName;
                    // The singleton receives the complete settings for this file.
                    ORGFTP.Instatnce.ComFtpParam = ftpParam;

                    // Removes any existing remote file of this name first; its return value is not
                    // checked, so a missing file does not stop the upload.
                    ORGFTP.Instatnce.DeleteFile(ftpParam.ModPath + ftpParam.FileName);

                    // Returns the number of bytes sent, or a negative code; -2 is handled
                    // separately below.
                    upFileSize = ORGFTP.Instatnce.PutFile(ftpParam, ORGFTP.ProcType.PROC_TYPE_NORMAL);

                    // FTPを中断したか確認する
                    if (ORGFTP.Instatnce.FlagStop == true)
                    {
                        // ステータスのストップフラグをクリアする
                        ORGFTP.Instatnce.FlagStop = false;

                        // A negative result after a stop: -2 ends the loop without any cleanup,
                        // and any other negative value removes the partial remote file and logs
                        // it.
                        if (upFileSize < 0)
                        {
                            // Ends the loop without removing anything.
                            if (upFileSize == -2)
                            {
                                // Leaves the file loop.
                                break;
                            }

                            /***********************************
                             * Imperfection file on the module.
                             ***********************************/
                            ORGFTP.DeleteFile_Loop(ftpParam.ModPath + ftpParam.FileName);
                            // Records which partial file was removed.
                            Form1.WriteTraceLog("FileTransfer", "btnPutFile_Click",
                                                "Imperfection file(" + ftpParam.FileName + ") was deleted for error.");
                            // No further files are sent.
                            break;
                        }

                        // A stop that left a byte count different from the grid size means the
                        // remote copy is incomplete, so it is removed.
                        if (upFileSize != fileSize)
                        {
                            /***********************************
                             * Imperfection file on the module.
                             ***********************************/
                            ORGFTP.Instatnce.DeleteFile(ftpParam.ModPath + ftpParam.FileName);
                            // Records which partial file was removed.
                            Form1.WriteTraceLog("FileTransfer", "btnPutFile_Click",
                                                "Imperfection file(" + ftpParam.FileName + ") was deleted for size unmatch.");
                        }
                        // Any stop ends the loop; files after this one are not sent.
                        break;
                    }
                }
                else
                {
                    // A skipped file still counts as done, so the remaining byte count stays
                    // correct.
                    upFileSize = fileSize;
                }

                // Resets the flag so the next file starts unmarked.
                checkFileData = true;

                /****************************************
                 * 残り転送バイト数を更新する
                 ****************************************/
                bytesize -= upFileSize;

                // Reloads the remote list after each file, so the name checks for the next file
                // see the files already sent.
                DispModList(NowModPath, false);
            }

            /* StopDialogCreate要求をクリア */
            ORGFTP.Instatnce.StopDialogClose();

            // Clears the stop flag so it does not affect the next operation.
            ORGFTP.Instatnce.FlagStop = false;

            /*******************************/
            /* インスツルメント */
            /*******************************/
            /* メインウィンドウ 有効化 TrTimer処理抑止処理（SX）  */
            dgMainFormEnable.Invoke(true);
            // Re-enables this control now that the transfer is over.
            this.Enabled = true;

            // Refreshes the PC list after the transfer.
            Common.DisplyDir(
                txtPcDir.Text, "",
                txtPcDir, lstPcDir,
                txtPcDir, lstPcDir, btnPutFile);
            // Re-reads the drive's free space.
            SetPcFreeSpace();

            // If the free space was unknown before the transfer, the request is not repeated.
            if (txtFreeSpace_Md.Text == "---")
            {
                // Reloads the list only.
                DispModList(NowModPath, false);
            }
            else
            {
                // Otherwise the free space is refreshed along with the list.
                DispModList(NowModPath, true);
            }
        }
        #endregion

        /***********************************
         * Get File
         * PC←MODULE
         ***********************************/
        #region BtnGetFile_Click
        private void btnGetFile_Click(object sender, EventArgs e)
        {
            // Holds each confirmation answer.
            DialogResult dgres;
            // Name of the file being handled.
            string wkFileName = "";
            // Becomes false when the user declines an overwrite; reset after each file.
            bool checkFileData = true;
            // Bytes reported by GetFile, or the grid size for a skipped file.
            long upFileSize = 0;  /* 転送サイズ */

            // Refreshes the PC side first, so the free-space and overwrite checks use the current
            // folder contents.
            Common.DisplyDir(
                txtPcDir.Text, "",
                txtPcDir, lstPcDir,
                txtPcDir, lstPcDir, btnPutFile);

            // Re-reads the drive's free space.
            SetPcFreeSpace();

            // Rejects the request if any selected remote name ends in "/", which includes "../".
            if (!CheckSelectDirMod(lstModDir))
            {
                // Nothing is fetched when a folder is selected.
                MessageBox.Show("Folders cannot be transferred. Please select file(s).", "Message",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Hand);
                // Ends the transfer before anything has been changed.
                return;
            }

            // Checks the PC drive's space for the download; a shortage shows its own dialog.
            if (!CheckPcFreeSpace())
            {
                // Stops when the PC drive lacks space.
                return;
            }

            // Last confirmation before anything is fetched.
            dgres = MessageBox.Show("Transfer files to PC?", "Message",
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question);

            // Answering No fetches nothing.
            if (dgres == DialogResult.No)
            {
                // Returns before any control has been disabled.
                return;
            }

            // Checked after the confirmation; this only stops the operation when the flag was set
            // elsewhere.
            if (flagBadDir)
            {
                // Nothing is fetched.
                MessageBox.Show("Folder on the PC is invalid.", "Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                // Returns before any control has been disabled.
                return;
            }

            /* エラー発生時にも復旧処理を行うための try - finally */
            try
            {
                /* メインウィンドウ 無効化 TrTimer処理抑止処理（SX）  */
                this.Enabled = false;
                // The finally block below re-enables both windows even when an exception is
                // thrown.
                dgMainFormEnable.Invoke(false);

                // Remaining byte count for the progress display.
                long bytesize = 0;

                // Sums the sizes of the selected files from a fresh remote listing. The result is
                // 0 if that listing fails, and the method throws if a size is not numeric; that
                // exception is caught below.
                bytesize = GetLocalFileSize(NowModPath);

                // Base for the progress display.
                ftpParam.TotalSize = bytesize;
                // Start time of the whole transfer.
                ftpParam.StartTime = DateTime.Now;

                /*------------------------------------
                 * Pcのフォルダを最新状態にする
                 *------------------------------------*/
                Common.DisplyDir(
                    txtPcDir.Text, "",
                    txtPcDir, lstPcDir,
                    txtPcDir, lstPcDir, btnPutFile);

                // Re-reads the drive's free space.
                SetPcFreeSpace();

                // ダイアログをデータ転送中に現れるようにわずかに遅延させる
                ORGFTP.Instatnce.StopDialogCreate();

                // Fetches the files in the order of the instrument grid's selection.
                foreach (DataGridViewRow sel in lstModDir.SelectedRows)
                {
                    // Name of the file being fetched.
                    wkFileName = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                    // The grid size is the expected byte count; it is compared with the result of
                    // GetFile below.
                    long fileSize = (long)sel.Cells[(int)Form1.Columns.FILESIZE].Value;

                    // A PC file with the same name requires the user's consent; answering No skips
                    // only this file.
                    foreach (DataGridViewRow selList in lstPcDir.Rows)
                    {
                        // The comparison uses the exact name.
                        if (wkFileName == selList.Cells[(int)Form1.Columns.FILENAME].Value.ToString())
                        {
                            // One question per clashing name.
                            dgres = MessageBox.Show(string.Format("{0} overwrite?", wkFileName), "Message",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question);

                            // Only a No skips the file.
                            if (dgres == DialogResult.No)
                            {
                                // Marks this file as skipped.
                                checkFileData = false;
                                // Stops comparing once the file is skipped.
                                break;
                            }

                        }
                    }

                    // Only files the user did not decline are fetched.
                    if (checkFileData)
                    {
                        // Bytes still to go, including this file.
                        ftpParam.WaitSize = bytesize;

                        // Destination folder on the PC.
                        ftpParam.LocalPath = txtPcDir.Text;
                        // Source folder on the instrument.
                        ftpParam.ModPath = NowModPath;
                        // File name on both sides.
                        ftpParam.FileName = wkFileName;

                        // Returns the number of bytes received, or a negative value on failure.
                        upFileSize = ORGFTP.Instatnce.GetFile(ftpParam);

                        // FTPを中断したか確認する
                        if (ORGFTP.Instatnce.FlagStop == true)
                        {
                            // ステータスのストップフラグをクリアする
                            ORGFTP.Instatnce.FlagStop = false;

                            // After a stop, a negative result deletes the partial local file. The
                            // path is the folder text and the name with no separator, so it
                            // depends on txtPcDir ending in a backslash.
                            if (upFileSize < 0)
                            {
                                /***********************************
                                 * Imperfection file on the PC.
                                 ***********************************/
                                System.IO.File.Delete(txtPcDir.Text + wkFileName);
                                // Records which partial file was removed.
                                Form1.WriteTraceLog("FileTransfer", "btnGetFile_Click",
                                                    "Imperfection file(" + wkFileName + ") was deleted for error.");
                                // No further files are fetched.
                                break;
                            }

                            // A stop that left a byte count different from the grid size means the
                            // local copy is incomplete, so it is deleted.
                            if (upFileSize != fileSize)
                            {
                                /***********************************
                                 * Imperfection file on the PC.
                                 ***********************************/
                                System.IO.File.Delete(txtPcDir.Text + wkFileName);

                                // Records which partial file was removed.
                                Form1.WriteTraceLog("FileTransfer", "btnGetFile_Click",
                                                    "Imperfection file(" + wkFileName + ") was deleted for size unmatch.");
                            }
                            // Any stop ends the loop, so the remaining files are not fetched.
                            break;
                        }
                    }
                    else
                    {
                        // A skipped file still counts as done for the remaining byte count.
                        upFileSize = fileSize;
                    }

                    // Refreshes the PC list after each file, so the next overwrite check sees the
                    // new file.
                    Common.DisplyDir(
                        txtPcDir.Text, "",
                        txtPcDir, lstPcDir,
                        txtPcDir, lstPcDir, btnPutFile);
                    // Re-reads the drive's free space.
                    SetPcFreeSpace();

                    // Resets the flag so the next file starts unmarked.
                    checkFileData = true;

                    /****************************************
                    * 残り転送バイト数を更新する
                    ****************************************/
                    bytesize -= upFileSize;
                }

                /* StopDialogCreate要求をクリア */
                ORGFTP.Instatnce.StopDialogClose();

                // Clears the stop flag so it does not affect the next operation.
                ORGFTP.Instatnce.FlagStop = false;

                /*******************************/
                /* インスツルメント */
                /*******************************/
                /* メインウィンドウ 有効化 TrTimer処理抑止処理（SX）  */
                dgMainFormEnable.Invoke(true);
                // The finally block repeats both re-enable steps, so they also run on the normal
                // path.
                this.Enabled = true;
                // Refreshes the PC list after the transfer.
                Common.DisplyDir(
                    txtPcDir.Text, "",
                    txtPcDir, lstPcDir,
                    txtPcDir, lstPcDir, btnPutFile);

                // Re-reads the drive's free space.
                SetPcFreeSpace();
            }
            catch (Exception ex)
            {
                // The exception is only written to the trace log and the user sees no message; the
                // finally block then restores the windows.
                Form1.WriteTraceLog("FileTransfer", "btnGetFile_Click",
                                 " Exception=" + ex.Message);
            }
            finally
            {
                /* メインウィンドウ 有効化 */
                dgMainFormEnable.Invoke(true);
                // Re-enables this control in every case.
                this.Enabled = true;
            }
        }
        #endregion

        /******************************
         * モジュール削除
         ******************************/
        #region BtnDeleteFile_Click
        private void btnDeleteFile_Click(object sender, EventArgs e)
        {
            // Holds the confirmation answer.
            DialogResult dgres;
            // Name of the row being deleted.
            string moduleModPath = "";
            // True when a selection remains after the reload.
            bool flagList = false;


            // One confirmation covers every selected row.
            dgres = MessageBox.Show("Delete module file?", "Message",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            // Answering No deletes nothing.
            if (dgres == DialogResult.No)
            {
                // Returns before any control has been disabled.
                return;
            }

            /* メインウィンドウ 無効化 TrTimer処理抑止処理（SX）  */
            this.Enabled = false;
            // Disables the main window during the deletions.
            dgMainFormEnable.Invoke(false);

            // Deletes in the order of the grid's selection.
            DataGridViewSelectedRowCollection dgselectlist = lstModDir.SelectedRows;
            foreach (DataGridViewRow sel in dgselectlist)
            {
                // Remote name; folders keep their trailing "/".
                moduleModPath = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // Reaching "../" ends the loop: rows handled before it are already deleted, and
                // the rows after it are left alone.
                if (moduleModPath == "../")
                {
                    // Tells the user that "../" cannot be deleted.
                    MessageBox.Show("Folder cannot be deleted.", "Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                    // Ends the loop at this row.
                    break;
                }
                else if (moduleModPath == "lost+found/")
                {
                    // The message names the protected folder.
                    MessageBox.Show(string.Format("You can not delete {0}", "lost+found"), "Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                }
                else if (!ORGFTP.Instatnce.DeleteFile(NowModPath + moduleModPath))
                {
                    // One message for each entry that fails.
                    MessageBox.Show("Communication error", "Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                }
            }

            /* メインウィンドウ 有効化 TrTimer処理抑止処理（SX）  */
            dgMainFormEnable.Invoke(true);
            // Re-enables this control once the deletions are done.
            this.Enabled = true;
            // The reload also refreshes free space.
            DispModList(NowModPath);

            // DispModList cleared the current cell, so the buttons follow whatever selection is
            // left after the reload.
            if (lstModDir.SelectedRows.Count == 0)
            {
                // No selection remains.
                flagList = false;
            }
            else
            {
                // A selection remains.
                flagList = true;
            }

            // Get follows the remaining selection.
            btnGetFile.Enabled = flagList;
            // Delete follows the same flag as Get.
            btnDeleteFile.Enabled = flagList;
        }
        #endregion

        /**
         *************************************
         * ディレクトリ移動
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region LstModDir_CellDoubleClick
        private void lstModDir_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Name of the double-clicked row.
            string moduleModPath = "";

            // A row index of -1 means the column header was double-clicked.
            if (e.RowIndex == -1)
            { 
                // Header clicks are ignored.
                return;
            }

            // Nothing is selected, so there is nothing to open.
            if (lstModDir.SelectedRows.Count == 0)
            {
                // Returns without changing folder.
                return;
            }

            // With FullRowSelect, the first selected row is used as the row that was clicked.
            moduleModPath = lstModDir.SelectedRows[0].Cells[(int)Form1.Columns.FILENAME].Value.ToString();

            // Double-clicking a file does nothing; only names ending in "/" open.
            if (moduleModPath.Substring(moduleModPath.Length - 1) != "/")
            {
                // Files are not opened.
                return;
            }


            // This folder cannot be entered.
            if (moduleModPath == "lost+found/")
            {
                // The message names the protected folder.
                MessageBox.Show(string.Format("Can not be moved to {0}", "lost+found"), "Message",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
                // Returns without changing folder.
                return;
            }
            // "../" moves one level up; any other folder name is appended to NowModPath.
            if (moduleModPath == "../")
            {
                // Goes one level up.
                DelLastDir();
            }
            else
            {
                // Descends into the folder.
                NowModPath += moduleModPath;
            }
            // Navigation does not query free space.
            DispModList(NowModPath, false);
        }
        #endregion

        #region LstModDir_MouseDoubleClick
        private void lstModDir_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

        /**
         *************************************
         * フォルダ作成
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnMakeDir_Click
        private void btnMakeDir_Click(object sender, EventArgs e)
        {
            // Name entered in the dialog.
            string newDir = "";
            // Existing name being compared.
            string listDir = "";

            // The dialog is modal, so its text box is read only after it closes.
            FormMakeDir fmd = new FormMakeDir();
            fmd.ShowDialog();
            // The entered name; an empty text means nothing is created.
            newDir = fmd.txtDirResult.Text;

            // An empty name creates nothing.
            if (newDir == "")
            {
                // Returns without contacting the instrument.
                return;
            }

            // The trailing "/" is removed before comparing, so the new name may not match an
            // existing folder or file. For example "logs/" is compared as "logs". The comparison
            // is case-sensitive.
            foreach (DataGridViewRow sel in lstModDir.Rows)
            {
                // Name of an existing entry.
                listDir = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // Only folder names have the "/" removed.
                if (listDir.Substring(listDir.Length - 1, 1) == "/")
                {
                    // Drops the final "/".
                    listDir = listDir.Substring(0, listDir.Length - 1);
                }
                // A name that matches any existing entry is rejected.
                if (newDir == listDir)
                {
                    // Nothing is created.
                    MessageBox.Show("Folder name already in use. Change name and try again.", "Message",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    // Returns without contacting the instrument.
                    return;
                }
            }

            // Creates the folder under the current one, with a trailing slash: for example "user/"
            // plus "new" gives "user/new/".
            ORGFTP.Instatnce.MakeDir(NowModPath + newDir + "/");

            // The reload also refreshes free space.
            DispModList(NowModPath);

        }
        #endregion

        /**
         *************************************
         * ファイルサイズ 取得
         * 
         * <引数>
         *  ModPath
         *************************************
         */
        private long GetLocalFileSize(string ModPath)
        {
            // Raw listing text.
            string strBuf = "";
            // The listing split into lines.
            string[] arrayBufer;
            // Name parsed from a line.
            string fileName = "";
            // Name of a selected row.
            string moduleFileName = "";
            // Size text parsed from a line.
            string fileSize = "";
            // Stays 0 when the listing fails or nothing matches.
            long totalFileSize = 0;
            // Size of one matching file.
            long oneFileSize = 0;
            // Result of the listing request.
            bool ret = true;

            // Makes a new listing request rather than using the grid, so the sizes come from the
            // instrument as it is now.
            ret = ORGFTP.Instatnce.DispList(ModPath, ref strBuf);

            // Returns 0 when the listing fails.
            if (ret == false)
            {
                // Returns 0.
                return (totalFileSize);
            }

            // One entry per line.
            arrayBufer = strBuf.Split('\n');

            // Only regular files ('-') are counted; each one adds its size once for every selected
            // row with the same name.
            foreach (string fileListBuf in arrayBufer)
            {
                // Lines that GetFileInfo rejects are skipped.
                if (Common.Instatnce.GetFileInfo(fileListBuf, ref fileName, ref fileSize))
                {
                    // Only regular files count.
                    if (fileListBuf.StartsWith("-"))
                    {
                        // Each selected row with the same name adds the size.
                        foreach (DataGridViewRow selList in lstModDir.SelectedRows)
                        {
                            // Name of the selected row.
                            moduleFileName = selList.Cells[(int)Form1.Columns.FILENAME].Value.ToString();

                            // Matching is by exact name.
                            if (moduleFileName == fileName)
                            {
                                // Unlike the TryParse in DispModList, a non-numeric size here
                                // throws FormatException.
                                oneFileSize = Convert.ToInt64(fileSize);
                                // Adds the file to the total.
                                totalFileSize += oneFileSize;

                            }
                        }
                    }
                }
            }

            // Sum of the sizes of the selected files.
            return (totalFileSize);
        }

        /**
         *************************************
         * getファイルサイズ取得
         * 
         * <引数>
         *  iarray
         *************************************
         */
        private long GetSizeLine(string[] iarray)
        {
            // Stays -1 when fewer than five non-empty lines are found.
            long saveFileSize = -1;
            // Number of lines.
            int lineLength = 0;
            // Counts the non-empty lines seen so far.
            int lineCounter = 0;

            /*--------------------------------
             * 転送したファイルサイズ
             *--------------------------------*/

            lineLength = iarray.Length;

            /* 配列を後ろから検査して、必要な行の番号を取得する*/
            /* 必要な行の数 =  5：getファイルサイズ情報末尾 */
            for (int lineloop = lineLength - 1; lineloop > 0; lineloop--)
            {
                // Empty lines, such as the one after a final newline, are not counted.
                if (iarray[lineloop] != "")
                {
                    // One more non-empty line.
                    lineCounter++;
                    // The fifth non-empty line from the end is taken. For
                    // {"a","1234","x","y","z","w",""} the scan skips "", counts w, z, y and x, and
                    // parses "1234". Index 0 is never examined.
                    if (lineCounter >= 5)
                    {
                        // long.Parse throws if that line is not a plain number.
                        saveFileSize = long.Parse(iarray[lineloop]);
                        // Stops at the fifth non-empty line.
                        break;
                    }
                }
            }

            // -1 if the fifth line was never reached.
            return (saveFileSize);
        }

        /**
         *************************************
         * ディレクトリ選択チェック
         * 
         * <戻り値>
         *  bool :　true   正常
         *          false  異常
         *************************************
         */
        private bool CheckSelectDir()
        {

            // Stays true when nothing is selected.
            bool faultflg = true;
            // Name being checked.
            string listDir = "";

            // Always checks lstModDir; returns false as soon as a selected name ends in "/".
            foreach (DataGridViewRow sel in lstModDir.SelectedRows)
            {
                // Name of a selected row.
                listDir = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // A final "/" marks an instrument folder.
                if (listDir.Substring(listDir.Length - 1, 1) == "/")
                {
                    // A folder is selected.
                    faultflg = false;
                    // Stops at the first folder.
                    break;
                }
            }

            // True only when no selected row is a folder.
            return (faultflg);

        }

        /**
         *************************************
         * ディレクトリ選択チェック
         * 
         * <戻り値>
         *  bool :　true   正常
         *          false  異常
         *************************************
         */
        private bool CheckSelectDir(DataGridView lb)
        {
            // Stays true when nothing is selected.
            bool faultflg = true;
            // Name being checked.
            string listDir = "";

            // Works on any grid, but tests for a final backslash, which matches the PC grid's
            // folder names; btnPutFile_Click passes lstPcDir.
            foreach (DataGridViewRow sel in lb.SelectedRows)
            {
                // Name of a selected row.
                listDir = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // A final backslash marks a PC folder.
                if (listDir.Substring(listDir.Length - 1, 1) == "\\")
                {
                    // A folder is selected.
                    faultflg = false;
                    // Stops at the first folder.
                    break;
                }
            }

            // True only when no selected row is a folder.
            return (faultflg);

        }
        /**
        *************************************
        * ディレクトリ選択チェック
        * 
        * <戻り値>
        *  bool :　true   正常
        *          false  異常
        *************************************
        */
        private bool CheckSelectDirMod(DataGridView lb)
        {

            // Stays true when nothing is selected.
            bool faultflg = true;
            // Name being checked.
            string listDir = "";

            // Same check with "/", matching the instrument grid's folder names; btnGetFile_Click
            // passes lstModDir.
            foreach (DataGridViewRow sel in lb.SelectedRows)
            {
                // Name of a selected row.
                listDir = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // A final "/" marks an instrument folder.
                if (listDir.Substring(listDir.Length - 1, 1) == "/")
                {
                    // A folder is selected.
                    faultflg = false;
                    // Stops at the first folder.
                    break;
                }
            }

            // True only when no selected row is a folder.
            return (faultflg);
        }

        /**
         *************************************
         * ディレクトリ表示
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region LstPcDir_CellDoubleClick
        private void lstPcDir_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Name of the double-clicked row.
            string selectText = "";
            // Folder to list next.
            string dispDir = "";

            // A row index of -1 means the column header was double-clicked.
            if (e.RowIndex == -1)
            {
                // Header clicks are ignored.
                return;
            }

            // Nothing is selected, so there is nothing to open.
            if (lstPcDir.SelectedRows.Count == 0)
            {
                // Returns without changing folder.
                return;
            }

            // With FullRowSelect, the first selected row is used as the row that was clicked.
            selectText = lstPcDir.SelectedRows[0].Cells[(int)Form1.Columns.FILENAME].Value.ToString();

            // Only rows ending in a backslash are folders; double-clicking a file does nothing.
            if (selectText.Substring(selectText.Length - 1) != "\\")
            {
                // Files are not opened.
                return;
            }

            // "..\" first writes the parent into txtPcDir through UpPcDir, then lists that text.
            if (selectText == "..\\")
            {
                // Trims txtPcDir to its parent.
                UpPcDir();
                // Lists whatever UpPcDir left in txtPcDir.
                dispDir = txtPcDir.Text;
            }
            else
            {
                // Descends into the folder: "C:\Data\" plus "Sub\" gives "C:\Data\Sub\".
                dispDir = txtPcDir.Text + selectText;
            }

            // Lists the folder that was worked out.
            Common.DisplyDir(dispDir, "", txtPcDir, lstPcDir, txtPcDir, lstPcDir, btnPutFile);

            // Remembers the new folder so ClearDisp can reopen it.
            m_FileDir = txtPcDir.Text;
            // Disabled until a new selection raises lstPcDir_SelectionChanged.
            btnPutFile.Enabled = false;

            // Re-reads the drive's free space.
            SetPcFreeSpace();
        }
        #endregion

        /**
         *************************************
         * ひとつ上のフォルダに移動
         *************************************
         */
        private void UpPcDir()
        {
            // Current PC folder.
            string pcDir = "";
            // Stays "" when no earlier backslash is found.
            string returnDir = "";

            // Works on the displayed path text.
            pcDir = txtPcDir.Text;

            // With an empty path there is nothing to trim.
            if (pcDir == "")
            {
                // Leaves txtPcDir unchanged.
                return;
            }

            // Skips the trailing backslash and scans backward. "C:\Data\Sub\" becomes "C:\Data\".
            // For a drive root such as "C:\" the scan stops before index 0 and finds nothing, so
            // the text becomes "".
            for (int pos = pcDir.Length - 2; pos > 0; pos--)
            {
                if (pcDir.Substring(pos, 1) == "\\")
                {
                    // The kept part includes the backslash.
                    returnDir = pcDir.Substring(0, (pos + 1));
                    break;
                }
            }

            // Only the text is changed; the caller lists the folder.
            txtPcDir.Text = returnDir;

        }

        #region LstPcDir_SelectedIndexChanged
        private void lstPcDir_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /**
         *************************************
         * ライセンスディレクトリボタン　選択
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnLicense_Click_1
        private void btnLicense_Click_1(object sender, EventArgs e)
        {
            // Shortcut button: jumps to a fixed folder and lists it without querying free space.
            NowModPath = "install/license/";
            // Lists the folder without a free-space query.
            DispModList(NowModPath, false);
        }
        #endregion

        /**
         *************************************
         * アップグレードディレクトリボタン　選択
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnUpgrade_Click_1
        private void btnUpgrade_Click_1(object sender, EventArgs e)
        {
            // Shortcut button for the upgrade folder; lists it without querying free space.
            NowModPath = "install/package/";
            // Lists the folder without a free-space query.
            DispModList(NowModPath, false);
        }
        #endregion

        /**
         *************************************
         * 波形ファイルディレクトリボタン　選択
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnWaveData_Click_1
        private void btnWaveData_Click_1(object sender, EventArgs e)
        {
            // Shortcut button for the waveform folder; lists it without querying free space.
            NowModPath = "user/waveform/";
            // Lists the folder without a free-space query.
            DispModList(NowModPath, false);
        }
        #endregion

        /**
         *************************************
         * ログディレクトリボタン　選択
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnLog_Click_1
        private void btnLog_Click_1(object sender, EventArgs e)
        {
            // Shortcut button for the log folder; lists it without querying free space.
            NowModPath = "log/";
            // Lists the folder without a free-space query.
            DispModList(NowModPath, false);
        }
        #endregion

        /**
         *************************************
         * PC再描画
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region MRefresh_Click
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            // Re-lists the PC folder currently shown and re-reads its drive's free space.
            Common.DisplyDir(txtPcDir.Text, "", txtPcDir, lstPcDir, txtPcDir, lstPcDir, btnPutFile);
            // Re-reads the drive's free space.
            SetPcFreeSpace();
        }
        #endregion

        /**
         *************************************
         * モジュール再描画
         * 
         * <引数>
         *  sender
         *  e
         *************************************
         */
        #region BtnRefresh_Click
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Re-lists the current remote folder and also refreshes the instrument's free space.
            DispModList(NowModPath);
        }
        #endregion

        /**
         *************************************
         * Pc空きサイズ表示設定
         *************************************
         */
        private void SetPcFreeSpace()
        {
            // Uses the first character of the PC path as the drive name, so "C:\Data\" gives "C".
            // txtPcDir must be non-empty and start with a drive letter.
            DriveInfo info = new System.IO.DriveInfo(txtPcDir.Text.Substring(0, 1));

            // TotalFreeSpace is the total free space on the drive and ignores per-user quotas.
            long freeSpace = info.TotalFreeSpace;
            txtFreeSpace_Pc.Text = string.Format("{0:#,0}", freeSpace);
        }

        /**
         *************************************
         * モジュール空きサイズ表示設定
         *************************************
         */
        private void SetModuleFreeSpace()
        {
            // Free bytes reported by the query.
            long freeSpace_bytes;

            // The free-space query takes its own connection data, built from the global ConnectIf
            // and the address fields of ftpParam.
            NIVISA.ComOpenData cod;
            cod = new NIVISA.ComOpenData();
            // The connection type comes from the global settings.
            cod.ConnectIf = Form1.ParamData.ConnectIf;

            // The instrument's address is taken from ftpParam.
            cod.IpAddress = ftpParam.IpAddress;
            // The module number is taken from ftpParam.
            cod.ModuleNo = ftpParam.ModNo;
            // Host name taken from ftpParam.
            cod.DnsHostName = ftpParam.DnsHostName;
            // Domain name taken from ftpParam.
            cod.DnsDomainName = ftpParam.DnsDomainName;

            // A false result leaves the value unknown.
            bool ret = Common.Instatnce.GetModuleFreeSpace(cod, out freeSpace_bytes);

            if (ret)
            {
                // Shows the free bytes with thousands separators.
                txtFreeSpace_Md.Text = string.Format("{0:#,0}", freeSpace_bytes);
            }
            else
            {
                // "---" marks the value as unknown for later checks.
                txtFreeSpace_Md.Text = "---";
            }
        }

        /**
         *************************************
         * モジュール空きサイズ 転送可能サイズ 比較 判定
         *************************************
         */
        private bool CheckModuleFreeSpace()
        {
            /* メインウィンドウ 無効化 TrTimer処理抑止処理（SX）  */
            this.Enabled = false;
            // Disabled only while the query runs; re-enabled before returning.
            dgMainFormEnable.Invoke(false);

            // Free bytes reported by the query.
            long freeSpace_bytes;

            // Shows a non-modal progress form and repaints it, so it is visible while the blocking
            // query runs.
            FormGetInformation formGetInfo = new FormGetInformation();

            // Title of the progress form.
            formGetInfo.Text = "Checking free space";
            // Shows the progress form.
            formGetInfo.Show();
            // Forces the form to paint before the query starts.
            formGetInfo.Refresh();

            // The query takes the same connection data as SetModuleFreeSpace.
            NIVISA.ComOpenData cod;
            cod = new NIVISA.ComOpenData();
            // The connection type comes from the global settings.
            cod.ConnectIf = Form1.ParamData.ConnectIf;

            // The instrument's address is taken from ftpParam.
            cod.IpAddress = ftpParam.IpAddress;
            // The module number is taken from ftpParam.
            cod.ModuleNo = ftpParam.ModNo;
            // Host name taken from ftpParam.
            cod.DnsHostName = ftpParam.DnsHostName;
            // Domain name taken from ftpParam.
            cod.DnsDomainName = ftpParam.DnsDomainName;

            // Updates txtFreeSpace_Md as a side effect, which btnPutFile_Click later reads.
            bool ret = Common.Instatnce.GetModuleFreeSpace(cod, out freeSpace_bytes);

            if (ret)
            {
                // Shows the free bytes with thousands separators.
                txtFreeSpace_Md.Text = string.Format("{0:#,0}", freeSpace_bytes);
            }
            else
            {
                // "---" marks the value as unknown for later checks.
                txtFreeSpace_Md.Text = "---";
            }

            // check records whether the query worked, so the judgement can tell an unknown free
            // space from a real value.
            Common.TransferInfo transferInfo = new Common.TransferInfo();
            // Whether the free-space query succeeded.
            transferInfo.check = ret;
            // Free bytes from the query.
            transferInfo.moduleFreeSpace = freeSpace_bytes;

            // Starts the sum of the selected sizes at 0.
            transferInfo.transferSize = 0;
            // List of the names to be sent.
            transferInfo.fileNameList = new List<string>();
            // Sums the grid sizes of the selected PC rows and collects their names. Every selected
            // size cell must hold a long, or the cast throws.
            foreach (DataGridViewRow sel in lstPcDir.SelectedRows)
            {
                // Adds the selected file's name.
                transferInfo.fileNameList.Add(sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString());
                // Adds the selected file's size.
                transferInfo.transferSize += (long)sel.Cells[(int)Form1.Columns.FILESIZE].Value;
            }

            // The target folder is set to the remote folder currently shown.
            transferInfo.ftpData = ftpParam;
            // The destination folder for the judgement.
            transferInfo.ftpData.ModPath = NowModPath;

            // Holds the single target.
            List<Common.TransferInfo> transferInfoList = new List<Common.TransferInfo>();
            // The list has one entry: this instrument.
            transferInfoList.Add(transferInfo);

            // Closes the progress form before the judgement, which may show its own messages.
            formGetInfo.Close();

            /* check */

            Common.FilePutOverWriteType overWrite = Common.FilePutOverWriteType.OVERWRITE_SAME_NAME;

            // Errors are reported as a list unless the module number is negative, in which case a
            // single message is used.
            Common.FreeSpaceErrorDispType judgeType = Common.FreeSpaceErrorDispType.DISP_LIST;

            // A negative module number selects the single message.
            if (transferInfoList[0].ftpData.ModNo < 0)
            {
                // Uses the single-message form.
                judgeType = Common.FreeSpaceErrorDispType.DISP_SINGLE;
            }

            // The result decides whether btnPutFile_Click goes on.
            bool checkResult = Common.Instatnce.JudgeTransmissionFreeSpace(transferInfoList, overWrite, judgeType);

            /* メインウィンドウ 有効化 TrTimer処理抑止処理（SX）  */
            dgMainFormEnable.Invoke(true);
            // Re-enables this control before returning.
            this.Enabled = true;

            // True allows the upload to continue.
            return checkResult;
        }

        /**
         *************************************
         * PC空きサイズ 転送可能サイズ 比較 判定
         *************************************
         */
        private bool CheckPcFreeSpace()
        {
            // Becomes false when the drive lacks space.
            bool ret = true;
            // Bytes of PC files that would be overwritten.
            long pcFree = 0;
            // Sum of the selected remote sizes.
            long transferSize = 0;
            // Extra bytes the download would take.
            long needSize = 0;

            // Drive taken from the first character of the PC path, as in SetPcFreeSpace.
            DriveInfo info = new System.IO.DriveInfo(txtPcDir.Text.Substring(0, 1));
            // Free bytes on that drive.
            long freeSpace = info.TotalFreeSpace;

            // Adds up the selected remote sizes. A PC file with the same name would be replaced,
            // so its size counts as space that will be freed.
            foreach (DataGridViewRow sel in lstModDir.SelectedRows)
            {
                // Name of the selected remote row.
                string listDir = sel.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // The selected rows must be files carrying a long size.
                transferSize += (long)sel.Cells[(int)Form1.Columns.FILESIZE].Value;

                // Checks each PC row for the same name.
                foreach (DataGridViewRow selDir in lstPcDir.Rows)
                {
                    // Exact name match.
                    if (listDir == selDir.Cells[(int)Form1.Columns.FILENAME].Value.ToString())
                    {
                        // This PC file's size counts as freed.
                        pcFree += (long)selDir.Cells[(int)Form1.Columns.FILESIZE].Value;
                    }
                }
            }

            // For example, selecting 5,000 and 3,000 bytes where the PC already has a 2,000-byte
            // file with the first name gives 8,000 − 2,000 = 6,000.
            needSize = transferSize - pcFree;

            // With 4,000 bytes free, the shortfall is 2,000 and the download is refused.
            if (needSize > freeSpace)
            {
                // Bytes missing on the drive.
                long shortSize = needSize - freeSpace;
                // The download is refused.
                ret = false;

                // Shows the shortage message.
                strageError fse = new strageError();
                // Passes the first two characters of the PC path, such as "C:", with the total
                // size and the shortfall.
                fse.ShowFreeSpaceErrorInfo_Single(txtPcDir.Text.Substring(0, 2), transferSize, shortSize);
            }
            // True when the drive has enough space.
            return ret;
        }

    }
}
