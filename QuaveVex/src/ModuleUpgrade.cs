/*
 * Runs a firmware upgrade for modules from a control that has a local file list and a checked tree
 * of target modules. btnUpgrade_Click calls the stages in order: UpgradeInit checks the inputs,
 * FileTransfer uploads the package over FTP, FirmCheckUpdate validates it and sends the update
 * command, the ping watchers wait for the modules to drop off the network and come back,
 * SerialCheck or VXI_11Search identifies them again, and UpgradeResultDisp reads the outcome. Each
 * stage records per-module state in UpgradeParam, indexed by the module number parsed from the
 * tree node text, and later stages skip modules that an earlier stage marked as failed. The pings
 * are sent from worker tasks while the UI thread polls volatile flags in Sleep/DoEvents loops, and
 * a named mutex serializes the ping sender and its completion callbacks. UpgradeFinal runs on
 * every path that got past UpgradeInit; it restores the UI and rebuilds Form1's IP list.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Diagnostics;


namespace QuaveVex
{
    /// <summary>
    /// モジュールアップグレード
    /// </summary>
    public partial class ModuleUpgrade : UserControl
    {

        /// <summary>
        /// FTP接続用パラメータ
        /// </summary>
        private ORGFTP.ComFtpData[] ftpParam = new ORGFTP.ComFtpData[4];

        /// <summary>
        /// モジュール関係 情報
        /// </summary>
        public structModule[] InforModuleData = new structModule[4];

        /// <summary>
        /// VISAコネクション用パラメータ
        /// </summary>
        public NIVISA.ComOpenData[] ComOpenParam = new NIVISA.ComOpenData[4];

        /// <summary>
        /// Right-aligns the first value in four characters and left-aligns the second, so
        /// Format(..., 0, 1) gives "[   0 / 1   ]". Every call in this class passes 0 or 1 over 1,
        /// so each stage counter treats the whole batch as a single step.
        /// </summary>
        private const string m_strUnitCntFormat = "[{0,4} / {1,-4}]";
        private const string m_strSeparator = "-------------------------------------";
        private const string m_strStatusProcessing = "Processing";
        private const string m_strStatusPass = "Pass";
        /// <summary>
        /// The placeholder takes an error count; the callers pass 1 or their own error counter, and
        /// that counter never goes above 1.
        /// </summary>
        private const string m_strStatusFail = "Unit {0} Failed";
        private const string m_strStatusCancel = "Cancel";
        private const string m_strProgressUnitTitle = "Unit S/N : ";
        private const string m_strProgressModuleTitle = "Module S/N : ";
        private const string m_strProgressTransferComplete = "File Transfer Complete.";
        private const string m_strProgressDeleteComplete = "File Deleted.";
        private const string m_strProgressUpgradeComplete = "Firmware Upgrade Complete.";
        private const string m_strProgressRestartComplete = "Instrument Restarted.";
        private const string m_strProgressPass = "Status : Pass";
        private const string m_strProgressFailCommErr = "Status : Fail - Communication Error";
        private const string m_strProgressFailNotFound = "Status : Fail - Module Not Found";
        private const string m_strProgressCancel = "Status : Canceled by User";
        private const string m_strComplete = "Firmware Upgrade Complete";
        private const string m_strVersionError = "In the current version of module, cannot install new Firmware.\r\n\r\n";
        /// <summary>
        /// The status fields hold these strings instead of bools, so an empty string can mean "not
        /// decided yet". FTPStatus also uses the third value, m_strCancel.
        /// </summary>
        private const string m_strTrue = "true";
        private const string m_strFalse = "false";
        private const string m_strCancel = "cancel";

        /// <summary>
        /// The host form assigns these callbacks. UpgradeInit, UpgradeFinal and
        /// CheckModuleFreeSpace invoke dgMainFormEnable, dgMainFormControlTitleBar and
        /// dgRefreshFunctionView without a null check, so those three must be set before an upgrade
        /// can start.
        /// </summary>
        public deltimer dgStartTimer;
        public deltimer dgStopTimer;
        public mainenable dgMainFormEnable;
        public delView dgDispFunctionView;
        public delClickIF dgClickIF;
        public refreshView dgRefreshFunctionView;
        public maincontroltitlebar dgMainFormControlTitleBar;
        public int NowUnitNoModUpgrade;

        /// <summary>
        /// リザルト画面
        /// </summary>
        private formUpgradeSummary m_dlgUpgradeSummary;

        /// <summary>
        /// アップグレード用処理情報配列
        /// </summary>
        private structUpgrade[] UpgradeParam = new structUpgrade[4];


        /// <summary>
        /// 選択フォルダ保管パス
        /// </summary>
        private string m_FileDir = "";


        /// <summary>
        /// Current stage passed to the summary dialog's progress bar, which btnUpgrade_Click sizes
        /// with initProgress(10). A full run moves it 0→1, 1→2, 2→3, 3→4 through the stage methods,
        /// then 9→10 in UpgradeResultDisp.
        /// </summary>
        private int m_progressCnt;
        /// <summary>
        /// Step that SetProgress(bool) adds or subtracts. It stays 1 unless SetRatio changes it,
        /// and UpgradeResultDisp sets it back to 1.
        /// </summary>
        private int m_progressRatio = 1;

        /// <summary>
        /// A named mutex, so any process that opens the same name shares it. It is created unowned
        /// and guards the UpgradeParam updates made by PingSend and by both ping completion
        /// callbacks.
        /// </summary>
        private static Mutex m_mutexPing = new Mutex(false, "ModuleUpgrade");

        /// <summary>
        /// The WatchEnd flags stop the outer ping-watch loops. They are set when every module has
        /// reached the wanted state, or when the countdown timer fires. The SendEnd flags tell the
        /// polling loop that PingSend has finished issuing its sends. volatile makes writes from
        /// worker and timer threads visible to the UI thread while it polls.
        /// </summary>
        private static volatile bool m_pingWatchEndDisConnect = false;
        private static volatile bool m_pingSendEndDisConnect = false;
        /// <summary>
        /// The SendResalt flags report whether PingSend issued all of its sends without an
        /// exception. PingSend always writes this flag before its SendEnd flag.
        /// </summary>
        private static volatile bool m_pingSendResaltDisConnect = false;
        private static volatile bool m_pingWatchEndConnect = false;
        private static volatile bool m_pingSendEndConnect = false;
        private static volatile bool m_pingSendResaltConnect = false;

        // IPアドレス取得用
        ArrayList m_arrayUpdateVXI11Result = new ArrayList();
        /// <summary>
        /// Pairs the address where a module was found with its serial number. VXI_11Search fills
        /// m_arrayUpdateVXI11Result with these, and UpgradeResultDisp clears it at the end of a
        /// run.
        /// </summary>
        private class UpdateVXI11Result
        {
            public string IpAddress_Current;
            public string ModuleSn;
        }

        /// <summary>
        /// Connection interface copied in UpgradeInit from the first ComOpenParam entry with a
        /// non-empty ConnectIf. It is used for every session description built afterwards, and if
        /// no entry qualifies it keeps its value from the previous run.
        /// </summary>
        private string m_ConnectIf;

        public delegate void delClickIF();
        public delegate bool delView();
        public delegate void deltimer();
        public delegate void maincontroltitlebar(bool trfl);
        public delegate void mainenable(bool trfl);
        public delegate void refreshView();

        public struct structModule
        {
            public string IpAddress;
            public int GpibAddress;
        }

        /// <summary>
        /// Per-module record of one upgrade run. FileCheckStatus is 0 when not checked, 1 when the
        /// check passed and -1 when it failed. PingDisConnectStatus becomes "true" once the module
        /// stops answering pings, and PingConnectStatus becomes "true" once it answers again.
        /// VXI11Status means the module was found again after the restart. ResultCode holds the
        /// FIRMUPDATE? reply, or "-1" after a communication error.
        /// </summary>
        private struct structUpgrade
        {
            public string UnitSn;
            public string ModuleSn;
            public string IpAddress;
            public string FTPStatus;
            public int FileCheckStatus;
            public bool UpdateStatus;
            public string PingDisConnectStatus;
            public string PingConnectStatus;
            /// <summary>
            /// Becomes "true" once the module has answered *IDN? after its pings came back.
            /// PingWatchConnect keeps re-checking a module until this is set.
            /// </summary>
            public string AfterPingCommandStatus;
            public bool VXI11Status;
            public string ResultCode;
            public string ResultMsg;
            /// <summary>
            /// Value read before the upgrade. UpgradeResultDisp passes it as the "before" version
            /// to GetCtrlFPGAVersion, which may replace it.
            /// </summary>
            public string PackageVer;
            public string FpgaVer;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModuleUpgrade()
        {
            // Only builds the designer layout. ftpParam and ComOpenParam keep their default
            // entries until the host calls MakeUpgradeScreen and SetUpgradeVisaData.
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        //==========================================================
        // 実機とのコネクショを行うInterfaceが選択された後にコールされます。
        // ifp       : 実機選択時のParameter
        //==========================================================
        public void MakeUpgradeScreen(ORGFTP.ComFtpData[] ifp)
        {
            // Keeps a reference to the caller's array, so the per-module fields written later in
            // FileTransfer and FileDelete (TotalSize, ModPath, FileName and the rest) change the
            // caller's entries too.
            ftpParam = ifp;
        }

        //==========================================================
        // 実機とのコネクションを行う値が選択された後にコールされます。
        // ivd       : 実機選択時のParameter
        //==========================================================
        public void SetUpgradeVisaData(NIVISA.ComOpenData[] ivd)
        {
            // Shares the caller's array. FirmCheckUpdate uses these entries directly as session
            // data, and the ping code reads each module's IpAddress from here.
            ComOpenParam = ivd;
        }

        //==========================================================
        // アップグレードメニューが実行される前に呼ばれます。
        // nowPath   : 表示用のPath文字
        // ope_name  : Groupboxに表示する文字列
        //==========================================================
        public void ClearDisp(string nowPath, string ope_name)
        {
            // A folder chosen earlier with Browse or by double-click overrides nowPath, so the
            // last folder used is listed again. Otherwise a backslash is appended to the supplied
            // path.
            if (m_FileDir != "")
            {
                nowPath = m_FileDir;
            }
            else
            {
                nowPath += "\\";
            }
            this.txtPcDir.Text = "";
            this.lstPcDir.Rows.Clear();
            // The module tree is emptied here, so target nodes have to be added after this call.
            // Until then UpgradeInit finds no checked node and returns false.
            this.trvModule.Nodes.Clear();
            this.trvModule.EnableNodeMode = ucTreeViewEx.eEnableNodeMode.None;
            this.trvModule.EnableNodeIdx = -1;
            this.lstProgress.Items.Clear();
            this.btnUpgrade.Enabled = false;
            // The listing itself is done by Common.DisplyDir with the "inst" argument. The same
            // text box and grid are passed in both parameter pairs, and btnUpgrade is passed as
            // well.
            Common.DisplyDir(nowPath, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
            this.grpUpgrd.Text = ope_name;

        }

        //==========================================================
        // 起動時イベント
        //==========================================================
        private void ModuleUpgrade_Load(object sender, EventArgs e)
        {
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
        }

        //==========================================================
        // 保存パスボタン押下時のイベント
        //==========================================================
        private void btnPcDir_Click(object sender, EventArgs e)
        {
            QuaveVex.Form1.WriteTraceLog("Operation", "btnPcDir_Click", "Upgrade Browse Button Click");

            string strPath = "";

            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            this.folderBrowserDialog1.Description = "Select Folder";

            // Folder selection takes effect only on OK. Cancelling leaves the listing and
            // m_FileDir unchanged.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = this.folderBrowserDialog1.SelectedPath;
                // Ensures a trailing separator so file names can be appended directly. For
                // example, "C:\fw" becomes "C:\fw\", and a drive root such as "C:\" is left as it
                // is.
                if (strPath.Substring(strPath.Length - 1, 1) != "\\")
                {
                    strPath += "\\";
                }

                Common.DisplyDir(strPath, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
                // Remembered so that ClearDisp reopens this folder the next time the menu is
                // shown.
                m_FileDir = this.txtPcDir.Text;
            }
        }

        //==========================================================
        // Check Allボタン押下時のイベント
        //==========================================================
        private void btnAllCheck_Click(object sender, EventArgs e)
        {
            QuaveVex.Form1.WriteTraceLog("Operation", "btnAllCheck_Click", "Upgrade Check All Button Click");

            int tmpCnt = 0;

            // TreeView.Nodes holds only root nodes, so child nodes are never checked here.
            tmpCnt = this.trvModule.Nodes.Count;

            for (int ii = 0; ii < tmpCnt; ii++)
            {
                this.trvModule.Nodes[ii].Checked = true;
            }

        }

        //==========================================================
        // Clear Allボタン押下時のイベント
        //==========================================================
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            QuaveVex.Form1.WriteTraceLog("Operation", "btnAllClear_Click", "Upgrade Clear All Button Click");
            
            int tmpCnt = 0;

            // Like Select All, this unchecks only root nodes.
            tmpCnt = this.trvModule.Nodes.Count;

            for (int ii = 0; ii < tmpCnt; ii++)
            {
                this.trvModule.Nodes[ii].Checked = false;
            }
        }

        //==========================================================
        // Upgradeボタン押下時のイベント
        //==========================================================
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            QuaveVex.Form1.WriteTraceLog("Operation", "btnUpgrade_Click", "Upgrade Upgrade Button Click");
            
            long moduleCount, uploadTotalSize;
            // On failure, UpgradeInit has not yet disabled the UI (it does that as its last step),
            // so returning here needs no UpgradeFinal.
            if (!UpgradeInit(out moduleCount, out uploadTotalSize))
            {
                return;
            }

            // A new dialog is created for every run. Show is modeless, so this method goes on
            // driving the stages while the dialog is visible.
            m_dlgUpgradeSummary = new formUpgradeSummary();         // リザルト画面インスタンス化
            // 面積変更
            m_dlgUpgradeSummary.Size = new Size(695, 254);
            m_dlgUpgradeSummary.Show();             // リザルト画面表示
            m_dlgUpgradeSummary.initProgress(10);   // プログレスバー初期化

            // ファイル転送
            string UdFileName = string.Empty;
            System.DateTime dtStartTime = System.DateTime.Now;
            // FileTransfer has already deleted the uploaded files and filled the summary when it
            // returns false. waitBtnOKClick then runs before UpgradeFinal closes the dialog.
            if (!FileTransfer(dtStartTime, moduleCount, uploadTotalSize, out UdFileName))
            {
                m_dlgUpgradeSummary.waitBtnOKClick();
                UpgradeFinal();         // ファイル転送エラー時はこちらに飛ぶ
                return;
            }

            // If the firmware check or the update command fails, FileDelete removes the uploaded
            // package from every checked module and shows the summary before the shared cleanup
            // runs.
            if (!FirmCheckUpdate(dtStartTime, UdFileName))
            {
                FileDelete();
                m_dlgUpgradeSummary.waitBtnOKClick();
                UpgradeFinal();
                return;
            }

            // The return value is ignored. Later stages rely only on each module's
            // PingDisConnectStatus, which this call sets.
            PingWatchDisConnect();

            // ネットワーク接続確認
            bool bPingWatchConnect = PingWatchConnect();

            // VXIが初期化状態で開いていると応答しなくなるため
            // VXI開放
            NIVISA.Instatnce.ComClose_processed();

            // The ping path is taken only when every checked module answered again at its known
            // address. The serial check then confirms each module's identity. Otherwise
            // VXI_11Search looks modules up by serial number, possibly at a new address, and sets
            // VXI11Status for every disconnected module.
            if (bPingWatchConnect)
            {
                // Ping疎通可能なら、シリアルでチェック
                SerialCheck();
            }
            else
            {
                // Ping疎通不可能なら、VXI-11でIPアドレスをチェック
                VXI_11Search();
            }

            // 終了処理
            UpgradeResultDisp();
            m_dlgUpgradeSummary.waitBtnOKClick();
            UpgradeFinal();
        }

        //==========================================================
        // アップグレード処理初期化、チェック
        //==========================================================
        private bool UpgradeInit(out long moduleCnt, out long totalSize)
        {
            // The checks run from cheapest to costliest: selection, file names, file existence,
            // checked modules, version and selection rules, free space, user confirmation, and
            // version reads. Any failure returns false with the UI still enabled.
            moduleCnt = 0;
            totalSize = 0;
            DialogResult ret;

            // ----ファイルチェック処理----
            string tmpSn = "";
            Int32 tmpModuleNo = 0;
            string tmpFileName = "";

            // Rows whose name ends with a backslash are folder entries, and those cannot be
            // uploaded.
            if (!CheckSelectDir(this.lstPcDir))
            {
                MessageBox.Show("Folders cannot be transferred. Please select file(s).", "Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Every selected file name must consist of one-byte characters. This is checked before
            // any file or instrument access.
            foreach (DataGridViewRow dr in lstPcDir.SelectedRows)
            {
                tmpFileName = dr.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                if (!Common.Instatnce.isOneByteChar(tmpFileName))
                {
                    string str
                         = "Processing is skipped."
                         + "Reason: two-bytes of code is contained in file name (" + tmpFileName + ").";

                    MessageBox.Show(str, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // The grid has MultiSelect turned off, so at most one row is selected and totalSize
            // ends up as that file's length in bytes. FileTransfer multiplies it by the module
            // count.
            foreach (DataGridViewRow dr in lstPcDir.SelectedRows)
            {
                tmpFileName = dr.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                FileInfo fInfo = new FileInfo(txtPcDir.Text + "\\" + tmpFileName);
                if (!fInfo.Exists)
                {
                    MessageBox.Show(string.Format("{0} is not found.", tmpFileName), "Message",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                totalSize += fInfo.Length;
            }
            // ---------------------------

            Int32 treeNodeCnt = 0;      // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            // チェック入っているUnit数
            for (int count=0; count<treeNodeCnt; count++)
            {
                if (trvModule.Nodes[count].Checked)
                {
                    moduleCnt++;
                }
            }

            if (moduleCnt <= 0)
            {
                return false;
            }

            // Resets the record of every node, checked or not. The serial is parsed from the node
            // text; for example, text "Module 2, S/N: ABC" gives module index 1, and the second
            // comma field " S/N: ABC" with six characters dropped gives "ABC". Text without "S/N"
            // reuses the serial from the previous node.
            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                Int32 moduleNoWk = GetModuleNo(ii);

                string tmpTree = trvModule.Nodes[ii].Text;
                Int32 mtNo = 0;
                mtNo = tmpTree.IndexOf("S/N");
                if (0 <= mtNo)
                {
                    string [] tmpArray = tmpTree.Split(',');
                    tmpSn = tmpArray[1].Substring(6);
                }
                UpgradeParam[moduleNoWk].ModuleSn = tmpSn;
                // Looks up the unit that owns this module serial in Form1.UnitParam, and returns
                // "" when none does.
                UpgradeParam[moduleNoWk].UnitSn = GetUnitSerialNo(tmpSn);
                UpgradeParam[moduleNoWk].IpAddress = this.ftpParam[moduleNoWk].IpAddress;
                UpgradeParam[moduleNoWk].FTPStatus = m_strFalse;
                UpgradeParam[moduleNoWk].FileCheckStatus = 0;
                UpgradeParam[moduleNoWk].UpdateStatus = false;
                UpgradeParam[moduleNoWk].PingDisConnectStatus = "";
                UpgradeParam[moduleNoWk].PingConnectStatus = "";
                UpgradeParam[moduleNoWk].AfterPingCommandStatus = "";
                UpgradeParam[moduleNoWk].VXI11Status = false;
                UpgradeParam[moduleNoWk].ResultCode = "";
                UpgradeParam[moduleNoWk].ResultMsg = "";
                UpgradeParam[moduleNoWk].PackageVer = "";
                UpgradeParam[moduleNoWk].FpgaVer = "";
            }

            // モジュールのどれかが認識できているか
            for (int ii = 0; ii < ComOpenParam.Length; ii++)
            {
                if (ComOpenParam[ii].ConnectIf != null && ComOpenParam[ii].ConnectIf != "")
                {
                    m_ConnectIf = ComOpenParam[ii].ConnectIf;
                    break;
                }
            }

            // バージョンチェック
            if (!CheckFPGA())
            {
                return false;
            }

            // A firmware-installer file may target only one module at a time. This is the same
            // rule that lstPcDir_SelectionChanged reflects in the tree's node mode.
            if (UpgradeCommon.IsFirmwareInstaller(this.lstPcDir) && UpgradeCommon.IsMultiSelect(this.trvModule))
            {
                ret = MessageBox.Show("Do not select more than one module when upgrading the Control FPGA.", "Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Shows its own progress form and re-enables the controls before returning, whatever
            // the outcome.
            if (!CheckModuleFreeSpace())
            {
                return false;
            }

            ret = MessageBox.Show("Start upgrade?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.No)
            {
                return false;
            }

            // With isInit true, every checked module is queried no matter what its ping status is.
            // The first failed query aborts, so the confirmed upgrade does not start.
            if (!GetFPGAVer(true))
            {
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!GetPackageVer(true))
            {
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // From here until UpgradeFinal this control and the host are disabled, so every exit
            // path in btnUpgrade_Click after a true return calls UpgradeFinal.
            this.lstProgress.Items.Clear();

			this.Enabled = false;
            dgMainFormEnable(false);
            dgMainFormControlTitleBar(true);

            return true;
        }

        //==========================================================
        // FPGAバージョンチェック
        //==========================================================
        private bool CheckFPGA()
        {
            string fileName = "";
            string outStr = "";
            NIVISA.ComOpenData tmpVisaData;
            tmpVisaData = new NIVISA.ComOpenData();

            Int32 moduleNoWk = 0;                       // モジュール
            Int32 treeNodeCnt = 0;      // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            string errString = "";

            // Single selection means this loop sees at most one row. An empty name then makes the
            // version check fail, which aborts UpgradeInit silently.
            foreach (DataGridViewRow dr in this.lstPcDir.SelectedRows)
            {
                fileName = dr.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            }

            if (fileName == "")
            {
                return false;
            }

            if (fileName.IndexOf("MT887") == -1)
            {
                return true;
            }

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (trvModule.Nodes[ii].Checked)
                {
                    moduleNoWk = GetModuleNo(ii);
                    tmpVisaData.ConnectIf = m_ConnectIf;
                    tmpVisaData.IpAddress = UpgradeParam[moduleNoWk].IpAddress;
                    tmpVisaData.ModuleNo = moduleNoWk;
                    tmpVisaData.DnsHostName = "";
                    tmpVisaData.DnsDomainName = "";
                    Int32.TryParse(UpgradeParam[moduleNoWk].IpAddress, out tmpVisaData.GpibAddress);

                    // A failed query is not counted as a version error. Only modules that answered
                    // with a blocked version are listed.
                    if (NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "SYSVER?", out outStr))
                    {
                        if (!CheckModuleVer(outStr))
                        {
                            errString += m_strProgressUnitTitle + UpgradeParam[moduleNoWk].UnitSn + ", ";
                            errString += m_strProgressModuleTitle + UpgradeParam[moduleNoWk].ModuleSn + "\n";
                        }
                    }
                }
            }
            if (errString != "")
            {
                // Collects one "Unit S/N, Module S/N" line per rejected module and shows them all
                // in one dialog.
                errString
                    = m_strVersionError
                    + "\n"
                    + errString;

                MessageBox.Show(errString, "Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            return true;
        }

        //==========================================================
        // Firmwareのバージョンが以下の範囲の場合、インストール不可とする。
        // 00.00.00 ～ 01.00.99
        // 01.01.00 ～ 01.01.13
        // 01.02.00 ～ 01.02.01
        //==========================================================
        private bool CheckModuleVer(string stVer)
        {
            try
            {
                // Works on the first two characters of each dot-separated part, so "01.01.13"
                // gives 1*10000 + 1*100 + 13 = 10113. That lies in a blocked range and returns
                // false, while "01.02.02" gives 10202 and returns true. A reply with fewer than
                // three parts returns false, and a part shorter than two characters throws in
                // Substring, which is logged and also returns false.
                string[] verNum = {"0","0","0"};
                int ver = 0;
                verNum = stVer.Split('.');

                if (verNum.Length < 3)
                {
                    return false;
                }

                ver = int.Parse(verNum[0].Substring(0, 2).Trim()) * 10000
                        + int.Parse(verNum[1].Substring(0, 2).Trim()) * 100
                        + int.Parse(verNum[2].Substring(0, 2).Trim());

                // Versions between the blocked ranges, such as 10114 to 10199 or 10202 and above,
                // are accepted.
                if (ver >= 00000 && ver <= 10099)
                {
                    return false;
                }
                if (ver >= 10100 && ver <= 10113)
                {
                    return false;
                }
                if (ver >= 10200 && ver <= 10201)
                {
                    return false;
                }

            }
            catch(Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "Version_Convert", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        //==========================================================
        // FPGAバージョン取得
        //==========================================================
        private bool GetFPGAVer(bool isInit)
        {
            string tmpStr = "";
            NIVISA.ComOpenData tmpVisaData;
            tmpVisaData = new NIVISA.ComOpenData();

            Int32 moduleNoWk = 0;                       // モジュール
            Int32 treeNodeCnt = 0;      // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (trvModule.Nodes[ii].Checked)
                {
                    moduleNoWk = GetModuleNo(ii);
                    // When isInit is false, only modules that went down and were found again are
                    // queried. In this class both version readers are called with isInit true.
                    if ((!isInit) && ((UpgradeParam[moduleNoWk].PingDisConnectStatus != m_strTrue) || (!UpgradeParam[moduleNoWk].VXI11Status)))
                    {
                        continue;
                    }

                    tmpVisaData.ConnectIf = m_ConnectIf;
                    tmpVisaData.IpAddress = UpgradeParam[moduleNoWk].IpAddress;
                    tmpVisaData.ModuleNo = moduleNoWk;
                    tmpVisaData.DnsHostName = "";
                    tmpVisaData.DnsDomainName = "";
                    Int32.TryParse(UpgradeParam[moduleNoWk].IpAddress, out tmpVisaData.GpibAddress);

                    // The reply is split on '/' and the second field is stored as the pre-upgrade
                    // FPGA version. The extra "6" argument is passed through to ComAutoQuery
                    // unchanged.
                    if (NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "MFINFO?", out tmpStr, "6"))
                    {
                        // cpnvert U6645C/5.2.0.0/5.1.1
                        string[] tmpInfos = tmpStr.Split('/');
                        UpgradeParam[moduleNoWk].FpgaVer = tmpInfos[1];
                    }
                    else
                    {
                        // The first failed query stops the loop. Modules already read keep their
                        // values, and the caller reports a communication error.
                        return false;
                    }

                }
            }
            return true;
        }

        //==========================================================
        // パッケージバージョン取得
        //==========================================================
        private bool GetPackageVer(bool isInit)
        {
            string tmpStr = "";
            NIVISA.ComOpenData tmpVisaData;
            tmpVisaData = new NIVISA.ComOpenData();

            Int32 moduleNoWk = 0;                       // モジュール
            Int32 treeNodeCnt = 0;      // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (trvModule.Nodes[ii].Checked)
                {
                    moduleNoWk = GetModuleNo(ii);
                    if ((!isInit) && ((UpgradeParam[moduleNoWk].PingDisConnectStatus != m_strTrue) || (!UpgradeParam[moduleNoWk].VXI11Status)))
                    {
                        continue;
                    }

                    tmpVisaData.ConnectIf = m_ConnectIf;
                    tmpVisaData.IpAddress = UpgradeParam[moduleNoWk].IpAddress;
                    tmpVisaData.ModuleNo = moduleNoWk;
                    tmpVisaData.DnsHostName = "";
                    tmpVisaData.DnsDomainName = "";
                    Int32.TryParse(UpgradeParam[moduleNoWk].IpAddress, out tmpVisaData.GpibAddress);

                    // Stores the package version before the upgrade. It stays in the summary
                    // unless a later SYSVER? after the transfer or restart overwrites it.
                    if (NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "SYSVER?", out tmpStr))
                    {
                        UpgradeParam[moduleNoWk].PackageVer = tmpStr;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            return true;
        }

        //==========================================================
        // 最終動作 画面関係再構成
        //==========================================================
        private void UpgradeFinal()
        {
            Int32 sltCnt = 0;
            Int32 tNoWk = 0;
            bool stopFlag = false;

            if (m_dlgUpgradeSummary != null)
            {
                // Runs after the user has acknowledged the summary in both failure paths and in
                // the success path of btnUpgrade_Click.
                m_dlgUpgradeSummary.Close();
            }
            this.Enabled = true;

            //----- IPアドレスをもとに戻す。 ------------------------
            Form1.m_newIPList = new ArrayList();
            Form1.m_newIPList.AddRange(Form1.IP_BUF);

            sltCnt = this.trvModule.Nodes.Count;
            for (int ii = 0; ii < sltCnt; ii++)
            {
                tNoWk = GetModuleNo(ii);
                if (trvModule.Nodes[ii].Checked && !stopFlag)
                {
                    if (UpgradeParam[tNoWk].FTPStatus == m_strCancel)
                    {
                        stopFlag = true;
                        continue;
                    }
                    else if (UpgradeParam[tNoWk].FTPStatus == m_strFalse)
                    {
                        Form1.m_newIPList.Remove(UpgradeParam[tNoWk].IpAddress);
                        continue;
                    }

                    if ((UpgradeParam[tNoWk].FileCheckStatus == 0) || (UpgradeParam[tNoWk].FileCheckStatus == -1) )
                    {
                        continue;
                    }

                    if (    (!UpgradeParam[tNoWk].UpdateStatus)
                         || (UpgradeParam[tNoWk].PingDisConnectStatus != m_strTrue)
                         || (UpgradeParam[tNoWk].VXI11Status != true)
                         || (UpgradeParam[tNoWk].ResultCode != "0"))
                    {
                        Form1.m_newIPList.Remove(UpgradeParam[tNoWk].IpAddress);
                    }
                }
            }
            //-----------------------------------------------
            // コントロールの初期化、常に実行します。
            // 元の表示用に戻らないと経過が見にくい。
            this.txtPcDir.Text = "";
            this.lstPcDir.Rows.Clear();
            this.trvModule.Nodes.Clear();
            this.btnUpgrade.Enabled = false;

            // The view is refreshed before the host is re-enabled, so the user does not interact
            // with stale module data.
            dgRefreshFunctionView();
            dgMainFormEnable(true);
            dgMainFormControlTitleBar(false);
        }

        //==========================================================
        //  ファイル転送
        //==========================================================
        private bool FileTransfer(DateTime dtStartTime, long ModCnt, long totalSize, out string UdFileName)
        {
            long transferSize = 0;
            long result = 0;
            int errModuleNo = -1;
            int treeNodeCnt = 0;
            int noWk2 = 0;
            bool resultErr = true;
            string tmpCmd2 = "";
            NIVISA.ComOpenData tmpVisaData;
            tmpVisaData = new NIVISA.ComOpenData();

            // uploadTotalSize is the byte count each module must receive, and totalSize becomes
            // the batch total. For example, 3,500 bytes for 3 modules gives 10,500. Each module
            // that succeeds subtracts its share from transferSize, so WaitSize tells the FTP layer
            // how many bytes remain.
            long uploadTotalSize = totalSize;
            totalSize *= ModCnt;
            transferSize = totalSize;
            UdFileName = "";

            foreach (DataGridViewRow dr in lstPcDir.SelectedRows)
            {
                UdFileName = dr.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            }

            //--------------------------------------------
            // 転送停止用ダイアログ表示
            ORGFTP.Instatnce.StopDialogCreate();

            lstProgress.Items.Add(m_strSeparator);
            lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

            // ファイル転送
            m_dlgUpgradeSummary.lblFileTransferStatus.Text = m_strStatusProcessing;
            m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = "";
            m_dlgUpgradeSummary.lblUnitRestartStatus.Text = "";
            m_dlgUpgradeSummary.lblFileTransferCnt.Text = string.Format(m_strUnitCntFormat, 0, 1);
            m_dlgUpgradeSummary.lblFWUpgradeCnt.Text = "";
            m_dlgUpgradeSummary.lblUnitRestartCnt.Text = "";

            SetProgress(0);

            treeNodeCnt = trvModule.Nodes.Count;

            // One slot per module number, sized to ftpParam. The value 2 marks a size mismatch, so
            // the cleanup can report that module with its own message.
            List<int> ProcErrList = new List<int>();
            for (int jj = 0; jj < this.ftpParam.Length; jj++)
		    {
                ProcErrList.Add(0);
		    }

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                Application.DoEvents();
                if (trvModule.Nodes[ii].Checked)
                {
                    noWk2 = GetModuleNo(ii);
                    // 転送停止用フラグを初期化
                    ORGFTP.Instatnce.FlagStop = false;

                    ftpParam[noWk2].TotalSize = totalSize;

                    // The tree index of the last module attempted. Cleanup walks back from it, so
                    // modules that were never reached are not touched.
                    errModuleNo = ii;
                    ftpParam[noWk2].IfKind = 1;
                    ftpParam[noWk2].StartTime = dtStartTime;
                    ftpParam[noWk2].WaitSize = transferSize;
                    ftpParam[noWk2].LocalPath = txtPcDir.Text;
                    ftpParam[noWk2].ModPath = "install/package/";
                    ftpParam[noWk2].FileName = UdFileName;

                    // 接続先モジュールフォルダ削除
                    ORGFTP.Instatnce.DeletePath(ftpParam[noWk2]);

                    // ファイル転送
                    result = ORGFTP.Instatnce.PutFile(ftpParam[noWk2], ORGFTP.ProcType.PROC_TYPE_UPGRADE);
                    Application.DoEvents();

                    lstProgress.Items.Add(m_strProgressModuleTitle + UpgradeParam[noWk2].ModuleSn);
                    lstProgress.Items.Add(m_strProgressTransferComplete);

                    // There are three outcomes. A negative result is an error. A byte count
                    // different from the file size, for example 3,400 instead of 3,500, is
                    // recorded as a mismatch and also flagged as an error. Only an exact match
                    // reduces the remaining size.
                    if (result < 0)                    // エラー
                    {
                        ORGFTP.Instatnce.FlagError = true;
                    }
                    else if (result != uploadTotalSize)
                    {
                        ProcErrList[noWk2] = 2;
                        ORGFTP.Instatnce.FlagError = true;
                    }
                    else
                    {
                        transferSize -= result;
                    }

                    // The user's stop is checked before the error flag, so a stop wins for this
                    // module. Either way the loop ends and later checked modules are not
                    // attempted.
                    if (m_dlgUpgradeSummary.m_isStop)
                    {
                        m_dlgUpgradeSummary.btnStop.Enabled = false;
                        UpgradeParam[noWk2].FTPStatus = m_strCancel;
                        break;
                    }
                    if (ORGFTP.Instatnce.FlagError)
                    {
                        m_dlgUpgradeSummary.btnStop.Enabled = false;
                        UpgradeParam[noWk2].ResultMsg = "Communication error: file transfer failed";
                        UpgradeParam[noWk2].FTPStatus = m_strFalse;
                        break;
                    }
                    UpgradeParam[noWk2].FTPStatus = m_strTrue;
                    UpgradeParam[noWk2].ResultMsg = "FTP Passed.";

                    lstProgress.Items.Add(m_strProgressPass);
                    lstProgress.Items.Add("");
                    lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                }
            }
            // The counter shows 1 / 1 on failure too. Only the status label tells failure apart
            // from success.
            m_dlgUpgradeSummary.lblFileTransferCnt.Text = string.Format(m_strUnitCntFormat, 1, 1);
            SetProgress(true);

            // 転送停止用ダイアログを閉じる
            ORGFTP.Instatnce.StopDialogClose();

            // Failure path: it reports the outcome, updates each module's record, removes uploaded
            // files, reads versions where the transfer passed, and shows the summary.
            if ((ORGFTP.Instatnce.FlagError == true) || m_dlgUpgradeSummary.m_isStop)
            {
                if (ORGFTP.Instatnce.FlagError == true)
                {
                    lstProgress.Items.Add(m_strProgressFailCommErr);
                }
                else if (m_dlgUpgradeSummary.m_isStop)
                {
                    lstProgress.Items.Add(m_strProgressCancel);
                }
                lstProgress.Items.Add("");
                lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
                lstProgress.Items.Add(m_strSeparator);
                lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                // ファイルアクセス中止
                if (m_dlgUpgradeSummary.m_isStop)
                {
                    // On a stop, every node (checked or not) is marked cancelled. On an error,
                    // every node except those holding the transfer-failed message is marked
                    // cancelled, so the failing module keeps its own status.
                    for (int ii = 0; ii < treeNodeCnt; ii++)
                    {
                        noWk2 = GetModuleNo(ii);
                        UpgradeParam[noWk2].ResultMsg = "File transmission halted";
                        UpgradeParam[noWk2].FTPStatus = m_strCancel;

                    }
                }else if (ORGFTP.Instatnce.FlagError)
                {
                    for (int ii = 0; ii < treeNodeCnt; ii++)
                    {
                        noWk2 = GetModuleNo(ii);
                        if(UpgradeParam[noWk2].ResultMsg.Equals("Communication error: file transfer failed"))
                            continue;

                        UpgradeParam[noWk2].ResultMsg = "File transmission halted";
                        UpgradeParam[noWk2].FTPStatus = m_strCancel;

                    }
                }

                // ファイル削除
                for (int ii = errModuleNo; ii >= 0; --ii)
                {
                    if (trvModule.Nodes[ii].Checked)
                    {
                        noWk2 = GetModuleNo(ii);
                        ftpParam[noWk2].ModPath = ftpParam[noWk2].ModPath + ftpParam[noWk2].FileName;
                        // エラー発生以外
                        if (!m_dlgUpgradeSummary.m_isStop)
                        {
                            if (ProcErrList[noWk2] == 2)      // サイズ不一致
                            {
                                UpgradeParam[noWk2].ResultMsg = "Communication error: file size mismatch ";
                                UpgradeParam[noWk2].FTPStatus = m_strFalse;
                            }
                        }
                        lstProgress.Items.Add(m_strProgressModuleTitle + UpgradeParam[noWk2].ModuleSn);
                        // 一般ファイル削除
                        if ((ORGFTP.Instatnce.FlagError == false) && (ORGFTP.Instatnce.DeleteFile(ftpParam[noWk2])))
                        {
                            lstProgress.Items.Add(m_strProgressDeleteComplete);
                            lstProgress.Items.Add(m_strProgressPass);
                            lstProgress.Items.Add("");
                            lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
                        }
                        else
                        {
                            lstProgress.Items.Add(m_strProgressDeleteComplete);
                            lstProgress.Items.Add(m_strProgressFailCommErr);
                            lstProgress.Items.Add("");
                            lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
                        }
                    }
                }

                // Reads the package version only for modules still marked as transferred. A failed
                // read turns the module's result into a communication error, and the loop
                // continues.
                for (int ii = 0; ii < treeNodeCnt; ii++)
                {
                    if (trvModule.Nodes[ii].Checked)
                    {
                        noWk2 = GetModuleNo(ii);
                        if (UpgradeParam[noWk2].FTPStatus != m_strTrue)
                        {
                            continue;
                        }

                        tmpVisaData.ConnectIf = m_ConnectIf;
                        tmpVisaData.IpAddress = UpgradeParam[noWk2].IpAddress;
                        tmpVisaData.ModuleNo = 0;
                        tmpVisaData.DnsHostName = "";
                        tmpVisaData.DnsDomainName = "";
                        Int32.TryParse(UpgradeParam[noWk2].IpAddress, out tmpVisaData.GpibAddress);

                        resultErr = NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "SYSVER?", out tmpCmd2);
                        if (resultErr)
                        {
                            UpgradeParam[noWk2].PackageVer = tmpCmd2;
                        }
                        else
                        {
                            // Packageバージョン取得にてERR発生したらリザルトに追記して処理を続行
                            UpgradeParam[noWk2].ResultCode = "-1";
                            UpgradeParam[noWk2].ResultMsg = "Communication error";
                        }
                    }
                }
                SetProgress(0);

                // The label shows "Unit 1 Failed" for an error without a stop, and "Cancel"
                // otherwise.
                if (!m_dlgUpgradeSummary.m_isStop && ORGFTP.Instatnce.FlagError)
                {
                    m_dlgUpgradeSummary.lblFileTransferStatus.Text = string.Format(m_strStatusFail, 1);
                    m_dlgUpgradeSummary.lblFileTransferStatus.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    m_dlgUpgradeSummary.lblFileTransferStatus.Text = m_strStatusCancel;
                    m_dlgUpgradeSummary.lblFileTransferStatus.ForeColor = System.Drawing.Color.Red;
                }

                m_dlgUpgradeSummary.stopBlink();
                DispSummary();
                return false;
            }
            // Success: the stop button is disabled because the transfer can no longer be
            // interrupted.
            m_dlgUpgradeSummary.btnStop.Enabled = false;
            m_dlgUpgradeSummary.lblFileTransferStatus.Text = m_strStatusPass;
            return true;
        }

        //==========================================================
        //  ファームチェック＆ファームアップデート
        //==========================================================
        private bool FirmCheckUpdate(DateTime dtStartTime, string UdFileName)
        {
            bool result = true;
            int ModNo = -1;
            Int32 treeNodeCnt = 0;
            Int32 moduleNoWk = 0;                       // モジュール

            lstProgress.Items.Add(m_strSeparator);
            lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

            m_dlgUpgradeSummary.Size = new Size(695, 254);
            m_dlgUpgradeSummary.lblAttention.Visible = true;
            m_dlgUpgradeSummary.btnStop.Visible = false;
            // The summary dialog is switched to its attention state for the update stage, and the
            // stop button is hidden.
            m_dlgUpgradeSummary.startBlink(500);
            m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = m_strStatusProcessing;
            m_dlgUpgradeSummary.lblFWUpgradeCnt.Text = string.Format(m_strUnitCntFormat, 0, 1);

            SetProgress(1);

            Application.DoEvents();

            // ソフトウェアアップグレード

            treeNodeCnt = this.trvModule.Nodes.Count;

            // Finds the first checked module. FIRMUPDATE is sent once, through that module's
            // session, with a scope of ALL or SINGLE instead of one command per module.
            ModNo = -1;

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (!trvModule.Nodes[ii].Checked)          // CheckBox状態チェック
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);

                if (ModNo < 0)
                {
                    ModNo = moduleNoWk;
                }
            }

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                Application.DoEvents();
                if (!trvModule.Nodes[ii].Checked)          // CheckBox状態チェック
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);

                string outStr = "0";
                result = true;
                // Each checked module validates the uploaded package by its quoted name, using its
                // own ComOpenParam session. The first failure stops the loop, so later modules
                // keep FileCheckStatus 0.
                result = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[moduleNoWk],
                                                         "FIRMCHECK?",
                                                         out outStr,
                                                         "\"" + UdFileName + "\"");
                Application.DoEvents();
                if (!result)
                {
                    UpgradeParam[moduleNoWk].FileCheckStatus = -1;
                    UpgradeParam[moduleNoWk].ResultMsg = "Communication error";
                    break;
                }
                else if (outStr != "0")
                {
                    // Reply codes 1 to 4 choose a specific message, and any other value other than
                    // "0" gives the generic one. The message is shown to the user and stored as
                    // the module's result.
                    string ErrorMsg = "";
                    if (outStr == "1")
                    {
                        ErrorMsg = "An error occurred during the firmware package check.  " +
                                   "The specified file was not found.";
                    }
                    else if (outStr == "2")
                    {
                        ErrorMsg = "An error occurred during the firmware package check.  " +
                                   "Incorrect file.";
                    }
                    else if (outStr == "3")
                    {
                        ErrorMsg = "An error occurred during the firmware package check.  " +
                                   "The file may be corrupted or it may not be the correct installer.";
                    }
                    else if (outStr == "4")
                    {
                        ErrorMsg = "An error occurred during the firmware package check.  " +
                                   "The file version is not compatible.";
                    }
                    else
                    {
                        ErrorMsg = "An error occurred during the firmware package check.  Other Error.";
                    }
                    MessageBox.Show(ErrorMsg, "Message",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    result = false;
                    UpgradeParam[moduleNoWk].FileCheckStatus = -1;
                    UpgradeParam[moduleNoWk].ResultMsg = ErrorMsg;
                    break;
                }
                UpgradeParam[moduleNoWk].FileCheckStatus = 1;
                UpgradeParam[moduleNoWk].ResultMsg = "FILECHEK Passed.";
            }
            if (!result)
            {
                m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = string.Format(m_strStatusFail, 1);
                m_dlgUpgradeSummary.lblFWUpgradeStatus.ForeColor = System.Drawing.Color.Red;
                return false;
            }

            result = true;

            // Counting stops at two, because the only question is one module or more. With three
            // modules checked, the loop breaks when editCount reaches 2, and the ALL scope is
            // used.
            int editCount = 0;
            foreach (TreeNode tn in trvModule.Nodes)
            {
                if (tn.Checked) editCount++;
                if (editCount > 1) break;

            }

            if (editCount > 1)
            {
                // Form1.m_updateType 0 selects the DIFF option, and any other value selects FORCE.
                // With no checked module the command is skipped and result stays true, but
                // UpgradeInit rejects that case beforehand.
                if (QuaveVex.Form1.m_updateType == 0)
                    result = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[ModNo],
                                                                    "FIRMUPDATE",
                                                                    "ALL,DIFF");
                else
                    result = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[ModNo],
                                                                    "FIRMUPDATE",
                                                                    "ALL,FORCE");
            }
            else if (editCount == 1)
            {
                if (QuaveVex.Form1.m_updateType == 0)
                    result = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[ModNo],
                                                                    "FIRMUPDATE",
                                                                    "SINGLE,DIFF");
                else
                    result = NIVISA.Instatnce.ComAutoWrite(ComOpenParam[ModNo],
                                                                    "FIRMUPDATE",
                                                                    "SINGLE,FORCE");
            }

            // The tree-redraw flag is set whether or not the command succeeded.
            QuaveVex.Form1.flagTVRedrow = true;


            if (!result)
            {
                m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = string.Format(m_strStatusFail, 1);
                m_dlgUpgradeSummary.lblFWUpgradeStatus.ForeColor = System.Drawing.Color.Red;
                return false;
            }
            SetProgress(true);

            // チェックあり(トリービュー)のモジュールをアップデート済みとする
            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (!trvModule.Nodes[ii].Checked)          // CheckBox状態チェック
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);
                UpgradeParam[moduleNoWk].UpdateStatus = true;
                UpgradeParam[moduleNoWk].ResultMsg = "FIRMWAREUPDATE Passed.";
            }
            return true;
        }

        //==========================================================
        //  ファイル削除
        //==========================================================
        private bool FileDelete()
        {
            int treeNodeCnt = 0;
            Int32 moduleNoWk = 0;                       // モジュール

            treeNodeCnt = this.trvModule.Nodes.Count;
            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (trvModule.Nodes[ii].Checked)
                {
                    moduleNoWk = GetModuleNo(ii);
                    // Turns the package folder path into the full file path for the delete.
                    ftpParam[moduleNoWk].ModPath = ftpParam[moduleNoWk].ModPath + ftpParam[moduleNoWk].FileName;
                    // エラー発生以外
                    if (UpgradeParam[moduleNoWk].FileCheckStatus != -1)
                    {
                        UpgradeParam[moduleNoWk].ResultMsg = "File transmission halted";
                    }
                    lstProgress.Items.Add(m_strProgressModuleTitle + UpgradeParam[moduleNoWk].ModuleSn);
                    if (ORGFTP.Instatnce.DeleteFile(ftpParam[moduleNoWk]))
                    {
                        lstProgress.Items.Add(m_strProgressDeleteComplete);
                        lstProgress.Items.Add(m_strProgressPass);
                        lstProgress.Items.Add("");
                        lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
                    }
                    else
                    {
                        lstProgress.Items.Add(m_strProgressDeleteComplete);
                        lstProgress.Items.Add(m_strProgressFailCommErr);
                        lstProgress.Items.Add("");
                        lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
                    }
                }
            }
            SetProgress(0);

            m_dlgUpgradeSummary.stopBlink();
            DispSummary();
            // Always returns true. The caller does not check the result.
            return true;
        }

        //==========================================================
        //  Ping送信（切断確認／接続確認）
        //==========================================================
        private void PingSend(object objArgs)
        {
            int i;
            int noWk = 0;
            int treeNodeCnt = 0;

            treeNodeCnt = this.trvModule.Nodes.Count;

            object[] args = (object[])objArgs;
            bool isConnectCheck = (bool)args[0];
            ArrayList UpdateResultList = (ArrayList)args[1];

            try
            {
                // Holding the mutex while sends are issued means the completion callbacks, which
                // wait on the same mutex, record their results only after this loop has finished.
                m_mutexPing.WaitOne();

                for (i = 0; i < treeNodeCnt; i++)
                {
                    if (!trvModule.Nodes[i].Checked)
                    {
                        continue;
                    }

                    noWk = GetModuleNo(i);

                    // Each round pings only outstanding modules. The connect check targets modules
                    // that have gone down but not yet come back, and the disconnect check targets
                    // modules that still answer.
                    if ((isConnectCheck) && (UpgradeParam[noWk].PingDisConnectStatus != m_strTrue))
                    {
                        continue;
                    }
                    else if (isConnectCheck)
                    {
                        if (UpgradeParam[noWk].PingConnectStatus == m_strTrue)
                        {
                            continue;
                        }
                    }
                    else if (UpgradeParam[noWk].PingDisConnectStatus == m_strTrue)
                    {
                        continue;
                    }

                    Ping ping = new Ping();

                    if (!isConnectCheck)
                    {
                        ping.PingCompleted += new PingCompletedEventHandler(this.pingDisConnectCompletedCallback);
                    }
                    else
                    {
                        ping.PingCompleted += new PingCompletedEventHandler(this.pingConnectCompletedCallback);
                    }
                    // Multicast handlers run in the order they were added, so the status callback
                    // runs before the Ping object is disposed.
                    ping.PingCompleted += delegate { ping.Dispose(); };

                    // TTL 64 with the don't-fragment option set.
                    PingOptions option = new PingOptions(64, true);

                    // The payload is ASCII "watchdog False" or "watchdog True", following
                    // bool.ToString.
                    byte[] buffer = new System.Text.ASCIIEncoding().GetBytes("watchdog " + isConnectCheck.ToString());

                    string ip = ComOpenParam[noWk].IpAddress;

                    Console.WriteLine("ping to addr=" + ip);

                    // 1000 ms timeout. The target address is passed as user state, and the
                    // callbacks match it against ComOpenParam to find the module.
                    ping.SendAsync(ip, 1000, buffer, option, ip);
                }

                // The result flag is written before the end flag, so a poller that sees the end
                // flag also sees the result.
                if (!isConnectCheck)
                {
                    m_pingSendResaltDisConnect = true;
                    m_pingSendEndDisConnect = true;
                }
                else
                {
                    m_pingSendResaltConnect = true;
                    m_pingSendEndConnect = true;
                }
            }
            catch (Exception)
            {
                // Any exception still sets the end flag, so the UI poll loop is released, and the
                // watch loop then breaks because the result is false.
                if (!isConnectCheck)
                {
                    m_pingSendResaltDisConnect = false;
                    m_pingSendEndDisConnect = true;
                }
                else
                {
                    m_pingSendResaltConnect = false;
                    m_pingSendEndConnect = true;
                }
            }
            finally
            {
                m_mutexPing.ReleaseMutex();
            }
        }

        //==========================================================
        //  ネットワーク切断確認
        //==========================================================
        private bool PingWatchDisConnect()
        {
            bool result = false;
            ArrayList UpdateVXI11ResultList = new ArrayList();

            int errUnitCnt = 0;
            int treeNodeCnt = 0;
            int ii = 0;

            int moduleNo = 0;

            treeNodeCnt = this.trvModule.Nodes.Count;

            Form1.WriteTraceLog("ModuleUpgrade", "PingWatchDisConnect", "Start");

            // 切断送信
            m_dlgUpgradeSummary.lblAttention.ForeColor = System.Drawing.Color.Red;
            m_dlgUpgradeSummary.lblPingDisConnectTimer.Visible = true;
            m_dlgUpgradeSummary.lblTimerExp.Visible = true;
            SetProgress(2);
            // 20-minute limit. When the countdown fires, its callback sets
            // m_pingWatchEndDisConnect, which ends the loop and makes late ping replies be
            // ignored.
            m_dlgUpgradeSummary.startCntDown(false, 20 * 60, OnPingWatchDisConnectTimedEvent);      // 上限20分で終了
            m_pingWatchEndDisConnect = false;

            // In each round a worker task issues the pings, the UI thread polls until the sends
            // are issued, then waits about one more second so the 1000 ms ping timeouts can
            // complete and record their statuses.
            while (!m_pingWatchEndDisConnect)
            {
                object[] objArgs = new object[2];
                objArgs[0] = false;
                objArgs[1] = UpdateVXI11ResultList;

                m_pingSendResaltDisConnect = false;
                m_pingSendEndDisConnect = false;


                Task.Factory.StartNew(() =>
                {
                    PingSend(objArgs);
                });

                // Sleeps in 100 ms steps with DoEvents, so the dialog, its countdown and Windows
                // messages keep being processed during the wait.
                while (!m_pingSendEndDisConnect)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                if (!m_pingSendResaltDisConnect)
                {
                    break;
                }

                int count = 0;

                // Stops at the first checked module that still answers. A count of 0 means every
                // module has gone down.
                for (ii = 0; ii < treeNodeCnt; ii++)
                {
                    if (trvModule.Nodes[ii].Checked)
                    {
                        moduleNo = GetModuleNo(ii);
                        if (UpgradeParam[moduleNo].PingDisConnectStatus != m_strTrue)
                        {
                            count++;
                            break;
                        }
                    }
                }
                if (count == 0)
                {
                    m_pingWatchEndDisConnect = true;
                    break;
                }
            }
            m_dlgUpgradeSummary.stopCntDown();

            bool errUnitFlg = false;

            errUnitFlg = false;

            for (int jj = 0; jj < treeNodeCnt; jj++)
            {
                if (!trvModule.Nodes[jj].Checked)          // CheckBox状態チェック
                {
                    continue;
                }
                moduleNo = GetModuleNo(jj);

                lstProgress.Items.Add(m_strProgressModuleTitle + UpgradeParam[moduleNo].ModuleSn);
                lstProgress.Items.Add(m_strProgressUpgradeComplete);
                if (UpgradeParam[moduleNo].PingDisConnectStatus == m_strTrue)
                {
                    Form1.WriteTraceLog("ModuleUpgrade", "PingWatchDisConnect",
                        "Disconnected IP=" + UpgradeParam[moduleNo].IpAddress);

                    lstProgress.Items.Add(m_strProgressPass);
                }
                else
                {
                    lstProgress.Items.Add(m_strProgressFailNotFound);
                    errUnitFlg = true;
                }
                lstProgress.Items.Add("");
                lstProgress.SelectedIndex = lstProgress.Items.Count - 1;
            }

            // A single flag feeds the count, so any number of unreachable modules shows as "Unit 1
            // Failed".
            if (errUnitFlg)
            {
                errUnitCnt++;
            }

            m_dlgUpgradeSummary.lblFWUpgradeCnt.Text = string.Format(m_strUnitCntFormat, 1, 1);

            SetProgress(true);

            if (errUnitCnt == 0)       // エラーなし
            {
                m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = m_strStatusPass;
                result = true;
            }
            else                    // エラー発生
            {
                m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = string.Format(m_strStatusFail, errUnitCnt);
                m_dlgUpgradeSummary.lblFWUpgradeStatus.ForeColor = System.Drawing.Color.Red;
                result = false;
            }

            Form1.WriteTraceLog("ModuleUpgrade", "PingWatchDisConnect", "End");

            return result;
        }

        //==========================================================
        //  ネットワーク接続確認
        //==========================================================
        private bool PingWatchConnect()
        {
            ArrayList UpdateVXI11ResultList = new ArrayList();

            int treeNodeCnt = 0;
            int moduleNoWk = 0;                       // モジュール

            treeNodeCnt = this.trvModule.Nodes.Count;

            Form1.WriteTraceLog("ModuleUpgrade", "PingWatchConnect", "Start");

            lstProgress.Items.Add(m_strSeparator);
            lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

            // リスタート認識
            m_dlgUpgradeSummary.lblUnitRestartStatus.Text = m_strStatusProcessing;
            m_dlgUpgradeSummary.lblUnitRestartCnt.Text = string.Format(m_strUnitCntFormat, 0, 1);

            SetProgress(3);

            // 接続送信
            m_dlgUpgradeSummary.lblAttention.ForeColor = System.Drawing.Color.Red;

            m_dlgUpgradeSummary.lblPingDisConnectTimer.Visible = false;
            m_dlgUpgradeSummary.lblPingConnectTimer.Visible = true;
            m_dlgUpgradeSummary.lblTimerExp.Visible = true;

            // 10-minute limit for modules to come back, ended early by
            // OnPingWatchConnectTimedEvent.
            m_dlgUpgradeSummary.startCntDown(true, 10 * 60, OnPingWatchConnectTimedEvent);    // 接続送信は切断送信にドレイン時間を要するため、
                                                                                              // 10分としてみる。
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // A fixed 30-second wait before the first ping. DoEvents keeps the UI responsive
            // meanwhile.
            while (stopWatch.ElapsedMilliseconds < 30000) // 強制待機時間
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            stopWatch.Stop();

            m_pingWatchEndConnect = false;

            while (!m_pingWatchEndConnect)
            {
                object[] objArgs = new object[2];
                objArgs[0] = true;
                objArgs[1] = UpdateVXI11ResultList;

                m_pingSendResaltConnect = false;
                m_pingSendEndConnect = false;

                Task.Factory.StartNew(() =>
                {
                    PingSend(objArgs);
                });

                while (!m_pingSendEndConnect)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                int count = 0;

                // Checks the nodes in parallel. For a module that answers ping but has not yet
                // answered *IDN?, a separate NIVISA instance sends the query, and a failure sets
                // PingConnectStatus back to "false" so the next round pings it again. Every module
                // still outstanding adds to count, and 0 ends the loop.
                Parallel.For(0, treeNodeCnt, ii =>
                {
                    if (!trvModule.Nodes[ii].Checked)
                    {
                        return;
                    }

                    int moduleNo = GetModuleNo(ii);

                    // Modules that never went down are ignored here, so they do not keep the loop
                    // running.
                    if (UpgradeParam[moduleNo].PingDisConnectStatus != m_strTrue)
                    {
                        return;
                    }
                    if (UpgradeParam[moduleNo].PingConnectStatus == m_strTrue)
                    {
                        if (string.IsNullOrEmpty(UpgradeParam[moduleNo].AfterPingCommandStatus)
                            || UpgradeParam[moduleNo].AfterPingCommandStatus != m_strTrue)
                        {
                            NIVISA visa = new NIVISA();
                            NIVISA.ComOpenData tmpVisaData;
                            tmpVisaData = new NIVISA.ComOpenData();

                            tmpVisaData.ConnectIf = m_ConnectIf;
                            tmpVisaData.IpAddress = UpgradeParam[moduleNo].IpAddress;
                            tmpVisaData.ModuleNo = 0;
                            tmpVisaData.DnsHostName = "";
                            tmpVisaData.DnsDomainName = "";
                            Int32.TryParse(UpgradeParam[moduleNo].IpAddress, out tmpVisaData.GpibAddress);


                            string wk2 = "";
                            bool retwk2 = visa.ComAutoQuery(tmpVisaData, "*IDN?", out wk2);
                            if (!retwk2)
                            {
                                UpgradeParam[moduleNo].PingConnectStatus = m_strFalse;
                                Console.WriteLine("Ping ok, *IDN? Err.");
                                count++;
                            }
                            else
                            {
                                UpgradeParam[moduleNo].AfterPingCommandStatus = m_strTrue;
                            }
                        }
                    }

                    if ((UpgradeParam[moduleNo].PingConnectStatus != m_strTrue)
                        || string.IsNullOrEmpty(UpgradeParam[moduleNo].AfterPingCommandStatus)
                        || UpgradeParam[moduleNo].AfterPingCommandStatus != m_strTrue)
                    {
                        count++;
                    }
                });
                GC.Collect();

                if (count == 0)
                {
                    m_pingWatchEndConnect = true;
                    break;
                }
                Console.WriteLine("connect waiting count = " + count.ToString());
            }

            m_dlgUpgradeSummary.stopCntDown();

            bool errUnitFlg = false;
            errUnitFlg = false;

            // Fails if any checked module lacks PingConnectStatus "true". That includes a module
            // that never went down, whose status is still "", which sends the run to VXI_11Search.
            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (!trvModule.Nodes[ii].Checked)          // CheckBox状態チェック
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);

                if (UpgradeParam[moduleNoWk].PingConnectStatus == m_strTrue)
                {
                    Form1.WriteTraceLog("ModuleUpgrade", "PingWatchConnect",
                        "Connected IP=" + UpgradeParam[moduleNoWk].IpAddress);

                }
                else
                {
                    errUnitFlg = true;
                }
            }

            SetProgress(true);

            Form1.WriteTraceLog("ModuleUpgrade", "PingWatchConnect", "End");

            if (!errUnitFlg)
            {
                return true;
            }

            return false;
        }

        

        /// <summary>
        /// Timer handlers only raise the end flags. The polling loops and callbacks check those
        /// flags on their own threads.
        /// </summary>
        private static void OnPingWatchDisConnectTimedEvent()
        {
            m_pingWatchEndDisConnect = true;
        }

        private static void OnPingWatchConnectTimedEvent()
        {
            m_pingWatchEndConnect = true;
        }

        private void pingDisConnectCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            string status = "";
            int i;
            int noWk = 0;
            int treeNodeCnt = 0;

            treeNodeCnt = this.trvModule.Nodes.Count;

            // Replies that arrive after the watch has ended are ignored, so they cannot change a
            // finished stage.
            if (m_pingWatchEndDisConnect)
            {
                return;
            }

            // For the disconnect watch, a cancelled, failed or unsuccessful ping counts as "down"
            // ("true"), and only a successful reply counts as still up. A 1000 ms timeout
            // therefore counts as disconnected.
            if (e.Cancelled || e.Error != null)
            {
                status = m_strTrue;
            }
            else if (e.Reply.Status == IPStatus.Success)
            {
                status = m_strFalse;
            }
            else
            {
                status = m_strTrue;
            }

            try
            {
                m_mutexPing.WaitOne();

                for (i = 0; i < treeNodeCnt; i++)
                {
                    if (!trvModule.Nodes[i].Checked)
                    {
                        continue;

                    }
                    noWk = GetModuleNo(i);

                    // The address is taken from ComOpenParam, the same source PingSend used, so
                    // the user state matches the right module. Only the first match is updated.
                    if (ComOpenParam[noWk].IpAddress != e.UserState.ToString())
                    {
                        continue;
                    }

                    UpgradeParam[noWk].PingDisConnectStatus = status;
                    break;
                }
            }
            finally
            {
                m_mutexPing.ReleaseMutex();
            }
        }

        private void pingConnectCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            string status = "";
            int i;
            int noWk = 0;
            int treeNodeCnt = 0;

            treeNodeCnt = this.trvModule.Nodes.Count;

            if (m_pingWatchEndConnect)
            {
                return;
            }

            // The reverse of the disconnect mapping: only a successful reply counts as back up.
            if (e.Cancelled || e.Error != null)
            {
                status = m_strFalse;
            }
            else if (e.Reply.Status == IPStatus.Success)
            {
                status = m_strTrue;
            }
            else
            {
                status = m_strFalse;
            }

            try
            {
                m_mutexPing.WaitOne();

                for (i = 0; i < treeNodeCnt; i++)
                {
                    if (!trvModule.Nodes[i].Checked)
                    {
                        continue;

                    }

                    noWk = GetModuleNo(i);

                    // Only modules already recorded as down can be marked as back up.
                    if (UpgradeParam[noWk].PingDisConnectStatus != m_strTrue)
                    {
                        continue;
                    }

                    if (ComOpenParam[noWk].IpAddress != e.UserState.ToString())
                    {
                        continue;
                    }

                    UpgradeParam[noWk].PingConnectStatus = status;

                    if (status != m_strTrue)
                    {
                        break;
                    }

                    // A successful ping also marks the module as found again, so on the ping path
                    // SerialCheck decides whether it keeps that status.
                    UpgradeParam[noWk].VXI11Status = true;

                    break;
                }
            }
            finally
            {
                m_mutexPing.ReleaseMutex();
            }
        }

        //==========================================================
        // モジュールシリアルチェック
        //==========================================================
        private bool SerialCheck()
        {
            string outStr = "";
            NIVISA.ComOpenData tmpVisaData;
            tmpVisaData = new NIVISA.ComOpenData();

            Int32 moduleNoWk = 0;                       // モジュール
            Int32 treeNodeCnt = 0;      // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            Form1.WriteTraceLog("ModuleUpgrade", "SerialCheck", "Start");

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (trvModule.Nodes[ii].Checked)
                {
                    moduleNoWk = GetModuleNo(ii);

                    // Only modules that went down and were found again are checked. A serial
                    // number that differs at the same address marks the module as not found.
                    if ((UpgradeParam[moduleNoWk].PingDisConnectStatus != m_strTrue) || (!UpgradeParam[moduleNoWk].VXI11Status))
                    {
                        continue;
                    }
                    tmpVisaData.ConnectIf = m_ConnectIf;
                    tmpVisaData.IpAddress = UpgradeParam[moduleNoWk].IpAddress;
                    tmpVisaData.ModuleNo = 0;
                    tmpVisaData.DnsHostName = "";
                    tmpVisaData.DnsDomainName = "";
                    Int32.TryParse(UpgradeParam[moduleNoWk].IpAddress, out tmpVisaData.GpibAddress);


                    if (NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "SYSSERIAL?", out outStr))
                    {
                        if (UpgradeParam[moduleNoWk].ModuleSn != outStr)
                        {
                            UpgradeParam[moduleNoWk].PingConnectStatus = m_strFalse;
                            UpgradeParam[moduleNoWk].VXI11Status = false;
                            continue;
                        }
                    }
                    else
                    {
                        // A failed query returns at once. The modules not yet checked keep their
                        // status, and the caller ignores the return value.
                        return false;
                    }
                }
            }
            Form1.WriteTraceLog("ModuleUpgrade", "SerialCheck", "End");
            return true;
        }

        //==========================================================
        // VXI-11サーチ (Ping応答のないモジュールをシリアルで探す)
        //==========================================================
        private void VXI_11Search()
        {
            Form1.WriteTraceLog("ModuleUpgrade", "VXI_11Search", "Start");

            m_arrayUpdateVXI11Result.Clear();
            // SearchModuleSerials gives address and serial pairs, which are stored for matching
            // below.
            foreach (KeyValuePair<string, string> device in UpgradeCommon.SearchModuleSerials())
            {
                UpdateVXI11Result found = new UpdateVXI11Result();
                found.IpAddress_Current = device.Key;
                found.ModuleSn = device.Value;
                m_arrayUpdateVXI11Result.Add(found);
            }

            for (int ii = 0; ii < this.trvModule.Nodes.Count; ii++)
            {
                int moduleNoWk = GetModuleNo(ii);
                // Only checked modules that went down are matched. Each starts as not found and is
                // marked found when its serial appears, with the first matching entry taken.
                if (!trvModule.Nodes[ii].Checked || (UpgradeParam[moduleNoWk].PingDisConnectStatus != m_strTrue))
                {
                    continue;
                }
                UpgradeParam[moduleNoWk].VXI11Status = false;
                foreach (UpdateVXI11Result found in m_arrayUpdateVXI11Result)
                {
                    if (found.ModuleSn == UpgradeParam[moduleNoWk].ModuleSn)
                    {
                        // Replaces the old address in Form1.IP_BUF, so the list rebuilt by
                        // UpgradeFinal contains the new address. UnitParam is updated through
                        // setModuleIpAddress.
                        int idx = Array.IndexOf(Form1.IP_BUF, UpgradeParam[moduleNoWk].IpAddress);
                        if (idx >= 0)
                        {
                            Form1.IP_BUF[idx] = found.IpAddress_Current;
                        }
                        UpgradeParam[moduleNoWk].IpAddress = found.IpAddress_Current;
                        setModuleIpAddress(found.ModuleSn, found.IpAddress_Current);
                        UpgradeParam[moduleNoWk].VXI11Status = true;
                        Form1.WriteTraceLog("ModuleUpgrade", "VXI_11Search", found.ModuleSn + " found at " + found.IpAddress_Current);
                        break;
                    }
                }
            }
            Form1.WriteTraceLog("ModuleUpgrade", "VXI_11Search", "End");
        }

        //==========================================================
        // アップグレードの結果表示
        //==========================================================
        private bool UpgradeResultDisp()
        {
            bool result = true;
            string outStr = "";
            NIVISA.ComOpenData tmpVisaData;
            tmpVisaData = new NIVISA.ComOpenData();

            Int32 moduleNoWk = 0;                    // モジュール
            Int32 treeNodeCnt = 0;                   // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            Form1.WriteTraceLog("ModuleUpgrade", "UpgradeResultDisp", "Start");

            // Progress jumps to 9 here and SetProgress(true) raises it to 10, which matches
            // initProgress(10).
            SetRatio(1);
            SetProgress(9);

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (!trvModule.Nodes[ii].Checked)
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);
                if (UpgradeParam[moduleNoWk].PingDisConnectStatus != m_strTrue)
                {
                    UpgradeParam[moduleNoWk].ResultMsg = "The module was not found.  Check the connection.";
                    continue;
                }
                if (!UpgradeParam[moduleNoWk].VXI11Status)
                {
                    UpgradeParam[moduleNoWk].ResultMsg = "The module was not found.  Check the connection.";
                    continue;
                }

                tmpVisaData.ConnectIf = m_ConnectIf;
                tmpVisaData.IpAddress = UpgradeParam[moduleNoWk].IpAddress;
                tmpVisaData.ModuleNo = moduleNoWk;
                tmpVisaData.DnsHostName = "";
                tmpVisaData.DnsDomainName = "";
                Int32.TryParse(UpgradeParam[moduleNoWk].IpAddress, out tmpVisaData.GpibAddress);

                // Reply "0" means success, "1" a failure with no changes, and "2" a failed
                // recovery. Any other reply is stored as the code, but the module keeps its
                // earlier message, such as the update-passed text.
                result = NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "FIRMUPDATE?", out outStr);

                Application.DoEvents();
                if (result)
                {
                    UpgradeParam[moduleNoWk].ResultCode = outStr;
                    switch (outStr)
                    {
                        case "0":
                            UpgradeParam[moduleNoWk].ResultMsg = "Firmware successfully upgraded";
                            break;
                        case "1":
                            UpgradeParam[moduleNoWk].ResultMsg = "Upgrade failed.  No changes were made.  \n" +
                                                                 "Try the installation again.";
                            break;
                        case "2":
                            UpgradeParam[moduleNoWk].ResultMsg = "Upgrade failed and recovery was not successful.  There may be a hardware problem.  \n" +
                                                                 "Try the installation again.";
                            break;
                    }
                }
                else
                {
                    UpgradeParam[moduleNoWk].ResultCode = "-1";
                    UpgradeParam[moduleNoWk].ResultMsg = "Communication error";
                    continue;
                }

                // ResultCodeがエラー以外の時、追加でパッケージバージョン取得
                if (UpgradeParam[moduleNoWk].ResultCode != "-1")
                {
                    result = NIVISA.Instatnce.ComAutoQuery(tmpVisaData, "SYSVER?", out outStr);

                    if (result)
                    {
                        UpgradeParam[moduleNoWk].PackageVer = outStr;
                    }
                    else
                    {
                        // 取得できない時はResultおかしくなるからエラーにする。
                        UpgradeParam[moduleNoWk].ResultCode = "-1";
                        UpgradeParam[moduleNoWk].ResultMsg = "Communication error";
                    }
                }

                if (UpgradeParam[moduleNoWk].ResultCode != "-1")
                {
                    // Gets the pre-upgrade FPGA version by value and the same field by ref, and
                    // may update the version, the message and the code.
                    UpgradeCommon.GetCtrlFPGAVersion(
                        NIVISA.Instatnce, tmpVisaData
                      , UpgradeParam[moduleNoWk].FpgaVer
                      , ref UpgradeParam[moduleNoWk].FpgaVer
                      , ref UpgradeParam[moduleNoWk].ResultMsg
                      , ref UpgradeParam[moduleNoWk].ResultCode);
                }
            }

            m_dlgUpgradeSummary.lblUnitRestartCnt.Text = string.Format(m_strUnitCntFormat, 1, 1);
            SetProgress(true);

            m_arrayUpdateVXI11Result.Clear();

            int errCnt = 0;
            bool errFlg = false;
            errFlg = false;

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (!trvModule.Nodes[ii].Checked)       // CheckBox状態チェック
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);
                lstProgress.Items.Add(m_strProgressModuleTitle + UpgradeParam[moduleNoWk].ModuleSn);
                lstProgress.Items.Add(m_strProgressRestartComplete);
                // Pass needs the module to be found and code "0". Code "-1" is shown as a
                // communication failure. Anything else, including codes "1" and "2", is listed as
                // "Module Not Found", while the summary row shows the detailed message.
                if ((UpgradeParam[moduleNoWk].VXI11Status) && (UpgradeParam[moduleNoWk].ResultCode == "0"))
                {
                    lstProgress.Items.Add(m_strProgressPass);
                }
                else if (UpgradeParam[moduleNoWk].ResultCode == "-1")
                {
                    lstProgress.Items.Add(m_strProgressFailCommErr);
                }
                else
                {
                    lstProgress.Items.Add(m_strProgressFailNotFound);
                }
                lstProgress.Items.Add("");
                lstProgress.SelectedIndex = lstProgress.Items.Count - 1;

                if ((UpgradeParam[moduleNoWk].PingDisConnectStatus != m_strTrue)
                    || (!UpgradeParam[moduleNoWk].VXI11Status)
                    || (UpgradeParam[moduleNoWk].ResultCode != "0"))
                {
                    errFlg = true;
                }
            }

            // As in PingWatchDisConnect, the count is at most 1, whatever the number of failing
            // modules.
            if (errFlg)
            {
                errCnt++;
            }
            if (errCnt == 0)
            {
                m_dlgUpgradeSummary.lblUnitRestartStatus.Text = m_strStatusPass;
            }
            else
            {
                m_dlgUpgradeSummary.lblUnitRestartStatus.Text = string.Format(m_strStatusFail, errCnt);
                m_dlgUpgradeSummary.lblUnitRestartStatus.ForeColor = System.Drawing.Color.Red;
            }

            m_dlgUpgradeSummary.stopBlink();
            // After the stages finish, the attention label is moved, recolored and given the
            // completion text.
            m_dlgUpgradeSummary.lblAttention.Location = new System.Drawing.Point(12, 166);
            m_dlgUpgradeSummary.lblAttention.Text = m_strComplete;
            m_dlgUpgradeSummary.lblAttention.ForeColor = System.Drawing.Color.Black;
            m_dlgUpgradeSummary.lblAttention.Visible = true;
            DispSummary();

            Form1.WriteTraceLog("ModuleUpgrade", "UpgradeResultDisp", "End");

            return true;
        }

        void setModuleIpAddress(string moduleSn, string IpAddress)
        {
            // In each unit only the first module with that serial is updated, because break leaves
            // just the inner loop. The same serial in later units is updated too.
            for (int unitCnt = 0; unitCnt < Form1.UnitParam.Length; unitCnt++)
            {
                for (int moduleCnt = 0; moduleCnt < Form1.UnitParam[unitCnt].ModuleParam.Length; moduleCnt++)
                {
                    if (Form1.UnitParam[unitCnt].ModuleParam[moduleCnt].ModuleSn == moduleSn)
                    {
                        Form1.UnitParam[unitCnt].ModuleParam[moduleCnt].IpAddress = IpAddress;
                        Form1.UnitParam[unitCnt].ModuleParam[moduleCnt].IpAddress_Current = IpAddress;
                        break;
                    }
                }
            }
        }
        
        //==========================================================
        // アップグレードの終了アクションに伴うSummary画面の設定
        //==========================================================
        private void DispSummary()
        {
            int moduleNoWk = 0;                 // モジュール
            Int32 treeNodeCnt = 0;              // トリービューノード数
            treeNodeCnt = this.trvModule.Nodes.Count;

            for (int ii = 0; ii < treeNodeCnt; ii++)
            {
                if (!trvModule.Nodes[ii].Checked)
                {
                    continue;
                }
                moduleNoWk = GetModuleNo(ii);

                // Adds one summary row per checked module, using whatever message and versions the
                // stages left in its record.
                m_dlgUpgradeSummary.AddResult(UpgradeParam[moduleNoWk].UnitSn, UpgradeParam[moduleNoWk].ModuleSn,
                                              UpgradeParam[moduleNoWk].ResultMsg, UpgradeParam[moduleNoWk].PackageVer, UpgradeParam[moduleNoWk].FpgaVer);
            }
            Application.DoEvents();
            m_dlgUpgradeSummary.DesktopLocation = new Point(400, 50);
            // Enlarges the dialog so the results grid and OK button, hidden during the run, are
            // visible.
            m_dlgUpgradeSummary.Size = new Size(695, 662);
            m_dlgUpgradeSummary.btnOK.Enabled = true;
            m_dlgUpgradeSummary.btnOK.Visible = true;
            m_dlgUpgradeSummary.dgvSummary.Enabled = true;
            m_dlgUpgradeSummary.dgvSummary.Visible = true;
            m_dlgUpgradeSummary.lblTimerExp.Visible = false;
            m_dlgUpgradeSummary.lblPingDisConnectTimer.Visible = false;
            m_dlgUpgradeSummary.lblPingConnectTimer.Visible = false;
            m_dlgUpgradeSummary.btnStop.Visible = false;
            m_dlgUpgradeSummary.Refresh();
            Application.DoEvents();
        }

        //==========================================================
        private int GetModuleNo(int indexNo)
        {
            string tmpTree;
            Int32 moduleNoWk = 0;
            tmpTree = trvModule.Nodes[indexNo].Text;
            // The module number is the single character at index 7 of the node text, minus one.
            // "Module 3 ..." gives index 2. A non-digit character there throws FormatException,
            // and the result must be 0 to 3 to index the four-entry arrays.
            moduleNoWk = Int32.Parse(tmpTree.Substring(7, 1)) - 1;
            return moduleNoWk;
        }

        //==========================================================
        private string GetUnitSerialNo(string moduleSn)
        {
            // Returns the serial of the first unit that owns this module, or "" when none does.
            for (int unitCnt = 0; unitCnt < Form1.UnitParam.Length; unitCnt++)
            {
                for (int moduleCnt = 0; moduleCnt < Form1.UnitParam[unitCnt].ModuleParam.Length; moduleCnt++)
                {
                    if (Form1.UnitParam[unitCnt].ModuleParam[moduleCnt].ModuleSn == moduleSn)
                    {
                        return Form1.UnitParam[unitCnt].UnitSn;
                    }
                }
            }
            return "";
        }

        //==========================================================
        private void SetProgress(bool isTrue)
        {
            // Moves progress by one ratio step. The stage methods call this with true after
            // setting their stage's base value, so each stage ends one step higher.
            if (isTrue)
            {
                m_progressCnt += m_progressRatio;
            }
            else
            {
                m_progressCnt -= m_progressRatio;
            }
            m_dlgUpgradeSummary.setProgress(m_progressCnt);
        }

        //==========================================================
        private void SetProgress(int val)
        {
            // Sets an absolute stage value, used at the start of each stage and to reset to 0 on
            // failure.
            m_progressCnt = val;
            m_dlgUpgradeSummary.setProgress(m_progressCnt);
        }

        //==========================================================
        private void SetRatio(int val)
        {
            m_progressRatio = val;
        }

        //==========================================================
        // アップグレードファイルの、フォーカス時発生する処理
        // 選択したFWの性質によって、機能の有効無効化を行う。
        //==========================================================
        private void lstPcDir_SelectionChanged(object sender, EventArgs e)
        {

            bool buttonFlag;

            // Upgrade is enabled whenever a row is selected. UpgradeInit still rejects folder
            // rows.
            if (this.lstPcDir.SelectedRows.Count == 0)
            {
                buttonFlag = false;
            }
            else
            {
                buttonFlag = true;
            }

            btnUpgrade.Enabled = buttonFlag;
        
            // For a firmware-installer file, the tree is put in Single mode with node 0 enabled.
            // Otherwise no node restriction applies.
            if (UpgradeCommon.IsFirmwareInstaller(this.lstPcDir))
            {
                this.trvModule.EnableNodeMode = ucTreeViewEx.eEnableNodeMode.Single;
                this.trvModule.EnableNodeIdx = 0;
            }
            else
            {
                this.trvModule.EnableNodeMode = ucTreeViewEx.eEnableNodeMode.None;
                this.trvModule.EnableNodeIdx = -1;
            }
        }

        //==========================================================
        // Directory判定
        //==========================================================
        private bool CheckSelectDir(DataGridView lb)
        {
            bool retFlag = true;
            string tmpstr = "";

            foreach (DataGridViewRow dr in lb.SelectedRows)
            {
                tmpstr = dr.Cells[(int)Form1.Columns.FILENAME].Value.ToString();

                // Folder entries are listed with a trailing backslash, so a selected row ending
                // with one is a folder.
                if (tmpstr.Substring(tmpstr.Length - 1, 1) == "\\")
                {
                    retFlag = false;
                    break;
                }
            }
            return retFlag;
        }

        //==========================================================
        // PC側のファイル一覧のフォルダをダブルクリックした場合の
        // フォルダ移動
        //==========================================================
        private void lstPcDir_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string tmpFile = "";
            string tmpDir = "";

            // Row index -1 is the header row.
            if (e.RowIndex == -1)
            {
                return;
            }

            if (this.lstPcDir.SelectedRows.Count == 0)
            {
                return;
            }

            tmpFile = this.lstPcDir.SelectedRows[0].Cells[(int)Form1.Columns.FILENAME].Value.ToString();

            // Double-clicking a file does nothing; only folder entries, which end with a
            // backslash, navigate.
            if (tmpFile.Substring(tmpFile.Length - 1) != "\\")
            {
                return;
            }

            // The "..\" entry moves to the parent folder. Any other folder name is appended to the
            // current path.
            if (tmpFile == "..\\")
            {
                UpPcDir();
                tmpDir = txtPcDir.Text;
            }
            else
            {
                tmpDir = txtPcDir.Text + tmpFile;
            }
            if (tmpDir.Substring(tmpDir.Length - 1, 1) != "\\")
            {
                tmpDir += "\\";
            }

            Common.DisplyDir(tmpDir, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
            m_FileDir = this.txtPcDir.Text;

            // The selection is lost after re-listing, so Upgrade is disabled until the user
            // selects a file again.
            this.btnUpgrade.Enabled = false;
        }

        //==========================================================
        // 一つ上の階層へ戻る 
        //==========================================================
        private void UpPcDir()
        {
            string str1 = "";
            string str2 = "";

            str1 = this.txtPcDir.Text;
            if (str1 == "")
            {
                return;
            }
            // Scans backwards from the second-to-last character for a separator and keeps
            // everything up to it. For example, "C:\fw\pkg\" gives "C:\fw\". For "C:\" no
            // separator is found past index 0, so the text becomes empty.
            for (int ii = str1.Length - 2; ii > 0; ii--)
            {
                if (str1.Substring(ii, 1) == "\\")
                {
                    str2 = str1.Substring(0, ii + 1);
                    break;
                }
            }
            this.txtPcDir.Text = str2;
        }

        //==========================================================
        // リフレッシュボタン
        //==========================================================
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            // Lists the current folder again without changing m_FileDir.
            Common.DisplyDir(this.txtPcDir.Text, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
        }

        private bool CheckModuleFreeSpace()
        {
            // Disables the control and the host while modules are queried, and re-enables both
            // before returning, whatever the result.
            this.Enabled = false;
            dgMainFormEnable(false);

            FormGetInformation formGetInformation = new FormGetInformation();
            formGetInformation.Text = "Checking free space";
            formGetInformation.Show();
            formGetInformation.Refresh();

            List<string> fileNameList = new List<string>();
            long transSize = 0;
            foreach (DataGridViewRow dr in lstPcDir.SelectedRows)
            {
                fileNameList.Add(dr.Cells[(int)Form1.Columns.FILENAME].Value.ToString());
                // The size cell is unboxed as long, so the grid must store file sizes as long
                // values.
                transSize += (long)dr.Cells[(int)Form1.Columns.FILESIZE].Value;
            }

            List<Common.TransferInfo> transInfo = new List<Common.TransferInfo>();

            int treeNodeCnt = trvModule.Nodes.Count;
            for (int i = 0; i < treeNodeCnt; i++)
            {
                if (this.trvModule.Nodes[i].Checked)          // CheckBox状態チェック
                {
                    // Same module-number parsing as GetModuleNo. This session uses the interface
                    // from Form1.ParamData instead of m_ConnectIf.
                    int moduleNoWk = int.Parse(trvModule.Nodes[i].Text.Substring(7, 1)) - 1;
                    NIVISA.ComOpenData visaData;
                    visaData = new NIVISA.ComOpenData();
                    visaData.ConnectIf = Form1.ParamData.ConnectIf;

                    visaData.IpAddress = ftpParam[moduleNoWk].IpAddress;
                    visaData.DnsHostName = ftpParam[moduleNoWk].DnsHostName;
                    visaData.DnsDomainName = ftpParam[moduleNoWk].DnsDomainName;
                    visaData.ModuleNo = moduleNoWk;

                    long tmpFreeSpace;
                    // A failed query is recorded in info.check rather than aborting, so
                    // JudgeTransmissionFreeSpace can report every module together.
                    bool ret = Common.Instatnce.GetModuleFreeSpace(visaData, out tmpFreeSpace);

                    Common.TransferInfo info;
                    info.check = ret;
                    info.moduleFreeSpace = tmpFreeSpace;
                    info.transferSize = transSize;
                    info.fileNameList = fileNameList;

                    info.ftpData = ftpParam[moduleNoWk];
                    info.ftpData.UnitSerialNo = UpgradeParam[moduleNoWk].UnitSn;
                    info.ftpData.ModuleSerialNo = UpgradeParam[moduleNoWk].ModuleSn;
                    info.ftpData.ModPath = "install/package/";
                    info.ftpData.ModNo = moduleNoWk;

                    transInfo.Add(info);
                    Application.DoEvents();
                }
            }

            formGetInformation.Close();

            // Assumes all files are overwritten and asks for errors to be shown as a list. The
            // caller gets the combined verdict.
            Common.FilePutOverWriteType overWriteType = Common.FilePutOverWriteType.OVERWRITE_All_FILES;
            Common.FreeSpaceErrorDispType errorDispType = Common.FreeSpaceErrorDispType.DISP_LIST;

            bool result = Common.Instatnce.JudgeTransmissionFreeSpace(transInfo, overWriteType, errorDispType);

            dgMainFormEnable(true);
            this.Enabled = true;

            return result;
        }
    }
}
