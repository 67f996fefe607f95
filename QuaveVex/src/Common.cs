/*
 * Backs a Windows Forms tool that shows local folders in grids, runs work off the UI thread, and
 * checks instrument modules before file transfers. JudgeTransmissionFreeSpace drives the transfer
 * check: for each module it calls GetModuleFileList, which fetches a Unix-style listing through
 * ORGFTP.DispList and splits each line into name and size with GetFileInfo. It then compares the
 * space still needed with the module's free space and hands any shortages to strageError for
 * display. Instrument queries go through the NIVISA singleton, and GetModuleFreeSpace forces
 * VXI-11 only for the duration of its own queries. backgroundTask pumps UI messages while a
 * delegate runs and watches Form1.FormSearch_Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace QuaveVex
{
    public class Common
    {
        /// <summary>
        /// Values 1 to 12 in calendar order, so GetFileInfo can loop Jan through Dec and use each
        /// member's ToString text ("Jan", "Feb", ...) as the month abbreviation it looks for in
        /// listing lines.
        /// </summary>
        private enum Month : byte
        {
            Jan = 01,
            Feb = 02,
            Mar = 03,
            Apr = 04,
            May = 05,
            Jun = 06,
            Jul = 07,
            Aug = 08,
            Sep = 09,
            Oct = 10,
            Nov = 11,
            Dec = 12,
        }
        /// <summary>
        /// Decides which module files JudgeTransmissionFreeSpace treats as freed by the transfer:
        /// every file on the module, or only files whose names match files being sent.
        /// </summary>
        public enum FilePutOverWriteType : int
        {
            OVERWRITE_All_FILES = 0,
            OVERWRITE_SAME_NAME = 1,
        }
        /// <summary>
        /// DISP_LIST reports every module that is short of space; DISP_SINGLE reports only the
        /// first shortage found.
        /// </summary>
        public enum FreeSpaceErrorDispType : int
        {
            DISP_LIST = 0,
            DISP_SINGLE = 1,
        }
        public struct ModuleFileInfo
        {
            public string fileName;         // ファイル名
            public long fileSize;           // ファイルサイズ
        }
        /// <summary>
        /// Describes one module's planned transfer; entries with check false are skipped by
        /// JudgeTransmissionFreeSpace.
        /// </summary>
        public struct TransferInfo
        {
            public bool check;                      // ファイル格納が必要ならtrue
            public long moduleFreeSpace;            // モジュールの情報(USERの空き容量)
            public long transferSize;               // ファイル格納するサイズ
            public List<string> fileNameList;       // ファイル名のリスト
            public ORGFTP.ComFtpData ftpData;       // FTPのパラメータ
        }

        // 1行リスト Unix用 Red Hat Linux 10
        private const int LIST_UNIX_10 = 0;

        /// <summary>
        /// Created lazily on first access through Instatnce, with no locking around the null check.
        /// </summary>
        static Common m_Instance = null;
        public static Common Instatnce
        {
            get
            {
                if (m_Instance == null) m_Instance = new Common();
                return m_Instance;
            }
        }
        /// <summary>
        /// Encodes with code page 932 and compares byte count to character count, so the result is
        /// true only when every character takes one byte. For example, "abc" gives 3 bytes for 3
        /// characters (true), but a double-byte character makes the byte count exceed the length
        /// (false).
        /// </summary>
        public bool isOneByteChar(string str)
        {
            byte[] enc = Encoding.GetEncoding(932).GetBytes(str);
            if (enc.Length == str.Length)
            {
                return true;
            }
            else 
            {
                return false; 
            }
        }
        //MX88790_regist_file_2011_11_15.sls 
        //MX887900A_UtilityTool_V1.00.00 2011-11-12T20:30:45.msi
        public bool GetFileInfo(string str, ref string filename, ref string filesize)
        {
            string strSize = string.Empty;
            string strName = string.Empty;
            int idx = 0;
            int idx_len = 0;
            int eol_pos = 0;
            int LIST_UNIX_10_SPACE = 10;

            if (str.Length == 0)
            {
                return false;
            }

            // 月の表記を探してサイズとファイル名に分割する
            // （サイズの直後の日付 "<サイズ> Mon DD ..." で、最も前にあるもの）
            for (Month month = Month.Jan; month <= Month.Dec; month++)
            {
                // Requires a digit, a space, the month, spaces and another digit, so the match
                // starts on the last digit of the size. The date must follow the size directly to
                // be found.
                Match date = Regex.Match(str, "\\d " + month.ToString() + " +\\d");
                // Keeps the earliest match across all months, so a month-like text later in the
                // line, for example inside the file name, cannot win over the real date.
                if (date.Success && (strName == string.Empty || date.Index + 2 < idx))
                {
                    idx_len = month.ToString().Length;
                    // Skips the size digit and its space so idx lands on the first letter of the
                    // month. In "... 1234 Nov 15 10:20 a.sls", strSize becomes "... 1234 " and
                    // strName becomes "Nov 15 10:20 a.sls".
                    idx = date.Index + 2;
                    strSize = str.Remove(idx, (str.Length - idx));
                    strName = str.Remove(0, idx);
                }
            }

            if (strSize == string.Empty || strName == string.Empty)
            {
                return false;
            }
            // Drops the month plus a fixed 10 characters, which fits " 15 10:20 ", "  5 10:20 "
            // and " 15  2011 ". With the example line, the 13 removed characters leave "a.sls".
            filename = strName.Remove(0, (idx_len + LIST_UNIX_10_SPACE));

            // Lines split on '\n' still carry the '\r' of a CRLF ending, so it is cut off here.
            eol_pos = filename.IndexOf('\r');
            if (eol_pos > 0)
            {
                filename = filename.Substring(0, eol_pos);
            }

            // Removes the space that was kept before the month, leaving "... 1234".
            strSize = strSize.Remove((strSize.Length - 1), 1);
            int st = strSize.LastIndexOf(' ');
            if (st > 0)
            {
                // Keeps the leading space, giving " 1234"; long.Parse in GetModuleFileList accepts
                // leading white space. If no space is found past index 0, filesize keeps its
                // previous value.
                filesize = strSize.Remove(0, st);
            }

            return true;
        }
        public bool isFileExtension(String file, String ext)
        {
            // Only the file name is lowercased, so ext must be given in lowercase: ("A.TXT",
            // "txt") matches, ("a.txt", "TXT") does not.
            return file.ToLower().EndsWith("." + ext);
        }
        /// <summary>
        /// Delegate メソッドをタスク実行する
        /// </summary>
        /// <param name="func">Delegate メソッド</param>
        /// <returns>処理の戻り値</returns>
        public static bool backgroundTask(Func<bool> func)
        {
            // Written by the task and read only after the wait loop has seen the task complete.
            bool bret = false;
            Task[] tasks = new Task[1];
            using (var source = new CancellationTokenSource())
            {
                Console.WriteLine("backgroundTask Start");
                // バックグラウンドで実行するタスクのセット
                tasks[0] = Task.Factory.StartNew(() =>
                {                    
                    bret = func();
                }, source.Token);

                while (true)
                {
                    // タスク終了待ち
                    bool bTaskState = Task.WaitAll(tasks, 10);
                    if (bTaskState)
                    {        // 全タスクが終了していた場合
                        break;
                    }
                    // 中止ボタンがおされた場合
                    if(1 == Form1.FormSearch_Cancel)
                    {
                        if(false == source.IsCancellationRequested)
                        {
                            // Cancels the token only once. The loop still waits for the task to
                            // finish before returning.
                            source.Cancel();
                        }
                    }
                    // Processes pending window messages so the form, including its cancel button,
                    // stays responsive while this method blocks the UI thread.
                    Application.DoEvents();
                }
            }
            if (tasks[0] != null)
            {
                tasks[0].Dispose();
                tasks[0] = null;
            }

            Console.WriteLine("backgroundTask End");
            return bret;
        }
        public static bool IsESRError( string resp)
        {
               int ESR = 0 ;
               if (int.TryParse(resp, out ESR))
               {
                   // Returns true when any bit of mask 0x7C (bits 2 to 6) is set. For example,
                   // "36" (32 + 4) gives true and "0" gives false.
                   if((ESR & 4) == 4 || 
                      (ESR & 8) == 8 || 
                      (ESR & 16) == 16 ||
                      (ESR & 32) == 32  ||
                      (ESR & 64) == 64 )
                       return true ;
                   else 
                       return false ;

               }
               // A response that is not an integer, including an empty one, is treated as an
               // error.
               return true ;
        }
        public static void DisplyDir( string path, string ext, TextBox labelDir , 
            DataGridView ListDir, TextBox txtPcDir, DataGridView lstPcDir, Button btnEntry)
        {
            // Falls back to the folder already shown, so a failed change returns the current
            // directory to the previous one.
            string sPrev = labelDir.Text;
            try
            {
                Directory.SetCurrentDirectory(path);
                sPrev = path;
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("Common", "DisplyDir", ex.Message);
                MessageBox.Show("You have selected a folder that can not be moved. Select folder and try again.",
                            "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Directory.SetCurrentDirectory(sPrev);
            }
            // Lists the process's current directory, which at this point is either the new path or
            // the previous one.
            DirectoryInfo info = new DirectoryInfo(".");

            labelDir.Text = sPrev.Substring(0, 1) + sPrev.Substring(1).Replace('/', '\\');
            ListDir.Rows.Clear();
            // Adds a parent entry only when txtPcDir holds a backslash before its last character
            // at an index above 0. For example, "C:\Data\" finds index 2 and adds "..\", while
            // "C:\" finds none.
            if (txtPcDir.Text.LastIndexOf('\\', txtPcDir.Text.Length - 2) > 0)
            {
                ListDir.Rows.Add("..\\");
            }
            try
            {
               foreach (DirectoryInfo ldir in info.GetDirectories())
                    if ((ldir.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden &&
                        (ldir.Attributes & System.IO.FileAttributes.System) != System.IO.FileAttributes.System)
                    {
                        ListDir.Rows.Add(ldir.Name + "\\");
                    }

                foreach (FileInfo file in info.GetFiles())
                {
                    {
                        // With an empty or null ext every file is listed; otherwise only files
                        // ending in "." + ext are listed.
                        if (!string.IsNullOrEmpty(ext))
                        {
                            if (Instatnce.isFileExtension(file.Name, ext))
                            {
                                ListDir.Rows.Add();
                                int row = ListDir.Rows.Count - 1;
                                ListDir.Rows[row].Cells[(int)Form1.Columns.FILENAME].Value = file.Name;
                                ListDir.Rows[row].Cells[(int)Form1.Columns.FILESIZE].Value = file.Length;
                            }
                        }
                        else
                        {
                            ListDir.Rows.Add();
                            int row = ListDir.Rows.Count - 1;
                            ListDir.Rows[row].Cells[(int)Form1.Columns.FILENAME].Value = file.Name;
                            ListDir.Rows[row].Cells[(int)Form1.Columns.FILESIZE].Value = file.Length;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("You have selected a folder that can not be moved. Select folder and try again.",
                            "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Form1.WriteTraceLog("Common", "DisplyDir", "GetDirectories " + ex.Message);
            }

            if (ListDir == lstPcDir)
            {
                btnEntry.Enabled = false;
            }
            else
            {
                btnEntry.Enabled = false;
            }
            // Clears the grid's selection so no row starts out selected.
            ListDir.CurrentCell = null;
        }
        public static bool FindFirstModuleNo(ref NIVISA.ComOpenData[] comopenparam, ref int first)
        {
            string resp = "";
            first = 0;
            // Checks slots 0 to 3 in order, so the array must hold at least four entries. Slots
            // with a negative ModuleNo are skipped, and the first slot that answers *IDN? wins.
            while (first < 4)
            {
                if (comopenparam[first].ModuleNo >= 0)
                {
                    bool ret = NIVISA.Instatnce.ComAutoQuery(comopenparam[first], "*IDN?", out resp);
                    if (true == ret)
                    {
                        break;
                    }
                }
                first++;
            }
            if (first == 4)
            {
                MessageBox.Show("The module was not found.  Check the connection.",
                                "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reads the Standard Event Status Register, which IEEE 488.2 clears on read. The
            // response is not used.
            NIVISA.Instatnce.ComAutoQuery(comopenparam[first], "*ESR?", out resp);
            return true;
        }
        /// <summary>
        /// ファイル転送時の容量チェック
        /// </summary>
        /// <param name="infoList">対象モジュールのリスト</param>
        /// <param name="overWriteType">上書きの種類</param>
        /// <param name="dispType">エラー表示の種類</param>
        /// <returns></returns>
        public bool JudgeTransmissionFreeSpace(List<TransferInfo> infoList, FilePutOverWriteType overWriteType, FreeSpaceErrorDispType dispType)
        {
            bool bRet = true;
            long needSize = 0;                  // 必要なサイズ
            long overwriteSize = 0;             // 削除できるファイルサイズ
            strageError.FreeSpaceErrorInfo freeErrInfo;
            List<strageError.FreeSpaceErrorInfo> freeErrInfoList = new List<strageError.FreeSpaceErrorInfo>();

            foreach (TransferInfo info in infoList)
            {
                // A copy of the loop variable, since foreach variables over structs cannot be
                // changed.
                TransferInfo localInfo = info;
                needSize = 0;
                overwriteSize = 0;
                // freeErrInfo is a struct reused for every module, so its fields are reset here.
                // Add stores a copy, so earlier entries are not affected.
                freeErrInfo.unitSn = "";
                freeErrInfo.moduleSn = "";
                freeErrInfo.transferSize = 0;
                freeErrInfo.shortageSize = 0;

                if(false == localInfo.check) continue;

                // モジュールのファイルリスト取得
                List<ModuleFileInfo> modFileInfo;
                GetModuleFileList(localInfo.ftpData, out modFileInfo);

                // 上書き条件による削除ファイルサイズの算出
                if (overWriteType == FilePutOverWriteType.OVERWRITE_All_FILES)
                {   // 全部上書きの場合
                    foreach (ModuleFileInfo mInfo in modFileInfo)
                    {   
                        // Counts every file on the module as freed space.
                        overwriteSize += mInfo.fileSize;
                    }
                }
                else if(overWriteType == FilePutOverWriteType.OVERWRITE_SAME_NAME)
                {   // 同名のみの場合
                    // A name listed twice in fileNameList adds the matching module file's size
                    // twice.
                    foreach (string pcFile in localInfo.fileNameList)
                    {
                        foreach(ModuleFileInfo mInfo in modFileInfo)
                        {
                            if(pcFile == mInfo.fileName)
                            {
                                overwriteSize += mInfo.fileSize;
                            }
                        }
                    }                        
                }

                // Example: transferSize 500, a same-name file of 200 on the module and free space
                // 250 give needSize 300, so the shortage is 300 - 250 = 50. needSize can be
                // negative when more space is freed than sent.
                needSize = localInfo.transferSize - overwriteSize;

                // 容量の差を計算
                if (needSize > localInfo.moduleFreeSpace)
                {
                    freeErrInfo.unitSn = localInfo.ftpData.UnitSerialNo;
                    freeErrInfo.moduleSn = localInfo.ftpData.ModuleSerialNo;
                    freeErrInfo.transferSize = localInfo.transferSize;
                    freeErrInfo.shortageSize = needSize - localInfo.moduleFreeSpace;

                    freeErrInfoList.Add(freeErrInfo);
                }
            }

            // 容量不足のモジュールがあったらエラー表示
            if (freeErrInfoList.Count > 0)
            {
                bRet = false;
                strageError serr = new strageError();

                // リスト形式で表示
                if (dispType == FreeSpaceErrorDispType.DISP_LIST)
                {
                    serr.ShowFreeSpaceErrorInfo_List(freeErrInfoList);
                }
                // シングルで表示
                else if(dispType == FreeSpaceErrorDispType.DISP_SINGLE)
                {
                    // Takes the IP address from the first entry of infoList and the sizes from the
                    // first recorded shortage.
                    serr.ShowFreeSpaceErrorInfo_Single(infoList[0].ftpData.IpAddress, freeErrInfoList[0].transferSize, freeErrInfoList[0].shortageSize);
                }
            }
            return bRet;
        }
        /// <summary>
        /// モジュールのファイル情報リストを取得する
        /// </summary>
        /// <param name="ftpParam">FTPのパラメータ</param>
        /// <param name="modFileList">ファイル情報リスト</param>
        private void GetModuleFileList(ORGFTP.ComFtpData ftpParam, out List<ModuleFileInfo> modFileList)
        {
            string resp = "";
            string[] fileList;
            string fileName = "";
            bool ret = true;
            string size = "";
            modFileList = new List<ModuleFileInfo>();

            // If the listing fails, the list stays empty, so no space is counted as freed.
            ret = ORGFTP.Instatnce.DispList(ftpParam, ref resp);
            if (false == ret)
            {
                return;
            }

            // A trailing newline produces empty entries, which GetFileInfo rejects.
            fileList = resp.Split('\n');
            ModuleFileInfo modFile;
            foreach (string str in fileList)
            {
                if (GetFileInfo(str, ref fileName, ref size))
                {
                    // Only lines starting with '-' (regular files in a Unix listing) are kept;
                    // directory and other entries are skipped. A size that long.Parse cannot read
                    // throws out of this method.
                    if (str.StartsWith("-"))         // フォルダーの場合は検索しない
                    {
                        modFile.fileName = fileName;
                        modFile.fileSize = long.Parse(size);
                        modFileList.Add(modFile);
                    }
                }
            }
        }
        /// <summary>
        /// 指定したモジュールに対して空き容量を取得する
        /// </summary>
        /// <param name="openParam"></param>
        /// <param name="freeSpace"></param>
        /// <returns></returns>
        public bool GetModuleFreeSpace(NIVISA.ComOpenData openParam, out long freeSpace)
        {
            bool bRet = true;
            string resp = "";
            freeSpace = 0;

            // A negative ModuleNo is replaced with 999 and VXI-11 is forced; the force is turned
            // off again on both exits below.
            if (openParam.ModuleNo < 0)
            {
                openParam.ModuleNo = 999;
                NIVISA.Instatnce.SetForceVxi11(true);
            }

            try
            {
                if (NIVISA.Instatnce.ComAutoQuery(openParam, "*IDN?", out resp) == true)
                {
                    string[] token = resp.Split(new char[] { ',' });
                    // Reads the second comma-separated field of the *IDN? reply, which is the
                    // model field in the IEEE 488.2 format. A reply with fewer fields throws and
                    // ends in the catch below.
                    string m = token[1];
                    if (m.Contains("8870") == false)
                    {
                        bRet = false;
                    }
                    else
                    {
                        resp = "";
                        // Continues only when this query succeeds and returns exactly "1".
                        if (NIVISA.Instatnce.ComAutoQuery(openParam, "MAINTE_DDTST? 0", out resp) == true)
                        {
                            if (resp == "1")
                            {
                                resp = "";
                                if (NIVISA.Instatnce.ComAutoQuery(openParam, "DSIZE? USER", out resp) == true)
                                {
                                    string[] size = resp.Split(new char[] { ',' });
                                    // Takes the second comma-separated field of the DSIZE? USER
                                    // reply as the free space in bytes.
                                    string modulesize = size[1];
                                    freeSpace = Int64.Parse(modulesize);
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                            else
                            {
                                bRet = false;
                            }
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure from indexing or parsing lands here: freeSpace stays 0, the error is
                // logged, and the method returns false.
                Form1.WriteTraceLog("Common", "GetModuleFreeSpace", ex.Message);
                NIVISA.Instatnce.SetForceVxi11(false);
                return false;
            }

            NIVISA.Instatnce.SetForceVxi11(false);
            return bRet;
        }
    }
}
