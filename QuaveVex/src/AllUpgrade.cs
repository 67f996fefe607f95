/*
 * Runs a batch firmware upgrade. The user picks a local folder and one package file, ticks units
 * in a tree, and the control sends that file to every module of each ticked unit, asks the modules
 * to check and install it, waits for them to go off and come back on the network, and then reads
 * the results. btnUpgrade_Click runs the stages in order: UpgradeInit, FileTransfer,
 * FirmCheckUpdate (or FileDelete if that fails), PingWatchDisConnect, PingWatchConnect,
 * SerialCheck or VXI_11Search, UpgradeResultDisp and UpgradeFinal. Each stage reads and writes the
 * per-module state in UnitParam[unit].ModuleParam[0..3].UpgradeParam, which UpgradeInit resets, so
 * the order cannot change. Ping watching uses a background task, asynchronous ping callbacks and
 * static volatile flags guarded by a named mutex, while the UI thread polls with Sleep and
 * Application.DoEvents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace QuaveVex
{
    public partial class AllUpgrade : UserControl
    {
        ///<summary>ユニット数表示用フォーマット</summary>
        private const string m_strUnitCntFormat = "[{0,4} / {1,-4}]";

        /// <summary>セパレータ(ハイフン)</summary>
        private const string m_strSeparator = "-------------------------------------";
        /// <summary>Progress表示用メッセージ(処理中)</summary>
        private const string m_strStatusProcessing = "Processing";
        /// <summary>Progress表示用メッセージ(Pass)</summary>
        private const string m_strStatusPass = "Pass";
        /// <summary>Progress表示用メッセージ(Failure)</summary>
        private const string m_strStatusFail = "Unit {0} Failed";
        /// <summary>Progress表示用メッセージ(中止)</summary>
        private const string m_strStatusCancel = "Cancel";
        /// <summary>Progress表示用メッセージ(Unit)</summary>
        private const string m_strProgressUnitTitle = "Unit S/N : ";
        /// <summary>Progress表示用メッセージ(Module)</summary>
        private const string m_strProgressModuleTitle = "Module S/N : ";
        /// <summary>Progress表示用メッセージ(File転送完了)</summary>
        private const string m_strProgressTransferComplete = "File Transfer Complete.";
        /// <summary>Progress表示用メッセージ(File削除完了)</summary>
        private const string m_strProgressDeleteComplete = "File Deleted.";
        /// <summary>Progress表示用メッセージ(Upgrade完了)</summary>
        private const string m_strProgressUpgradeComplete = "Firmware Upgrade Complete.";
        /// <summary>Progress表示用メッセージ(再起動完了)</summary>
        private const string m_strProgressRestartComplete = "Instrument Restarted.";
        /// <summary>Progress表示用メッセージ(Pass)</summary>
        private const string m_strProgressPass = "Status : Pass";
        /// <summary>Progress表示用メッセージ(Failure Communication error)</summary>
        private const string m_strProgressFailCommErr = "Status : Fail - Communication Error";
        /// <summary>Progress表示用メッセージ(Failure Device not found)</summary>
        private const string m_strProgressFailNotFound = "Status : Fail - Module Not Found";
        /// <summary>Progress表示用メッセージ(Cancel)</summary>
        private const string m_strProgressCancel = "Status : Canceled by User";
        private const string m_strComplete = "Firmware Upgrade Complete";

        /// <summary>
        /// Header for the error box built by CheckFPGA, followed there by one line per module whose
        /// version CheckModuleVer rejects.
        /// </summary>
        private const string m_strVersionError = "In the current version of module, cannot install new Firmware.\r\n\r\n";
        /// <summary>
        /// The status fields are strings compared against these three literals. FTPStatus uses all
        /// three, with "cancel" marking a module whose transfer was stopped or never reached.
        /// PingDisConnectStatus, PingConnectStatus and AfterPingCommandStatus use "true" and
        /// "false" and start empty after UpgradeInit, so a test for != "true" also catches a module
        /// that has not answered yet.
        /// </summary>
        private const string m_strTrue = "true";
        private const string m_strFalse = "false";
        private const string m_strCancel = "cancel";

        //delegate用となるvoidの空メソッド
        public delegate void mainenable(bool trfl);
        //delegate用となるboolのメソッド
        public delegate bool delView();
        //delegate用となるvoidの空メソッド
        public delegate void delClickIF();
        //delegate用となるvoidの空メソッド
        public delegate void refreshView();
        //delegate用となるvoidの空メソッド
        public delegate void maincontroltitlebar(bool trfl);

        /// <summary>
        /// Callbacks into the hosting form. UpgradeInit, UpgradeFinal and CheckModuleFreeSpace
        /// invoke dgMainFormEnable, dgMainFormControlTitleBar and dgRefreshFunctionView directly,
        /// with no null check, so the host must assign them before an upgrade can start.
        /// </summary>
        public mainenable dgMainFormEnable;
        public delView dgDispFunctionView;
        public delClickIF dgClickIF;
        public refreshView dgRefreshFunctionView;
        public maincontroltitlebar dgMainFormControlTitleBar;

        /// <summary>
        /// Number of units. Every loop uses it as the bound for both UnitParam and
        /// trvAllUnit.Nodes, so the tree must hold at least this many nodes. MakeUnitTree creates
        /// exactly one node per unit.
        /// </summary>
        public int pblUnitCnt=0;
        /// <summary>
        /// Set only by the SetUnitCnt overload that takes a structParameter. It supplies ConnectIf
        /// for most queries, and the shared FTP account that is used when a unit has no credentials
        /// of its own.
        /// </summary>
        Form1.structParameter ParamData;    // paramファイルの格納構造体
        /// <summary>
        /// One entry per unit, each with four module slots. Any module slot whose ModuleSn is empty
        /// is treated as absent and skipped everywhere.
        /// </summary>
        public Form1.structUnit[] UnitParam;    // 各Unitのパラメータ格納構造体
        /// <summary>
        /// One FTP argument set per module slot. SetFTPParam refills them for the current unit
        /// before each transfer or delete, and the same four entries are reused for every unit.
        /// </summary>
        private ORGFTP.ComFtpData[] ftpParam = new ORGFTP.ComFtpData[4];
        /// <summary>
        /// Number of ticked units, counted in UpgradeInit. It sizes the progress bar at ten steps
        /// per unit and is the denominator of the "[n / m]" counters.
        /// </summary>
        int m_selectUnitCnt = 0;
        /// <summary>
        /// Last folder reached by browsing or double-clicking. ClearDisp reuses it in place of the
        /// caller's path once it is set.
        /// </summary>
        private string m_FileDir = "";
        /// <summary>
        /// Number of modules with a non-empty current address in ticked units. If it is zero,
        /// UpgradeInit stops. FileTransfer multiplies the file size by it to get the overall
        /// transfer total.
        /// </summary>
        private long m_moduleCnt = 0;
        /// <summary>
        /// Named mutex held by PingSend for a whole send pass and by each ping callback while it
        /// updates module status. A callback therefore cannot change status while a pass is still
        /// iterating. The field is static, so every instance shares the one mutex.
        /// </summary>
        private static Mutex m_mutexPing = new Mutex(false, "AllUpgrade");
        /// <summary>
        /// Pair of address and module serial found by VXI_11Search. It is later matched by serial
        /// to move modules whose address changed after restart.
        /// </summary>
        private class UpdateVXI11Result
        {
            public string IpAddress_Current;
            public string ModuleSn;
        }
        /// <summary>
        /// Created anew for each run in btnUpgrade_Click. The stage methods write straight into its
        /// labels, buttons and progress bar, so none of them may run before it exists.
        /// </summary>
        private formUpgradeSummary m_dlgUpgradeSummary = null;

        /// <summary>
        /// The progress bar position is m_progressCnt, and SetProgress(true) adds m_progressRatio
        /// to it. With three ticked units the bar spans 30 steps: each stage jumps to 0, 3, 6, 9 or
        /// 27 and then adds one step per unit, ending at 30.
        /// </summary>
        private int m_progressRatio = 1;
        private int m_progressCnt = 0;
        /// <summary>
        /// Handshake flags shared by the UI-thread watch loops, the task running PingSend, the
        /// countdown timeout callbacks and the ping callbacks. WatchEnd stops a watch loop and
        /// makes callbacks ignore late replies. SendEnd means a send pass has returned. SendResalt
        /// says whether that pass finished without an exception. Volatile makes each write visible
        /// to the polling loop without locks.
        /// </summary>
        private static volatile bool m_pingWatchEndDisConnect = false;
        private static volatile bool m_pingSendEndDisConnect = false;
        private static volatile bool m_pingSendResaltDisConnect = false;
        private static volatile bool m_pingWatchEndConnect = false;
        private static volatile bool m_pingSendEndConnect = false;
        private static volatile bool m_pingSendResaltConnect = false;
        /// <summary>
        /// Filled by VXI_11Search and cleared again at the end of UpgradeResultDisp.
        /// </summary>
        private System.Collections.ArrayList m_arrayUpdateVXI11Result = new System.Collections.ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AllUpgrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unit数をセットする
        /// </summary>
        /// <param name="cnt">Unit数</param>
        public void SetUnitCnt(System.Int32 cnt)
        {
            // Allocates an empty UnitParam of the given length. This overload leaves ParamData
            // untouched, so ConnectIf and the shared FTP account keep their earlier values.
            this.pblUnitCnt = cnt;
            this.UnitParam = new Form1.structUnit[this.pblUnitCnt];
        }

        /// <summary>
        /// Stores the parameter block and sizes UnitParam from its UnitCnt. The entries stay
        /// default until SetParameter replaces the array.
        /// </summary>
        public void SetUnitCnt(Form1.structParameter prm)
        {
            this.ParamData = prm;
            this.pblUnitCnt = this.ParamData.UnitCnt;
            this.UnitParam = new Form1.structUnit[this.pblUnitCnt];
        }

        /// <summary>
        /// Replaces the array reference. Loops index it from 0 to pblUnitCnt-1, so it must hold at
        /// least pblUnitCnt entries, each with four ModuleParam slots.
        /// </summary>
        public void SetParameter(Form1.structUnit[] fmParam)
        {
            this.UnitParam = fmParam;
        }

        /// <summary>
        /// this.pblUnitCntを読んでUnitのツリーノードを生成する
        /// </summary>
        public void MakeUnitTree()
        {
            //Unitの数だけ作成し（ノード番号＝Unit番号）、有効なUnitを選択する
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                // The node index equals the unit index, which every later loop relies on when it
                // reads trvAllUnit.Nodes[unitNo]. The node text combines the unit serial and
                // version.
                this.trvAllUnit.Nodes.Add("MT8870A (S/N: " + UnitParam[i].UnitSn.ToString()
                                          + ", Ver " + UnitParam[i].FpgaVer.ToString()
                                          + ")");
                // Enabled units start ticked. Nodes.Count - 1 is the node added just above.
                if (this.UnitParam[i].UnitEnable != 0)
                {
                    this.trvAllUnit.Nodes[this.trvAllUnit.Nodes.Count - 1].Checked = true;
                }
            }
        }

        /// <summary>
        /// 表示状態の初期化を行います。
        /// </summary>
        /// <param name="nowPath">現在のパス</param>
        /// <param name="ope_name">グループの表示名</param>
        public void ClearDisp(string nowPath, string ope_name)
        {
            // Once a folder has been browsed, it replaces the caller's path. Otherwise a backslash
            // is appended, so "C:\data" becomes "C:\data\" before the listing.
            if (this.m_FileDir != "")
            {
                nowPath = this.m_FileDir;
            }
            else
            {
                nowPath += "\\";
            }
            // Resets the folder box, file grid, unit tree, progress log and Upgrade button.
            // MakeUnitTree must run again before the next upgrade.
            this.txtPcDir.Text = "";
            this.lstPcDir.Rows.Clear();
            this.trvAllUnit.Nodes.Clear();
            this.lstProgress.Items.Clear();
            this.btnUpgrade.Enabled = false;
            // DisplyDir lists the folder into the grid and text box. The same controls are passed
            // in both argument pairs.
            Common.DisplyDir(nowPath, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
            this.grpUpgrdAll.Text = ope_name;
        }

        /// <summary>
        /// PC側のDir参照ボタン処理
        /// ファイル参照ボタンと同じ
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // myPath を「マイ コンピュータ」フォルダで初期化し、ダイアログボックスの説明文を指定する
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            this.folderBrowserDialog1.Description = "Select Folder";

            //「フォルダ参照」ダイアログボックスを表示する
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtPcDir.Text = this.folderBrowserDialog1.SelectedPath;
                // Changing the current directory affects the whole process, and DirectoryInfo(".")
                // then reads the chosen folder through it.
                string LocalPath = this.txtPcDir.Text;
                //カレントディレクトリ変更
                System.IO.Directory.SetCurrentDirectory(this.txtPcDir.Text);
                //ディレクトリ情報を取得
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(".");
                //ファイル一覧を取得する
                foreach (System.IO.FileInfo file in dirInfo.GetFiles())
                {
                    // Rows are appended after the existing ones without clearing them. Each row
                    // gets the file name and its length as a long.
                    this.lstPcDir.Rows.Add();
                    int i = this.lstPcDir.Rows.Count - 1;
                    this.lstPcDir.Rows[i].Cells[(int)Form1.Columns.FILENAME].Value = file.Name;
                    this.lstPcDir.Rows[i].Cells[(int)Form1.Columns.FILESIZE].Value = file.Length;

                }
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// FormLoadイベント
        /// </summary>
        private void AllUpgrade_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Select Allボタン押下時の処理。
        /// Unit番号リストの選択状態を全て「選択」にします
        /// </summary>
        private void btnAllCheck_Click(object sender, EventArgs e)
        {
            // Logs the button press, then ticks every node in the unit tree.
            Form1.WriteTraceLog("Operation", "btnAllCheck_Click", "AllUpgrade Check All Button Click");
            for (int i = 0; i < this.trvAllUnit.Nodes.Count; i++)
            {
                this.trvAllUnit.Nodes[i].Checked = true;
            }
        }

        /// <summary>
        /// Clear Allボタン押下時の処理。
        /// Unit番号リストの選択状態を全て「解除」にします
        /// </summary>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            // Logs the button press, then unticks every node. Units left unticked are skipped by
            // every stage and kept in the address list by UpgradeFinal.
            Form1.WriteTraceLog("Operation", "btnAllClear_Click", "AllUpgrade Clear All Button Click");
            for (int i = 0; i < this.trvAllUnit.Nodes.Count; i++)
            {
                this.trvAllUnit.Nodes[i].Checked = false;
            }
        }

        /// <summary>
        /// Browseボタン押下時の処理。
        /// PC上のファイルtreeviewにファイルを表示させる。
        /// </summary>
        private void btnPcDir_Click(object sender, EventArgs e)
        {
            Form1.WriteTraceLog("Operation", "btnPcDir_Click", "AllUpgrade Browse Button Click");
            string LocalPath = "";
            // myPath を「マイ コンピュータ」フォルダで初期化し、ダイアログボックスの説明文を指定する
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            this.folderBrowserDialog1.Description = "Select Folder";

            // The dialog is rooted at the Desktop. Cancelling it leaves the current listing and
            // m_FileDir unchanged.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                LocalPath = this.folderBrowserDialog1.SelectedPath;
                // Makes sure the path ends with a backslash, because later code appends names
                // straight onto the folder text, so "D:\pkg" becomes "D:\pkg\".
                if (LocalPath.Substring(LocalPath.Length - 1, 1) != "\\")
                {
                    LocalPath = LocalPath + "\\";
                }
                Common.DisplyDir(LocalPath, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
                // Copied after DisplyDir has updated txtPcDir, so ClearDisp can return to this
                // folder later.
                this.m_FileDir = this.txtPcDir.Text;
                // The button stays disabled after the listing is rebuilt.
                // lstPcDir_SelectionChanged enables it again once a row is selected.
                this.btnUpgrade.Enabled = false;
            }
        }

        /// <summary>
        /// Upgradeボタン押下時の処理。一括アップグレードを実行します。
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            Form1.WriteTraceLog("Operation", "btnUpgrade_Click", "AllUpgrade Upgrade Button Click");

            long totalSize;

            // UpgradeInit checks the selection, the module versions and the free space, then asks
            // for confirmation. On false nothing has been sent and the method returns at once.
            if (!UpgradeInit(out totalSize))
            {
                return;
            }

            // The dialog is created small. initProgress sizes the bar at ten steps per ticked
            // unit, for example 20 for two units, which the later stages fill in blocks.
            this.m_dlgUpgradeSummary = new formUpgradeSummary();
            this.m_dlgUpgradeSummary.Size = new System.Drawing.Size(695, 254);
            this.m_dlgUpgradeSummary.Show();
            this.m_dlgUpgradeSummary.initProgress(this.m_selectUnitCnt * 10);

            string FTP_UdFileName;
            bool isConnect = false;
            // One start time is shared by every FTP argument set through SetFTPParam, including
            // the delete passes.
            DateTime dtStartTime = System.DateTime.Now;
            // A failed or stopped transfer has already deleted the sent files and filled the
            // summary, so only the OK wait and the final restore remain.
            if (!FileTransfer(dtStartTime, totalSize, out FTP_UdFileName))
            {
                m_dlgUpgradeSummary.waitBtnOKClick();
                UpgradeFinal();
                return;
            }

            // When the package check or the update command fails, FileDelete removes the uploaded
            // package from every module and shows the summary before the run ends.
            if (!FirmCheckUpdate(dtStartTime, FTP_UdFileName))
            {
                FileDelete(dtStartTime);
                m_dlgUpgradeSummary.waitBtnOKClick();
                UpgradeFinal();
                return;
            }

            //各ユニットが再起動を始める時点でPingドライブが切断されることを確認し、
            //再接続できるまで（各ユニットの再起動が完了するまで）ウォッチし続ける。
            PingWatchDisConnect();
            //以降は各ユニットからのpingの応答でVXI11ドライブから情報を取ってくる
            isConnect = PingWatchConnect();
            NIVISA.Instatnce.ComClose_processed();
            // PingWatchConnect returns true only if every module of every ticked unit answered
            // ping again. In that case SerialCheck confirms each serial at its known address.
            // Otherwise VXI_11Search looks modules up by serial, so modules that came back at a
            // different address can still be found.
            if (isConnect)
            {
                SerialCheck();
            }
            else
            {
                VXI_11Search();
            }
            // Reads each module's update result and versions, then shows the final table. The
            // method runs even when some modules never came back; those are reported as not found.
            UpgradeResultDisp();
            m_dlgUpgradeSummary.waitBtnOKClick();
            UpgradeFinal();
        }

        /// <summary>
        /// アップグレード前に各情報の初期化を行います。
        /// </summary>
        /// <param name="totalSize">総サイズ</param>
        /// <returns>結果</returns>
        private bool UpgradeInit(out long totalSize)
        {

            //一部情報の初期化
            this.m_selectUnitCnt = 0;
            // Counters and totalSize start at zero on every run, so a cancelled earlier attempt
            // leaves no residue.
            this.m_moduleCnt = 0;
            totalSize = 0;

            string FileName = "";

            //ファイル選択チェック
            if (!CheckSelectDir(this.lstPcDir))
            {
                // Rows whose name ends with a backslash are folder entries, and the whole run
                // stops if one is selected.
                MessageBox.Show("Folders cannot be transferred. Please select file(s).", 
                    "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            //ファイル名チェック(※ハードコード時のバッファオーバーフローをここで吸収)
            foreach (DataGridViewRow row in this.lstPcDir.SelectedRows)
            {
                FileName = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // A name containing multi-byte characters stops the whole run before anything is
                // sent.
                if (!Common.Instatnce.isOneByteChar(FileName))
                {
                    string msg = "Processing is skipped." 
                        + "Reason: two-bytes of code is contained in file name (" + FileName + ").";

                    MessageBox.Show(msg, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
            }

            //ファイル存在チェック
            foreach (DataGridViewRow row in this.lstPcDir.SelectedRows)
            {
                FileName = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();

                // The path is built as folder text + "\\" + name, so a folder ending in a
                // backslash yields a doubled separator. totalSize sums the selected files;
                // lstPcDir has MultiSelect off, so this is the one file's length.
                FileInfo fileInfo = new FileInfo(this.txtPcDir.Text + "\\" + FileName);
                if (!fileInfo.Exists)
                {
                    MessageBox.Show(string.Format("{0} is not found.", FileName),"Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                totalSize += fileInfo.Length;
            }

            // Counts ticked units and their modules that have a current address. For example, two
            // ticked units with four and two addressed modules give m_selectUnitCnt 2 and
            // m_moduleCnt 6.
            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                if (this.trvAllUnit.Nodes[unitNo].Checked)
                {
                    this.m_selectUnitCnt++;
                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current != "")
                        {
                            this.m_moduleCnt++;
                        }
                    }
                }
            }
            // Stops silently, with no message, when the ticked units have no addressed module.
            if (m_moduleCnt <= 0)
            {
                return false;
            }

            // Resets every unit, not only the ticked ones, so the later stages, UpgradeFinal and
            // the summary start from known values: FTPStatus "false", FileCheckStatus 0, empty
            // strings and false flags.
            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                for (int ModNo = 0; ModNo < 4; ++ModNo)
                {
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.FTPStatus = m_strFalse;
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.FileCheckStatus = 0;
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.UpdateStatus = false;
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus = "";
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingConnectStatus = "";
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.AfterPingCommandStatus = "";
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status = false;
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode = "";
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "";
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PackageVer = "";
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.FpgaVer = "";
                }
            }

            // Rejects the package when any module of a ticked unit has a version that
            // CheckModuleVer refuses.
            if (!CheckFPGA())
            {
                return false;
            }

            // A package that UpgradeCommon.IsFirmwareInstaller accepts stops the run with a
            // message.
            if (UpgradeCommon.IsFirmwareInstaller(this.lstPcDir))
            {
                MessageBox.Show("Do not select more than one module when upgrading the Control FPGA.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;

            }

            // Freespaceチェック
            if (!CheckModuleFreeSpace())
            {
                return false;
            }

            //実行確認(画面表示あり)
            DialogResult scdRes;
            // The modal confirmation comes after the free-space check, so a No answer only costs
            // the queries already made.
            scdRes = MessageBox.Show("Start batch upgrade?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (scdRes == DialogResult.Yes)
            {
                // Records the pre-upgrade FPGA and package versions of every present module in
                // ticked units. One communication failure stops the whole run.
                if (!GetFPGAVer(true))
                {
                    //通信エラー(致命的)
                    MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!GetPackageVer(true))
                {
                    //通信エラー(致命的)
                    MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // On Yes, the progress log is cleared and this control and the main form are
                // disabled until UpgradeFinal re-enables them.
                this.lstProgress.Items.Clear();

                this.Enabled = false;

                this.Visible = true;
                this.Dock = DockStyle.Fill;

                // The delegates must already be assigned; UpgradeFinal passes the opposite values
                // to undo this.
                this.dgMainFormEnable(false);
                this.dgMainFormControlTitleBar(true);

                return true;
            }
            else
            {
                return false;
            }


        }




        /// <summary>
        /// 選択ファイルをインストール可能なモジュールバージョンかをチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckFPGA()
        {
            // Returns true when the selected package may be installed on every present module of
            // the ticked units.
            string FileName = "";

            string InstallMessage = "";

            //ファイル選択チェック(※ハードコード時のバッファオーバーフローをここで吸収)
            foreach (DataGridViewRow row in this.lstPcDir.SelectedRows)
            {
                // Keeps the name from the last selected row. With MultiSelect off, that is the
                // only row.
                FileName = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            }

            // An empty name means no row was selected, which counts as a failed check.
            if (FileName == "")
            {
                return false;
            }

            //MT8870A(SSA)の場合のみ動作
            if (FileName.IndexOf("MT887") == -1)
            {
                // Only package names containing the model prefix tested above get the version
                // check; any other package passes straight away.
                return true;
            }

            //本体バージョンチェック
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn != "")
                        {
                            // Each present module is judged by its SYSVER string. Every rejected
                            // module adds a line of the form "Unit S/N : u, Module S/N : m".
                            if (!CheckModuleVer(this.UnitParam[i].ModuleParam[j].SYSVER))
                            {
                                InstallMessage = InstallMessage + m_strProgressUnitTitle + this.UnitParam[i].UnitSn + ", ";
                                InstallMessage = InstallMessage + m_strProgressModuleTitle + this.UnitParam[i].ModuleParam[j].ModuleSn + "\n";
                            }
                        }
                    }
                }
            }
            if (InstallMessage != "")
            {
                // All rejected modules are reported together in one error box, and the run stops.
                InstallMessage = m_strVersionError + "\n" + InstallMessage;
                MessageBox.Show(InstallMessage, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// モジュールのバージョンがインストール可能かをチェックします。
        /// </summary>
        /// <param name="stVer">バージョン文字列</param>
        /// <returns>インストール可能ならtrue</returns>
        private bool CheckModuleVer(string stVer)
        {
            // The version has three dot-separated parts, and the first two characters of each part
            // form two decimal digits of a six-digit number.
            string[] stSplitVer = { "0", "0", "0" };
            int SysVer = 0;
            bool ret_flg = true;


            try
            {
                // Fewer than three parts counts as a malformed version and is rejected.
                stSplitVer = stVer.Split('.');

                //正常な形式でなければ処理を行わない
                if (stSplitVer.Length < 3)
                {
                    return false;
                }
                // Example: "01.02.05" gives 1*10000 + 2*100 + 5 = 10205. A part shorter than two
                // characters makes Substring throw, which the catch below turns into false.
                SysVer = int.Parse(stSplitVer[0].Substring(0, 2).Trim()) * 10000;
                SysVer += int.Parse(stSplitVer[1].Substring(0, 2).Trim()) * 100;
                SysVer += int.Parse(stSplitVer[2].Substring(0, 2).Trim());

                // Rejected ranges are 0-10099, 10100-10113 and 10200-10201. Everything else is
                // accepted, including 10114-10199 and 10202 and up, so 10113 fails while 10114
                // passes.
                if (SysVer >= 0 && SysVer <= 10099)
                {
                    ret_flg = false;
                }
                else if (SysVer >= 10100 && SysVer <= 10113)
                {
                    ret_flg = false;
                }
                else if (SysVer >= 10200 && SysVer <= 10201)
                {
                    ret_flg = false;
                }
                else
                {
                    ret_flg = true;
                }
            }
            catch (Exception err)
            {
                // Any parse error is logged, and the version is treated as not installable.
                Form1.WriteTraceLog("SYSTEM", "Version_Convert", " Exception=" + err.Message);

                //正常な形式でなければ処理を行わない
                return false;
            }

            return ret_flg;
        }

        /// <summary>
        /// 各モジュールのFPGAバージョンを取得します。
        /// </summary>
        /// <returns>取得結果</returns>
        private bool GetFPGAVer(bool isInit)
        {
            // Stores each module's FPGA version in UpgradeParam.FpgaVer, which is shown in the
            // summary and later passed to GetCtrlFPGAVersion. The result is false on the first
            // failed query.
            string Msg = "";
            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();

            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn != "")
                        {
                            // With isInit true, every present module in ticked units is queried.
                            // Otherwise only modules that went offline and were reached over VXI11
                            // are queried.
                            if (isInit || ((!isInit) && ((this.UnitParam[i].ModuleParam[j].UpgradeParam.PingDisConnectStatus == m_strTrue)) && (this.UnitParam[i].ModuleParam[j].UpgradeParam.VXI11Status == true)))
                            {
                                // One comArg is reused for every module, so each field is set
                                // again on every pass.
                                comArg.ConnectIf = ParamData.ConnectIf;
                                comArg.IpAddress = this.UnitParam[i].ModuleParam[j].IpAddress_Current;
                                comArg.ModuleNo = j;
                                comArg.DnsHostName = "";
                                comArg.DnsDomainName = "";
                                // The address string is parsed as a number for GpibAddress. A
                                // dotted IP fails and leaves 0, while a plain number such as "7"
                                // gives 7.
                                int.TryParse(this.UnitParam[i].ModuleParam[j].IpAddress_Current, out comArg.GpibAddress);
                                // MFINFO? is sent with argument "6". One communication failure
                                // ends the whole pass with false, and later modules keep their
                                // previous value.
                                if (!NIVISA.Instatnce.ComAutoQuery(comArg, "MFINFO?", out Msg, new string[] { "6" }))
                                {
                                    return false;
                                }
                                // The reply is split at '/' and its second field is stored, so
                                // "a/b/c" stores "b".
                                string[] stSplitWork = Msg.Split('/');
                                this.UnitParam[i].ModuleParam[j].UpgradeParam.FpgaVer = stSplitWork[1];
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 各モジュールのパッケージバージョンを取得します。
        /// </summary>
        /// <returns>取得結果</returns>
        private bool GetPackageVer(bool isInit)
        {
            // Same selection rules as GetFPGAVer, but SYSVER? is queried and the raw reply is
            // stored as PackageVer, which the summary shows.
            string Msg = "";
            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn != "")
                        {
                            if (isInit || ((!isInit) && ((this.UnitParam[i].ModuleParam[j].UpgradeParam.PingDisConnectStatus == m_strTrue)) && (this.UnitParam[i].ModuleParam[j].UpgradeParam.VXI11Status == true)))
                            {
                                comArg.ConnectIf = ParamData.ConnectIf;
                                comArg.IpAddress = this.UnitParam[i].ModuleParam[j].IpAddress_Current;
                                comArg.ModuleNo = j;
                                comArg.DnsHostName = "";
                                comArg.DnsDomainName = "";
                                int.TryParse(this.UnitParam[i].ModuleParam[j].IpAddress_Current, out comArg.GpibAddress);
                                // One communication failure ends the whole pass with false.
                                if (!NIVISA.Instatnce.ComAutoQuery(comArg, "SYSVER?", out Msg))
                                {
                                    return false;
                                }
                                this.UnitParam[i].ModuleParam[j].UpgradeParam.PackageVer = Msg;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 一連のリモートアップグレードが終了した後、親画面を表示する
        /// </summary>
        private void UpgradeFinal()
        {
            // Becomes true at the first module whose transfer was cancelled, in unit and slot
            // order. From then on every later module of a ticked unit is kept.
            bool IsStopped = false;

            // The summary dialog closes only after the user pressed OK, because callers wait on
            // waitBtnOKClick first.
            if (this.m_dlgUpgradeSummary != null)
            {
                this.m_dlgUpgradeSummary.Close();
            }

            // Restores this control's visibility, docking and input after the run.
            this.Visible = true;
            this.Dock = DockStyle.Fill;
            this.Enabled = true;

            // Builds a fresh list of current addresses for the main form. It keeps modules of
            // unticked units, modules at or after a cancel, modules whose transfer went through
            // but whose file check never passed (0 or -1), and modules that updated, went offline,
            // were reached over VXI11 and reported "0". Modules left with FTPStatus "false", or
            // whose update did not end in "0", are left out.
            Form1.m_newIPList = new ArrayList();
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                for (int j = 0; j < 4; ++j)
                {
                    if (this.UnitParam[i].ModuleParam[j].ModuleSn != "")
                    {
                        // Unticked units were never touched, so their addresses are kept as they
                        // are.
                        if (!this.trvAllUnit.Nodes[i].Checked)
	                    {
                            Form1.m_newIPList.Add(this.UnitParam[i].ModuleParam[j].IpAddress_Current);
	                    }
                        else if (IsStopped)
                        {
                            Form1.m_newIPList.Add(this.UnitParam[i].ModuleParam[j].IpAddress_Current);
                        }
                        else if (this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus == m_strCancel)
                        {
                            Form1.m_newIPList.Add(this.UnitParam[i].ModuleParam[j].IpAddress_Current);
                            IsStopped = true;
                        }
                        else if (this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus != m_strFalse)
                        {
                            // A FileCheckStatus of -1 or 0 means FIRMUPDATE was never sent to this
                            // module, so it was not restarted and its address still holds.
                            if ((this.UnitParam[i].ModuleParam[j].UpgradeParam.FileCheckStatus == -1) || (this.UnitParam[i].ModuleParam[j].UpgradeParam.FileCheckStatus == 0))
                            {
                                Form1.m_newIPList.Add(this.UnitParam[i].ModuleParam[j].IpAddress_Current);
                            }
                            else if (this.UnitParam[i].ModuleParam[j].UpgradeParam.UpdateStatus)
                            {
                                // A module is kept only after the full chain: gone offline, back
                                // over VXI11, and a result code of "0".
                                if ((this.UnitParam[i].ModuleParam[j].UpgradeParam.PingDisConnectStatus == m_strTrue))
                                {
                                    if ((this.UnitParam[i].ModuleParam[j].UpgradeParam.VXI11Status == true))
                                    {
                                        if (this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultCode == "0")
                                        {
                                            Form1.m_newIPList.Add(this.UnitParam[i].ModuleParam[j].IpAddress_Current);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Clears the file picker and the unit tree. The host must call MakeUnitTree again
            // before another run, because every loop indexes Nodes by unit number.
            this.txtPcDir.Text = "";
            this.lstPcDir.Rows.Clear();
            this.trvAllUnit.Nodes.Clear();
            this.btnUpgrade.Enabled = false;

            //アップグレード画面以外の情報をクリアする。
            this.dgRefreshFunctionView();

            // Undoes what UpgradeInit did to the main form and title bar.
            this.dgMainFormEnable(true);
            this.dgMainFormControlTitleBar(false);
        }

        /// <summary>
        /// ファイル転送を実行します。
        /// </summary>
        /// <param name="dtStartTime">開始時間</param>
        /// <param name="totalSize">総サイズ</param>
        /// <param name="UdFileName">対象ファイル</param>
        /// <returns>結果</returns>
        private bool FileTransfer(DateTime dtStartTime, long totalSize, out string UdFileName)
        {
            //残りファイルサイズ(ファイル１つあたりの総サイズはtotalSizeにて)
            long waitSize = 0;
            //転送ファイルサイズ計
            long trsfrSize = 0;
            //モジュール番号
            int ModNo = -1;

            // Counts the ticked units reached so far. It feeds the "[n / m]" label and the "Unit n
            // Failed" text.
            int selectCnt = 0;

            // Holds the result of each SYSVER? query made in the cleanup path.
            bool IsRet = true;
            string Msg = "";

            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();

            //ファイルサイズごとのモジュール数をトータルファイルサイズに反映
            long FileTotalSize =totalSize;
            // FileTotalSize keeps the size of one module's copy for comparison, while totalSize
            // becomes the total across all modules. For example, a 2,000,000-byte file sent to
            // three modules gives 6,000,000.
            totalSize *= this.m_moduleCnt;
            waitSize = totalSize;
            UdFileName = "";


            // The package name is taken from the selected row and later passed quoted to
            // FIRMCHECK?.
            foreach (DataGridViewRow row in this.lstPcDir.SelectedRows)
            {
                UdFileName = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            }

            ORGFTP.Instatnce.StopDialogCreate();

            this.lstProgress.Items.Add(m_strSeparator);
            this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
            this.m_dlgUpgradeSummary.lblFileTransferStatus.Text = m_strStatusProcessing;
            this.m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = "";
            this.m_dlgUpgradeSummary.lblUnitRestartStatus.Text = "";
            // The format pads both numbers to width four, so 0 of 3 shows as "[   0 /  3  ]"; the
            // first is right-aligned and the second left-aligned.
            this.m_dlgUpgradeSummary.lblFileTransferCnt.Text = string.Format(m_strUnitCntFormat, 0, this.m_selectUnitCnt);
            this.m_dlgUpgradeSummary.lblFWUpgradeCnt.Text = "";
            this.m_dlgUpgradeSummary.lblUnitRestartCnt.Text = "";

            // Resets the bar for the transfer stage.
            SetProgress(0);
            // One row per unit with four zeros. A 2 marks a module whose transferred size did not
            // match, and the cleanup pass reads it to relabel that module.
            List<List<int>> FileSizeCheck = new List<List<int>>();
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                FileSizeCheck.Add(new List<int>());
                for (int j = 0; j < 4; j++)
                {
                    FileSizeCheck[i].Add(0);
                }
            }

            for (int i = 0; i < pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    selectCnt++;

                    // Loads addresses, interface and credentials of this unit's four slots into
                    // ftpParam.
                    SetFTPParam(dtStartTime, i);
                    for (int j = 0; j < 4; j++)
                    {
                        // Pumps messages between modules so the dialog's Stop button can be
                        // clicked. m_isStop is checked after each module.
                        Application.DoEvents();
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                        {
                            continue;
                        }
                        //以下、ファイル転送処理
                        //ftpProgressForm生成のためにmodNoが必要なので、
                        //FTPのための各値をorgftpに渡している。

                        ModNo = j;
                        // The total and waitSize let the transfer dialog show overall progress.
                        // IfKind is forced to 1 here, whatever SetFTPParam chose.
                        ftpParam[j].TotalSize = totalSize;
                        ftpParam[j].IfKind = 1;
                        foreach (DataGridViewRow row in this.lstPcDir.SelectedRows)
                        {
                            ftpParam[j].WaitSize = waitSize;
                            ftpParam[j].LocalPath = this.txtPcDir.Text;
                            ftpParam[j].ModPath = "install/package/";
                            ftpParam[j].FileName = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                            // Clears the target path, then sends the file. PutFile returns the
                            // bytes sent, and a negative value means failure.
                            ORGFTP.Instatnce.DeletePath(ftpParam[j]);
                            trsfrSize = ORGFTP.Instatnce.PutFile(ftpParam[j], ORGFTP.ProcType.PROC_TYPE_UPGRADE);
                        }
                        Application.DoEvents();

                        // These three lines are logged before the outcome is checked, so "File
                        // Transfer Complete." appears even when this module failed.
                        this.lstProgress.Items.Add(m_strProgressUnitTitle + this.UnitParam[i].UnitSn);
                        this.lstProgress.Items.Add(m_strProgressModuleTitle + this.UnitParam[i].ModuleParam[j].ModuleSn);
                        this.lstProgress.Items.Add(m_strProgressTransferComplete);

                        if (trsfrSize < 0)
                        {
                            ORGFTP.Instatnce.FlagError = true;
                        }
                        else if (FileTotalSize != trsfrSize)
                        {
                            // A size mismatch is flagged in the grid and also raises the shared
                            // error flag. Only a fully sent copy lowers waitSize; for example,
                            // 6,000,000 drops to 4,000,000 after one 2,000,000-byte module.
                            FileSizeCheck[i][j] = 2;
                            ORGFTP.Instatnce.FlagError = true;
                        }
                        else
                        {
                            // Decreases the remaining total by this module's bytes.
                            waitSize = waitSize - trsfrSize;
                        }

                        // The Stop check comes before the error check. Breaking out skips the Pass
                        // line, and the outer check then leaves the unit loop.
                        if (this.m_dlgUpgradeSummary.m_isStop) {
                            this.m_dlgUpgradeSummary.btnStop.Enabled = false;

                            this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus = m_strCancel;
                            break;
                        }
                        else if (ORGFTP.Instatnce.FlagError) {
                            this.m_dlgUpgradeSummary.btnStop.Enabled = false;
                            // The cleanup pass compares against this exact text to leave the
                            // failing module's message in place, so both literals must match.
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "Communication error: file transfer failed";
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus = m_strFalse;
                            break;
                        }
                        else {
                            // Marks this module as delivered. The cleanup path deletes the file
                            // only from modules with FTPStatus "true".
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "FTP Passed.";
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus = m_strTrue;
                        }
                        this.lstProgress.Items.Add(m_strProgressPass);
                        this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                        this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;

                    }

                    // A stop or error ends the unit loop. Units not yet reached get no counter
                    // update or progress step.
                    if (ORGFTP.Instatnce.FlagError || this.m_dlgUpgradeSummary.m_isStop)
                    {
                        break;
                    }
                    // After a unit completes, its counter and progress step update; with ratio 1,
                    // each finished unit moves the bar by one.
                    this.m_dlgUpgradeSummary.lblFileTransferCnt.Text = string.Format(m_strUnitCntFormat, selectCnt, this.m_selectUnitCnt);
                    SetProgress(true);
                }
            }


            ORGFTP.Instatnce.StopDialogClose();


            //FileTransferにFailがあった場合は転送済みファイルを削除し、最終画面の状態を更新する
            if (ORGFTP.Instatnce.FlagError || this.m_dlgUpgradeSummary.m_isStop)
            {
                // Cleanup path: the reason is logged, then every ticked unit, including units
                // never reached, gets a status fix-up, the delivered file is deleted, and the
                // module version is read back.
                if (ORGFTP.Instatnce.FlagError)
                {
                    this.lstProgress.Items.Add(m_strProgressFailCommErr);
                }
                else if (this.m_dlgUpgradeSummary.m_isStop)
                {
                    this.lstProgress.Items.Add(m_strProgressCancel);
                }

                this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
                this.lstProgress.Items.Add(m_strSeparator);
                this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;

                for (int i = 0; i < pblUnitCnt; i++)
                {
                    if (this.trvAllUnit.Nodes[i].Checked)
                    {
                        // Reloads ftpParam for this unit, since the entries still hold the last
                        // unit from the transfer loop.
                        SetFTPParam(dtStartTime, i);
                        // On Stop, all four slots are labelled halted, and any slot not already
                        // "true" becomes "cancel", which UpgradeFinal reads when it builds the
                        // address list.
                        if (this.m_dlgUpgradeSummary.m_isStop)
                        {
                            for (int j = 0; j < 4; ++j)
                            {
                                this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "File transmission halted";
                                //転送済みのモジュールは下の削除処理の対象として残す
                                if (this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus != m_strTrue)
                                {
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus = m_strCancel;
                                }
                            }
                        }
                        else if (ORGFTP.Instatnce.FlagError)
                        {
                            // On error, the module that failed keeps its failure message; the
                            // others are labelled halted and, unless delivered, cancelled.
                            for (int j = 0; j < 4; ++j)
                            {
                                if (!this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg.Equals("Communication error: file transfer failed"))
                                {
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "File transmission halted";
                                    if (this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus != m_strTrue)
                                    {
                                        this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus = m_strCancel;
                                    }
                                }
                            }
                        }

                        //最後のモジュール番号から0に向かってDelete処理を実行
                        for (int j = 3; j >= 0; j--)
                        {
                            // Deletion runs from slot 3 down to slot 0, and empty slots are
                            // skipped.
                            if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                            {
                                continue;
                            }

                            // ModPath becomes the full remote file path that DeleteFile needs.
                            ftpParam[j].ModPath = "install/package/" + ftpParam[j].FileName;


                            if (!this.m_dlgUpgradeSummary.m_isStop)
                            {
                                // A size mismatch overrides the message and forces FTPStatus
                                // "false", so no delete is tried on that module. This is skipped
                                // after Stop.
                                if (FileSizeCheck[i][j] == 2)
                                {
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "Communication error: file size mismatch ";
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus = m_strFalse;
                                }
                            }
                            this.lstProgress.Items.Add(m_strProgressUnitTitle + this.UnitParam[i].UnitSn);
                            this.lstProgress.Items.Add(m_strProgressModuleTitle + this.UnitParam[i].ModuleParam[j].ModuleSn);
                            // Only delivered modules get a delete. Both outcomes log "File
                            // Deleted." first, then Pass or a communication error.
                            if (this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus == m_strTrue)
                            {
                                if (ORGFTP.Instatnce.DeleteFile(ftpParam[j]))//BugtrackerNo1138 対応 追加
                                {
                                    this.lstProgress.Items.Add(m_strProgressDeleteComplete);
                                    this.lstProgress.Items.Add(m_strProgressPass);
                                    this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                                    this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
                                }
                                else
                                {
                                    this.lstProgress.Items.Add(m_strProgressDeleteComplete);
                                    this.lstProgress.Items.Add(m_strProgressFailCommErr);
                                    this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                                    this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
                                }
                            }
                        }

                        //転送停止時は通信確立後、その情報をVXI11から取得する必要がある
                        for (int j = 0; j < 4; j++)
                        {
                            if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                            {
                                continue;
                            }

                            // For modules that received the file, SYSVER? refreshes the version
                            // for the summary. A failure sets ResultCode to "-1".
                            if (this.UnitParam[i].ModuleParam[j].UpgradeParam.FTPStatus == m_strTrue)
                            {
                                comArg.ConnectIf = ParamData.ConnectIf;
                                comArg.IpAddress = UnitParam[i].ModuleParam[j].IpAddress_Current;
                                comArg.ModuleNo = 0;
                                comArg.DnsHostName = "";
                                comArg.DnsDomainName = "";
                                int.TryParse(this.UnitParam[i].ModuleParam[j].IpAddress_Current, out comArg.GpibAddress);
                                IsRet = NIVISA.Instatnce.ComAutoQuery(comArg, "SYSVER?", out Msg);
                                if (IsRet)
                                {
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.PackageVer = Msg;
                                }
                                else
                                {
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultCode = "-1";
                                    this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "Communication error";
                                }
                            }
                        }
                    }
                }


                // The bar goes back to zero after a failed or cancelled transfer.
                SetProgress(0);

                if ((!this.m_dlgUpgradeSummary.m_isStop) && ORGFTP.Instatnce.FlagError)
                {
                    // n is the count of ticked units reached, including the failing one, so a
                    // failure in the second ticked unit shows "Unit 2 Failed".
                    this.m_dlgUpgradeSummary.lblFileTransferStatus.Text = string.Format(m_strStatusFail, selectCnt);
                    this.m_dlgUpgradeSummary.lblFileTransferStatus.ForeColor = Color.Red;
                }
                else
                {
                    this.m_dlgUpgradeSummary.lblFileTransferStatus.Text = m_strStatusCancel;
                    this.m_dlgUpgradeSummary.lblFileTransferStatus.ForeColor = Color.Red;
                }
                // Stops the blinking notice and fills the summary table before the method returns
                // false.
                this.m_dlgUpgradeSummary.stopBlink();
                DispSummary();
                return false;
            }
            // On success Stop is disabled, because later stages cannot be interrupted, and the
            // transfer label shows Pass.
            this.m_dlgUpgradeSummary.btnStop.Enabled = false;
            this.m_dlgUpgradeSummary.lblFileTransferStatus.Text = m_strStatusPass;
            return true;
        }

        /// <summary>
        /// ファームウェアパッケージをチェックし、アップデートを開始します。
        /// </summary>
        /// <param name="dtStartTime">開始時間</param>
        /// <param name="UdFileName">対象ファイル</param>
        /// <returns>結果</returns>
        private bool FirmCheckUpdate(DateTime dtStartTime, string UdFileName)
        {
            // Holds the outcome of the current FIRMCHECK? query and of FIRMUPDATE. On return,
            // false means some unit failed the check or the command, and true means every ticked
            // unit accepted FIRMUPDATE.
            bool IsRet = true;
            int ModNo = -1;

            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();
            this.lstProgress.Items.Add(m_strSeparator);
            this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;

            // The Stop button is hidden and the attention label shown, because from here the run
            // cannot be cancelled.
            this.m_dlgUpgradeSummary.Size = new System.Drawing.Size(695, 254);
            this.m_dlgUpgradeSummary.lblAttention.Visible = true;
            this.m_dlgUpgradeSummary.btnStop.Visible = false;

            // The notice blinks every 500 ms until stopBlink in FileDelete or UpgradeResultDisp.
            this.m_dlgUpgradeSummary.startBlink(500);
            this.m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = m_strStatusProcessing;
            this.m_dlgUpgradeSummary.lblFWUpgradeCnt.Text = string.Format(m_strUnitCntFormat, 0, this.m_selectUnitCnt);
            // The bar starts this stage one block in, for example at 3 of 30 for three units.
            SetProgress(m_selectUnitCnt);

            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                //フリーズ防止策
                Application.DoEvents();
                // DoEvents before each unit keeps the dialog painting during the blocking queries.
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    //FIRMUPDATEの送信先は先頭のモジュールとする
                    ModNo = -1;
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                        {
                            continue;
                        }

                        // ModNo becomes the first present slot. For example, with slot 0 empty and
                        // slots 1 and 3 present, FIRMUPDATE goes to slot 1.
                        if (ModNo < 0)
                        {
                            ModNo = j;
                        }
                    }

                    for (int j = 0; j < 4; ++j)
                    {
                        Application.DoEvents();

                        if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                        {
                            continue;
                        }

                        // Unlike the other queries, this one uses an empty ConnectIf, the unit's
                        // DNS names and the module's stored GPIB address.
                        comArg.ConnectIf = "";

                        comArg.ModuleNo = j;
                        comArg.DnsHostName = this.UnitParam[i].DnsHostName;
                        comArg.DnsDomainName = this.UnitParam[i].DnsDomainName;
                        comArg.IpAddress = this.UnitParam[i].ModuleParam[j].IpAddress_Current;
                        comArg.GpibAddress = this.UnitParam[i].ModuleParam[j].GpibAddress;

                        string FirmErrNo = "0";
                        IsRet = true;

                        // FIRMCHECK? checks the uploaded package by its quoted name. A reply of
                        // "0" passes, codes 1 to 4 have messages of their own, and any other reply
                        // counts as "Other Error".
                        IsRet = NIVISA.Instatnce.ComAutoQuery(comArg, "FIRMCHECK?", out FirmErrNo, new string[] { "\"" + UdFileName + "\"" });
                        //フリーズ防止策
                        Application.DoEvents();

                        // On a communication failure the module is marked -1 and the loop leaves
                        // this unit, so its later modules are not checked.
                        if (!IsRet)
                        {
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.FileCheckStatus = -1;
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "Communication error";
                            break;
                        }

                        // A non-zero code opens a modal box, which halts the run until OK, then
                        // marks the module -1 and leaves the unit.
                        if (FirmErrNo != "0")
                        {
                            string Msg2;
                            if (FirmErrNo == "1")
                            {
                                Msg2 = "An error occurred during the firmware package check.  The specified file was not found.";
                            }
                            else if (FirmErrNo == "2")
                            {
                                Msg2 = "An error occurred during the firmware package check.  Incorrect file.";
                            }
                            else if (FirmErrNo == "3")
                            {
                                Msg2 = "An error occurred during the firmware package check.  The file may be corrupted or it may not be the correct installer.";
                            }
                            else if (FirmErrNo == "4")
                            {
                                Msg2 = "An error occurred during the firmware package check.  The file version is not compatible.";
                            }
                            else
                            {
                                Msg2 = "An error occurred during the firmware package check.  Other Error.";
                            }

                            MessageBox.Show(Msg2, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            IsRet = false;
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.FileCheckStatus = -1;
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = Msg2;
                            break;
                        }

                        // Status 1 means the package passed the check on this module.
                        this.UnitParam[i].ModuleParam[j].UpgradeParam.FileCheckStatus = 1;
                        this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "FILECHEK Passed.";
                    }

                    // Any failure ends the whole stage. Units handled earlier have already
                    // received FIRMUPDATE. The label counts all ticked units, not only the failing
                    // one.
                    if (!IsRet)
                    {
                        this.m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = string.Format(m_strStatusFail, this.m_selectUnitCnt);
                        this.m_dlgUpgradeSummary.lblFWUpgradeStatus.ForeColor = Color.Red;
                        return false;
                    }

                    // FIRMUPDATE is sent once per unit, to the first present slot found above.
                    comArg.ModuleNo = ModNo;
                    comArg.IpAddress = this.UnitParam[i].ModuleParam[ModNo].IpAddress_Current;
                    comArg.GpibAddress = this.UnitParam[i].ModuleParam[ModNo].GpibAddress;
                    IsRet = true;

                    // Form1.m_updateType 0 sends "ALL,DIFF", and any other value sends
                    // "ALL,FORCE".
                    if (Form1.m_updateType == 0)
                    {
                        IsRet = NIVISA.Instatnce.ComAutoWrite(comArg, "FIRMUPDATE", new string[] { "ALL,DIFF" });
                    }
                    else
                    {
                        IsRet = NIVISA.Instatnce.ComAutoWrite(comArg, "FIRMUPDATE", new string[] { "ALL,FORCE" });
                    }

                    // Form1.flagTVRedrow is set after every FIRMUPDATE attempt, whether or not it
                    // succeeded.
                    Form1.flagTVRedrow = true;
                    if (!IsRet)
                    {
                        this.m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = string.Format(m_strStatusFail, this.m_selectUnitCnt);
                        this.m_dlgUpgradeSummary.lblFWUpgradeStatus.ForeColor = Color.Red;
                        return false;
                    }

                    SetProgress(true);
                }
            }

            // UpdateStatus is set only after every ticked unit accepted FIRMUPDATE. After an early
            // return no module has it, so UpgradeFinal does not treat any module as upgraded.
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                        {
                            continue;
                        }

                        this.UnitParam[i].ModuleParam[j].UpgradeParam.UpdateStatus = true;

                        this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "FIRMWAREUPDATE Passed.";
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 転送したファイルを各モジュールから削除します。
        /// </summary>
        /// <param name="dtStartTime">開始時間</param>
        /// <returns>結果</returns>
        private bool FileDelete(DateTime dtStartTime)
        {
            // Removes the uploaded package from every present module of the ticked units, whatever
            // its FTPStatus, logs each result, resets the bar and shows the summary. It always
            // returns true.
            int selectCnt = 0;
            for (int i = 0; i < pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    selectCnt++;

                    // Reloads ftpParam for this unit. FileName still holds the package name from
                    // the transfer loop.
                    SetFTPParam(dtStartTime, i);
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                        {
                            continue;
                        }

                        ftpParam[j].ModPath = "install/package/" + ftpParam[j].FileName;

                        // A module whose package check failed keeps that message; every other
                        // module is labelled halted.
                        if (!(this.UnitParam[i].ModuleParam[j].UpgradeParam.FileCheckStatus == -1))
                        {
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.ResultMsg = "File transmission halted";
                        }

                        this.lstProgress.Items.Add(m_strProgressUnitTitle + this.UnitParam[i].UnitSn);
                        this.lstProgress.Items.Add(m_strProgressModuleTitle + this.UnitParam[i].ModuleParam[j].ModuleSn);
                        // Delete results are only logged and do not change any module status.
                        if (ORGFTP.Instatnce.DeleteFile(ftpParam[j]))
                        {
                            this.lstProgress.Items.Add(m_strProgressDeleteComplete);
                            this.lstProgress.Items.Add(m_strProgressPass);
                            this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                            this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
                        }
                        else
                        {
                            this.lstProgress.Items.Add(m_strProgressDeleteComplete);
                            this.lstProgress.Items.Add(m_strProgressFailCommErr);
                            this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                            this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;

                        }
                    }
                }
            }

            // Resets the bar, stops the blinking notice and fills the summary table.
            SetProgress(0);

            m_dlgUpgradeSummary.stopBlink();
            DispSummary();
            return true;
        }


        /// <summary>
        /// Ping要求を送信します。
        /// </summary>
        /// <param name="objArgs">引数</param>
        private void PingSend(object objArgs)
        {
            // Runs on a thread-pool task started by a watch loop. Argument 0 is the direction:
            // false waits for modules to go offline, true waits for them to return. Argument 1 is
            // an ArrayList.
            object[] objArgsArray = (object[])objArgs;
            bool PingDirection = (bool)objArgsArray[0];
            ArrayList newIPList = (System.Collections.ArrayList)objArgsArray[1];

            try
            {
                // The mutex is held for the whole pass, so callbacks, which take the same mutex,
                // wait until every ping has been issued.
                m_mutexPing.WaitOne();
                for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
                {
                    if (this.trvAllUnit.Nodes[unitNo].Checked)
                    {
                        for (int ModNo = 0; ModNo < 4; ++ModNo)
                        {
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                            {
                                continue;
                            }

                            // In the reconnect pass, modules not confirmed offline and modules
                            // already back are skipped. In the offline pass, modules already
                            // confirmed offline are skipped. So each pass pings only modules still
                            // pending.
                            if (PingDirection && 
                                (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue))
                            {
                                //PingDirection==true：切断を確認できなかったモジュールには送らない
                                continue;
                            }
                            else if ((!PingDirection) && 
                                (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus == m_strTrue))
                            {
                                //PingDirection==false：切断のPingだけ送り続ける。切断が完了したら終了。
                                continue;
                            }
                            else if (PingDirection &&
                                (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingConnectStatus == m_strTrue))
                            {
                                //PingDirection==true（Pingの再接続を監視するとき）：
                                // Pingから復旧の応答をもらった場合は、pingを送らない
                                continue;
                            }

                            // Each module gets its own Ping. The dispose handler is attached after
                            // the status handler, so it runs once the status handler has finished.
                            Ping pingSender = new Ping();

                            if (!PingDirection){
                                pingSender.PingCompleted += new PingCompletedEventHandler(pingDisConnectCompletedCallback);
                            }
                            else {
                                pingSender.PingCompleted += new PingCompletedEventHandler(pingConnectCompletedCallback);
                            }
                            pingSender.PingCompleted += delegate { pingSender.Dispose(); };
                            // TTL is 64 and fragmenting is forbidden. The payload is the ASCII
                            // text "watchdog False" or "watchdog True". SendAsync waits up to 1000
                            // ms and passes the address as the user token, which the callback
                            // matches against IpAddress_Current.
                            PingOptions options = new PingOptions(64, true);

                            //送信バッファなどを生成
                            byte[] buffer = Encoding.ASCII.GetBytes("watchdog " + PingDirection.ToString());
                            //コールバックでの照合用にIPを渡す
                            string newIPAdd = this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current;

                            //非同期PING送信
                            pingSender.SendAsync(newIPAdd, 1000, buffer, options, newIPAdd);
                        }
                    }
                }

                // A completed pass sets both flags. The result flag tells the watch loop the sends
                // went out.
                if (!PingDirection)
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
            catch
            {
                // Any exception while sending still sets the end flag, so the polling loop does
                // not hang, but clears the result flag so the loop stops watching.
                if (!PingDirection)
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

        /// <summary>
        /// pingのブロードキャストを実行し、ユニットが切断されたまで応答をウォッチします。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool PingWatchDisConnect()
        {

            // Watches, in repeated ping passes, until every present module of every ticked unit is
            // marked offline or the countdown expires. It then logs one entry per module and
            // returns true only if all went offline.
            int selectCnt = 0;
            bool IsRet = false;
            ArrayList newIPList = new ArrayList();

            Form1.WriteTraceLog("AllUpgrade", "PingWatchDisConnect", "Start");

            // Shows the red attention text and the offline countdown in the dialog.
            this.m_dlgUpgradeSummary.lblAttention.ForeColor = Color.Red;
            this.m_dlgUpgradeSummary.lblPingDisConnectTimer.Visible = true;
            this.m_dlgUpgradeSummary.lblTimerExp.Visible = true;

            //全ユニットの切断処理が完了するまで、もしくは（pingの無限ループの可能性がある為）タイムアウトするまで検査を続ける
            SetProgress(this.m_selectUnitCnt * 2);
            // The countdown is 20*60 = 1200 seconds. When it expires,
            // OnPingWatchDisConnectTimedEvent sets the end flag, which stops the loop after the
            // current pass and makes late callbacks do nothing.
            this.m_dlgUpgradeSummary.startCntDown(false, 20 * 60, OnPingWatchDisConnectTimedEvent);

            // Each pass clears the send flags, starts PingSend on a task, then polls.
            m_pingWatchEndDisConnect = false;
            while (!m_pingWatchEndDisConnect)
            {
                object[] objArgs = new object[2];
                objArgs[0] = false;
                objArgs[1] = newIPList;
                m_pingSendResaltDisConnect = false;
                m_pingSendEndDisConnect = false;

                // The UI thread polls in one-second slices with DoEvents until the task reports
                // the pass has returned.
                Task.Factory.StartNew(() => { PingSend(objArgs); });


                // Ping応答まち
                while (!m_pingSendEndDisConnect)
                {
                    // Polls in steps of 100 ms, pumping messages between steps.
                    for (int i = 0; i < 10; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
                //以下はPing送信直後で応答がない状態だと切断完了と勘違いする可能性があるため。。
                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                // Replies arrive some time after the pass returns, so another second passes before
                // counting. A failed send pass ends watching, and modules not yet offline stay as
                // they are.
                if (!m_pingSendResaltDisConnect)
                {
                    //Ping送信に失敗した場合は監視を終了する
                    break;
                }
                // Counts ticked units that still have a present module not marked offline. Zero
                // ends the watch.
                int NgPingCount = 0;
                bool IsNg = false;
                for (int unitNo = 0; unitNo < pblUnitCnt; unitNo++)
                {
                    if (this.trvAllUnit.Nodes[unitNo].Checked)
                    {
                        IsNg = false;
                        for (int ModNo = 0; ModNo < 4; ++ModNo)
                        {
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                            {
                                continue;
                            }
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue)
                            {
                                IsNg = true;
                                break;
                            }
                        }

                        if (IsNg)
                        {
                            NgPingCount++;
                        }

                    }
                }

                // All modules are offline, so the watch ends before the countdown.
                if (NgPingCount == 0)
                {
                    m_pingWatchEndDisConnect = true;
                    break;
                }
            }

            // Stops the countdown on every exit path from the loop.
            this.m_dlgUpgradeSummary.stopCntDown();
            // Counts ticked units that have a module never seen offline. It decides the stage
            // label and the return value.
            int FailCheck = 0;
            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                if (this.trvAllUnit.Nodes[unitNo].Checked)
                {
                    selectCnt++;
                    bool IsNg = false;
                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                        {
                            continue;
                        }
                        this.lstProgress.Items.Add(m_strProgressUnitTitle + this.UnitParam[unitNo].UnitSn);
                        this.lstProgress.Items.Add(m_strProgressModuleTitle + this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn);
                        // "Firmware Upgrade Complete." is logged for every module. The next line
                        // says Pass if it went offline, or "Module Not Found" otherwise.
                        this.lstProgress.Items.Add(m_strProgressUpgradeComplete);
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus == m_strTrue)
                        {
                            Form1.WriteTraceLog("ModuleUpgrade", "PingWatchDisConnect", "Disconnected IP=" + this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress);
                            this.lstProgress.Items.Add(m_strProgressPass);
                            
                        }
                        else //false or null
                        {
                            this.lstProgress.Items.Add(m_strProgressFailNotFound);
                            IsNg = true;
                        }
                        this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                        this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
                    }

                    if (IsNg)
                    {
                        FailCheck++;
                    }
                    this.m_dlgUpgradeSummary.lblFWUpgradeCnt.Text = string.Format(m_strUnitCntFormat, selectCnt, this.m_selectUnitCnt);
                    SetProgress(true);

                }
            }

            // The upgrade stage label shows Pass, or "Unit n Failed" where n is the number of
            // units with a module never seen offline.
            if (FailCheck == 0)
            {
                this.m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = m_strStatusPass;
                IsRet = true;
            }
            else
            {
                this.m_dlgUpgradeSummary.lblFWUpgradeStatus.Text = string.Format(m_strStatusFail, FailCheck);
                this.m_dlgUpgradeSummary.lblFWUpgradeStatus.ForeColor = Color.Red;
                IsRet = false;
            }

            Form1.WriteTraceLog("AllUpgrade", "PingWatchDisConnect", "End");
            return IsRet;
        }

        /// <summary>
        /// pingのブロードキャストを実行し、ユニットが復旧するまで応答をウォッチします(最大10分)。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool PingWatchConnect()
        {
            // Waits 30 seconds, then repeats ping passes until every offline module answers ping
            // and *IDN?, or the 600-second countdown expires. Returns true only if every present
            // module of every ticked unit answered ping again.
            ArrayList newIPList = new ArrayList();

            Form1.WriteTraceLog("AllUpgrade", "PingWatchConnect", "Start");

            this.lstProgress.Items.Add(m_strSeparator);
            this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;

            this.m_dlgUpgradeSummary.lblUnitRestartStatus.Text = m_strStatusProcessing;
            this.m_dlgUpgradeSummary.lblUnitRestartCnt.Text = string.Format(m_strUnitCntFormat, 0, this.m_selectUnitCnt);
            // The bar starts this stage three blocks in, for example at 9 of 30 for three units.
            SetProgress(this.m_selectUnitCnt * 3);

            this.m_dlgUpgradeSummary.lblAttention.ForeColor = Color.Red;
            // Swaps the offline countdown for the reconnect countdown in the dialog.
            this.m_dlgUpgradeSummary.lblPingDisConnectTimer.Visible = false;
            this.m_dlgUpgradeSummary.lblPingConnectTimer.Visible = true;
            this.m_dlgUpgradeSummary.lblTimerExp.Visible = true;

            //全ユニットの接続+VXI11接続＆応答が完了するまで、もしくは（pingの無限ループの可能性がある為）タイムアウト（最大10分）するまで検査を続ける
            this.m_dlgUpgradeSummary.startCntDown(true, 10 * 60, OnPingWatchConnectTimedEvent);

            // 30秒間次処理を待つ
            Stopwatch sw = new Stopwatch();

            // A fixed 30-second wait before the first ping pass, pumping messages every 100 ms.
            // The countdown keeps running during it.
            sw.Start();
            while (sw.ElapsedMilliseconds < 30000)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            sw.Stop();

            // Same pass structure as the offline watch: clear the flags, start PingSend on a task,
            // poll until the pass returns, then wait another second.
            m_pingWatchEndConnect = false;
            while (!m_pingWatchEndConnect)
            {
                object[] objArgs = new object[2];
                objArgs[0] = true;
                objArgs[1] = newIPList;
                m_pingSendResaltConnect = false;
                m_pingSendEndConnect = false;

                Task.Factory.StartNew(() => { PingSend(objArgs); });


                // Ping応答まち
                while (!m_pingSendEndConnect)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
                //以下はPing送信直後に応答がない状態だと接続完了と勘違いする可能性があるため。。
                for (int i = 0; i < 10; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

                // Counts modules still pending in this pass. It is only compared with zero, so
                // counting a module twice changes nothing.
                int count = 0;
                // Units are checked in parallel. A module that answered ping but has not yet
                // passed *IDN? gets a fresh NIVISA instance and a query to its IpAddress with
                // ModuleNo 0.
                Parallel.For(0, this.pblUnitCnt, i => {

                    if (!this.trvAllUnit.Nodes[i].Checked)
                    {
                        return;
                    }

                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[i].ModuleParam[ModNo].ModuleSn == "")
                        {
                            continue;
                        }

                        if (this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue)
                        {
                            continue;
                        }

                        if (this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.PingConnectStatus == m_strTrue)
                        {
                            if (string.IsNullOrEmpty(this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.AfterPingCommandStatus)
                                || this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.AfterPingCommandStatus != m_strTrue)
                            {
                                NIVISA nv = new NIVISA();
                                NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();
                                comArg.ConnectIf = ParamData.ConnectIf;
                                comArg.IpAddress = UnitParam[i].ModuleParam[ModNo].IpAddress;
                                comArg.ModuleNo = 0;
                                comArg.DnsHostName = "";
                                comArg.DnsDomainName = "";
                                int.TryParse(UnitParam[i].ModuleParam[ModNo].IpAddress, out comArg.GpibAddress);
                                string resp = "";
                                if (!nv.ComAutoQuery(comArg, "*IDN?", out resp))
                                {
                                    // A failed *IDN? resets PingConnectStatus to "false", so the
                                    // next pass pings this module again.
                                    UnitParam[i].ModuleParam[ModNo].UpgradeParam.PingConnectStatus = m_strFalse;
                                    Console.WriteLine("Ping ok, *IDN? Err.");
                                    count++;
                                }
                                else
                                {
                                    // A successful *IDN? marks the module fully back, so later
                                    // passes skip the query.
                                    UnitParam[i].ModuleParam[ModNo].UpgradeParam.AfterPingCommandStatus = m_strTrue;
                                }
                                // A module whose ping status was reset ends this unit's work for
                                // the pass, so its later slots wait until the next pass.
                                if (UnitParam[i].ModuleParam[ModNo].UpgradeParam.PingConnectStatus != m_strTrue)
                                {
                                    count++;
                                    return;
                                }
                                Application.DoEvents();
                                continue;
                            }
                        }
                        // A module still pending counts, namely one that has not answered ping or
                        // whose *IDN? status is still empty. Modules never seen offline were
                        // skipped above and cannot hold up the loop.
                        if (this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.PingConnectStatus != m_strTrue
                            || (string.IsNullOrEmpty(this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.AfterPingCommandStatus)
                                && this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.AfterPingCommandStatus != m_strTrue))
                        {
                            count++;
                        }

                        //判定を早めるためにウィンドウメッセージを処理します。
                        Application.DoEvents();
                    }
                });
                GC.Collect();

                // Every offline module is fully back, so watching ends before the countdown.
                if (count == 0)
                {
                    m_pingWatchEndConnect = true;
                    break;
                }
                Console.WriteLine("connect waiting count = " + count.ToString());
            }

            this.m_dlgUpgradeSummary.stopCntDown();

            // Counts ticked units with any module whose PingConnectStatus is not "true". This
            // includes modules never seen offline, whose status is still empty.
            int FailCheck = 0;
            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    bool bFailCheck = false;
                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[i].ModuleParam[ModNo].ModuleSn == "")
                        {
                            continue;
                        }
                        // Only modules that answered are logged with their address.
                        if (this.UnitParam[i].ModuleParam[ModNo].UpgradeParam.PingConnectStatus == m_strTrue)
                        {
                            Form1.WriteTraceLog("AllUpgrade", "PingWatchConnect", "Connected IP=" + this.UnitParam[i].ModuleParam[ModNo].IpAddress);
                        }
                        else
                        {
                            bFailCheck = true;
                        }
                    }
                    if (bFailCheck)
                    {
                        FailCheck++;
                    }
                    SetProgress(true);

                }
            }

            Form1.WriteTraceLog("AllUpgrade", "PingWatchConnect", "End");

            // The result makes btnUpgrade_Click choose SerialCheck (true) or VXI_11Search (false).
            if (FailCheck == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 切断用タイムアウト
        /// </summary>
        private static void OnPingWatchDisConnectTimedEvent()
        {
            // Called when the offline countdown expires. It ends the watch loop and makes late
            // offline callbacks do nothing.
            m_pingWatchEndDisConnect = true;
        }

        /// <summary>
        /// 接続用タイムアウト
        /// </summary>
        private static void OnPingWatchConnectTimedEvent()
        {
            // Called when the reconnect countdown expires. It ends the watch loop and makes late
            // reconnect callbacks do nothing.
            m_pingWatchEndConnect = true;
        }

        /// <summary>
        /// PING切断用コールバック
        /// </summary>
        private void pingDisConnectCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            // Records whether the pinged address is offline. Any answer other than a Success reply
            // counts as offline.
            string StatusWork = "";

            // Ignores replies that arrive after watching ended, so a late answer cannot change a
            // module's final status.
            if (m_pingWatchEndDisConnect)
            {
                return;
            }

            // A cancelled ping, an exception or a non-success status all count as offline
            // ("true"). Only a Success reply leaves the module "false".
            if (e.Cancelled || e.Error != null)
            {
                //切断とみなす
                StatusWork = m_strTrue;
            }
            else if (e.Reply.Status == IPStatus.Success)
            {
                //応答ありのため未切断
                StatusWork = m_strFalse;
            }
            else
            {
                StatusWork = m_strTrue;
            }

            try
            {
                // Waits until the send pass releases the mutex before writing any status.
                m_mutexPing.WaitOne();
                bool ctrlFlg = false;
                // The module is found by matching its current address to the token. The first
                // match wins, and ctrlFlg ends both loops, so a second module with the same
                // address is not updated.
                for (int unitNo = 0; unitNo < this.pblUnitCnt && ctrlFlg == false; unitNo++)
                {
                    if (this.trvAllUnit.Nodes[unitNo].Checked)
                    {
                        for (int ModNo = 0; ModNo < 4; ++ModNo)
                        {
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                            {
                                continue;
                            }


                            // The token is the address string that PingSend passed as the user
                            // token.
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current == e.UserState.ToString())
                            {
                                this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus = StatusWork;
                                ctrlFlg = true;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                m_mutexPing.ReleaseMutex();
            }
        }

        /// <summary>
        /// PING接続用コールバック
        /// </summary>
        private void pingConnectCompletedCallback(object sender, PingCompletedEventArgs e)
        {

            // Records whether the pinged address is back. Only a Success reply counts as back.
            string StatusWork = "";

            // Ignores replies that arrive after the reconnect watch ended.
            if (m_pingWatchEndConnect)
            {
                return;
            }

            // A cancelled ping, an exception or a non-success status leave the module "false", so
            // it is pinged again on the next pass.
            if (e.Cancelled || e.Error != null)
            {
                //PING応答なしを継続して検査
                StatusWork = m_strFalse;
            }
            else if (e.Reply.Status == IPStatus.Success)
            {
                //PING応答ありを検知
                StatusWork = m_strTrue;
            }
            else
            {
                StatusWork = m_strFalse;
            }

            try
            {
                m_mutexPing.WaitOne();
                bool ctrlFlg = false;
                for (int unitNo = 0; unitNo < this.pblUnitCnt && ctrlFlg == false; unitNo++)
                {
                    if (this.trvAllUnit.Nodes[unitNo].Checked)
                    {
                        for (int ModNo = 0; ModNo < 4; ++ModNo)
                        {
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                            {
                                continue;
                            }

                            // Only modules already seen offline can be marked as back.
                            if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue)
                            {
                                continue;
                            }

                            if (this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current == e.UserState.ToString())
                            {
                                this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingConnectStatus = StatusWork;
                                // A Success reply also sets VXI11Status, which SerialCheck and
                                // UpgradeResultDisp require before they query the module.
                                if (StatusWork==m_strTrue)
                                {
                                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status = true;
                                }
                                ctrlFlg = true;

                                break;
                            }
                        }

                    }
                }
            }
            finally
            {
                m_mutexPing.ReleaseMutex();
            }
        }

        /// <summary>
        /// For every module that went offline and came back over VXI11, it reads the serial at the
        /// current address; a module whose serial does not match is marked not found. Returns false
        /// at the first communication failure, leaving later modules unchecked.
        /// </summary>
        private bool SerialCheck()
        {
            string SendRet = "";
            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();

            Form1.WriteTraceLog("AllUpgrade", "SerialCheck", "Start");

            for (int i = 0; i < this.pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    for (int j = 0; j < 4; ++j)
                    {
                        if (this.UnitParam[i].ModuleParam[j].ModuleSn == "")
                        {
                            continue;
                        }

                        // Modules never seen offline, or never back over VXI11, are skipped.
                        if (UnitParam[i].ModuleParam[j].UpgradeParam.PingDisConnectStatus != m_strTrue)
                        {
                            continue;
                        }

                        if (UnitParam[i].ModuleParam[j].UpgradeParam.VXI11Status == false)
                        {
                            continue;
                        }

                        comArg.ConnectIf = ParamData.ConnectIf;
                        comArg.IpAddress = this.UnitParam[i].ModuleParam[j].IpAddress_Current;
                        comArg.ModuleNo = 0;
                        comArg.DnsHostName = "";
                        comArg.DnsDomainName = "";
                        // The address string is parsed as a number for GpibAddress; a dotted IP
                        // fails and leaves 0.
                        int.TryParse(this.UnitParam[i].ModuleParam[j].IpAddress_Current, out comArg.GpibAddress);
                        // SYSSERIAL? returns the serial of the module answering at this address.
                        if (!NIVISA.Instatnce.ComAutoQuery(comArg, "SYSSERIAL?", out SendRet))
                        {
                            return false;
                        }

                        if (this.UnitParam[i].ModuleParam[j].ModuleSn != SendRet)
                        {
                            //参照局Ip先の別スロットに同じIPアドレスの品種があった場合、ここにくる可能性がある。
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.PingConnectStatus = m_strFalse; 
                            // A different serial means another module answers at this address.
                            // Clearing both flags makes UpgradeResultDisp report this slot as not
                            // found.
                            this.UnitParam[i].ModuleParam[j].UpgradeParam.VXI11Status = false;
                        }
                    }
                }
            }

            Form1.WriteTraceLog("AllUpgrade", "SerialCheck", "End");
            return true;
        }

        /// <summary>
        /// VXI-11サーチ (Ping応答のないモジュールをシリアルで探す)
        /// </summary>
        private void VXI_11Search()
        {
            Form1.WriteTraceLog("AllUpgrade", "VXI_11Search", "Start");

            // Clears the results list, then asks UpgradeCommon.SearchModuleSerials for every
            // (address, serial) pair it finds.
            m_arrayUpdateVXI11Result.Clear();
            foreach (KeyValuePair<string, string> device in UpgradeCommon.SearchModuleSerials())
            {
                UpdateVXI11Result found = new UpdateVXI11Result();
                found.IpAddress_Current = device.Key;
                found.ModuleSn = device.Value;
                m_arrayUpdateVXI11Result.Add(found);
            }

            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                if (!this.trvAllUnit.Nodes[unitNo].Checked)
                {
                    continue;
                }
                for (int ModNo = 0; ModNo < 4; ++ModNo)
                {
                    // Only present modules that went offline are searched for.
                    if ((this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                        || (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue))
                    {
                        continue;
                    }
                    // Each searched module starts as not found, so a module missing from the
                    // search result stays unreachable.
                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status = false;
                    foreach (UpdateVXI11Result found in m_arrayUpdateVXI11Result)
                    {
                        // The first pair with the same serial wins. The module's current address
                        // moves to the address found, which later queries and UpgradeFinal use.
                        if (found.ModuleSn == this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn)
                        {
                            this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current = found.IpAddress_Current;
                            this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status = true;
                            Form1.WriteTraceLog("AllUpgrade", "VXI_11Search", found.ModuleSn + " found at " + found.IpAddress_Current);
                            break;
                        }
                    }
                }
            }
            Form1.WriteTraceLog("AllUpgrade", "VXI_11Search", "End");
        }

        /// <summary>
        /// Queries each reachable module for its update result, package version and control FPGA
        /// version, logs one entry per module, sets the restart label, and fills the final summary.
        /// </summary>
        private bool UpgradeResultDisp()
        {

            int selectCnt = 0;
            bool IsRet = true;
            string SendRet = "";
            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();

            Form1.WriteTraceLog("AllUpgrade", "UpgradeResultDisp", "Start");

            // The bar jumps to nine blocks, for example 27 of 30 for three units. One step per
            // unit then fills it.
            SetRatio(1);
            SetProgress(this.m_selectUnitCnt * 9);

            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                if (this.trvAllUnit.Nodes[unitNo].Checked)
                {
                    selectCnt++;
                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                        {
                            continue;
                        }

                        // Modules never seen offline, or not back over VXI11, get the not-found
                        // message. ResultCode stays empty, so they are logged as "Module Not
                        // Found" and count as failed.
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue)
                        {
                            this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "The module was not found.  Check the connection.";
                            continue;
                        }
                        else if (!(this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status == true))
                        {
                            this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "The module was not found.  Check the connection.";
                            continue;
                        }

                        // The query uses ConnectIf, the current address and ModuleNo 0.
                        comArg.ConnectIf = ParamData.ConnectIf;
                        comArg.IpAddress = this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current;
                        comArg.ModuleNo = 0;
                        comArg.DnsHostName = "";
                        comArg.DnsDomainName = "";
                        int.TryParse(this.UnitParam[unitNo].ModuleParam[ModNo].IpAddress_Current, out comArg.GpibAddress);
                        // FIRMUPDATE? returns the module's update result code, which is stored as
                        // received.
                        IsRet = NIVISA.Instatnce.ComAutoQuery(comArg, "FIRMUPDATE?", out SendRet);
                        //フリーズ防止策
                        Application.DoEvents();

                        if (IsRet)
                        {
                            this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode = SendRet;
                            // Codes "0", "1" and "2" have their own messages. Any other code keeps
                            // the previous ResultMsg, and the module still counts as failed
                            // because it is not "0".
                            switch (SendRet)
                            {
                                case "0":
                                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "Firmware successfully upgraded";
                                    break;
                                case "1":
                                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "Upgrade failed.  No changes were made.  \nTry the installation again.";
                                    break;

                                case "2":
                                    this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "Upgrade failed and recovery was not successful.  There may be a hardware problem.  \nTry the installation again.";
                                    break;

                                default:
                                    break;
                            }
                        }

                        else
                        {
                            // "-1" marks a communication failure. It skips the version queries and
                            // is logged as a communication error.
                            this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode = "-1";
                            this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "Communication error";
                            continue;
                        }
                        // Versions are read even after a failed update, so the summary shows what
                        // the module now runs.
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode != "-1")
                        {
                            //ファームアップデート結果が、Pass/Fail/FurtherComExceptionError(2)でVXI11による処理は継続
                            IsRet = NIVISA.Instatnce.ComAutoQuery(comArg, "SYSVER?", out SendRet);
                            if (IsRet)
                            {
                                this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PackageVer = SendRet;
                            }
                            else
                            {
                                this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode = "-1";
                                this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg = "Communication error";
                            }
                        }
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode != "-1")
                        {
                            // The FPGA version read before the upgrade is passed in, and
                            // GetCtrlFPGAVersion may update it, ResultMsg and ResultCode by
                            // reference.
                            UpgradeCommon.GetCtrlFPGAVersion(NIVISA.Instatnce,
                                comArg,
                                this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.FpgaVer,
                                ref this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.FpgaVer,
                                ref this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg,
                                ref this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode);
                        }
                    }

                    this.m_dlgUpgradeSummary.lblUnitRestartCnt.Text = string.Format(m_strUnitCntFormat, selectCnt, this.m_selectUnitCnt);
                    SetProgress(true);
                }
            }

            // Clears the search results once every module has been handled.
            m_arrayUpdateVXI11Result.Clear();

            int FailCheck = 0;
            bool IsFail = false ;
            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                if (this.trvAllUnit.Nodes[unitNo].Checked)
                {
                    IsFail = false ;
                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                        {
                            continue;
                        }

                        // "Instrument Restarted." is logged for every module. The next line is
                        // Pass only for VXI11 status with code "0", a communication error for
                        // "-1", and "Module Not Found" for anything else.
                        this.lstProgress.Items.Add(m_strProgressUnitTitle + this.UnitParam[unitNo].UnitSn);
                        this.lstProgress.Items.Add(m_strProgressModuleTitle + this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn);
                        this.lstProgress.Items.Add(m_strProgressRestartComplete);

                        if (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status == true
                            && this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode == "0")
                        {
                            this.lstProgress.Items.Add(m_strProgressPass);
                        }
                        else
                        {
                            if(this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode == "-1")
                                this.lstProgress.Items.Add(m_strProgressFailCommErr);
                            else
                                this.lstProgress.Items.Add(m_strProgressFailNotFound);
                        }

                        this.lstProgress.Items.Add("");//BugtrackerNo:1152 間隔をあけておく
                        this.lstProgress.SelectedIndex = this.lstProgress.Items.Count - 1;
                        // A unit fails if any module never went offline, is not reachable over
                        // VXI11, or ended with a code other than "0".
                        if ((this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PingDisConnectStatus != m_strTrue) || (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.VXI11Status == false) || (this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultCode != "0"))
                        {
                            IsFail = true ;
                        }
                    }
                    if (IsFail)
                    {
                        FailCheck++;
                    }
                }
            }

            // The restart label shows Pass, or "Unit n Failed" with the number of failed units.
            if (FailCheck == 0)
            {
                this.m_dlgUpgradeSummary.lblUnitRestartStatus.Text = m_strStatusPass;
            }
            else
            {
                this.m_dlgUpgradeSummary.lblUnitRestartStatus.Text = string.Format(m_strStatusFail, FailCheck);
                this.m_dlgUpgradeSummary.lblUnitRestartStatus.ForeColor = Color.Red;
            }

            m_dlgUpgradeSummary.stopBlink();
            // The attention label is moved and reused as the black completion notice.
            this.m_dlgUpgradeSummary.lblAttention.Location = new Point(12, 166);
            this.m_dlgUpgradeSummary.lblAttention.Text = m_strComplete;
            this.m_dlgUpgradeSummary.lblAttention.ForeColor = Color.Black;
            this.m_dlgUpgradeSummary.lblAttention.Visible = true;

            DispSummary();
            Form1.WriteTraceLog("AllUpgrade", "UpgradeResultDisp", "End");
            return true;
        }

        /// <summary>
        /// Adds one summary row for each present module of the ticked units: serials, message,
        /// package version and FPGA version. It then turns the dialog into its final view, whose OK
        /// button the caller waits on.
        /// </summary>
        private void DispSummary()
        {
            string resultMsg;
            string packageVer;
            string fpgaVer;

            for (int unitNo = 0; unitNo < this.pblUnitCnt; unitNo++)
            {
                if (this.trvAllUnit.Nodes[unitNo].Checked)
                {
                    for (int ModNo = 0; ModNo < 4; ++ModNo)
                    {
                        if (this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn == "")
                        {
                            continue;
                        }
                        resultMsg = this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.ResultMsg;
                        packageVer = this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.PackageVer;
                        fpgaVer = this.UnitParam[unitNo].ModuleParam[ModNo].UpgradeParam.FpgaVer;

                        // Rows use whatever the stage methods left in UpgradeParam, so an early
                        // exit shows the messages set up to that point.
                        this.m_dlgUpgradeSummary.AddResult(this.UnitParam[unitNo].UnitSn
                                                        , this.UnitParam[unitNo].ModuleParam[ModNo].ModuleSn
                                                        , resultMsg, packageVer, fpgaVer);
                    }
                }
            }
            Application.DoEvents();

            //完了を知らせる最終画面へ

            m_dlgUpgradeSummary.DesktopLocation = new System.Drawing.Point(400, 50);
            // Enlarges the dialog to 695x662, places it at 400,50, shows OK and the table, and
            // hides the timers and Stop.
            m_dlgUpgradeSummary.Size = new System.Drawing.Size(695, 662);

            m_dlgUpgradeSummary.btnOK.Enabled = true;
            m_dlgUpgradeSummary.btnOK.Visible = true;
            m_dlgUpgradeSummary.dgvSummary.Enabled = true;
            m_dlgUpgradeSummary.dgvSummary.Visible = true;

            m_dlgUpgradeSummary.lblTimerExp.Visible = false;
            m_dlgUpgradeSummary.lblPingDisConnectTimer.Visible = false;
            m_dlgUpgradeSummary.lblPingConnectTimer.Visible = false;
            this.m_dlgUpgradeSummary.btnStop.Visible = false;

            this.m_dlgUpgradeSummary.Refresh();
            Application.DoEvents();
        }


        /// <summary>
        /// プログレスバーの進捗操作を行います。
        /// </summary>
        /// <param name="isTrue">進捗処理対象</param>
        private void SetProgress(bool isTrue)
        {
            // Moves the bar by one ratio step forward (true) or back (false). With ratio 1 and a
            // count of 4, true gives 5.
            if (isTrue)
            {
                this.m_progressCnt += this.m_progressRatio;
            }
            else
            {
                this.m_progressCnt -= this.m_progressRatio;
            }

            this.m_dlgUpgradeSummary.setProgress(this.m_progressCnt);
        }

        /// <summary>
        /// プログレスバーの進捗操作を行います。
        /// </summary>
        /// <param name="val">進捗</param>
        private void SetProgress(int val)
        {
            // Sets the bar to an absolute position. The stages use it to jump to the start of
            // their block.
            this.m_progressCnt = val;
            this.m_dlgUpgradeSummary.setProgress(this.m_progressCnt);
        }

        /// <summary>
        /// プログレスバーの進捗比率値を変更します。
        /// </summary>
        /// <param name="val">進捗比率</param>
        private void SetRatio(int val)
        {
            // Changes the step used by SetProgress(bool). Only UpgradeResultDisp sets it, to 1,
            // the starting value.
            this.m_progressRatio = val;
        }

        /// <summary>
        /// 処理に必要な情報を設定します。
        /// </summary>
        /// <param name="dtStartTime">開始時間</param>
        /// <param name="unitNo">処理対象UnitNo</param>
        private void SetFTPParam(DateTime dtStartTime, int unitNo)
        {
            // Fills all four slots for this unit, including empty ones.
            for (int j = 0; j < 4; j++)
            {
                this.ftpParam[j].ModNo = j;
                this.ftpParam[j].StartTime = dtStartTime;
                this.ftpParam[j].DnsHostName = this.UnitParam[unitNo].DnsHostName;
                this.ftpParam[j].DnsDomainName = this.UnitParam[unitNo].DnsDomainName;
                this.ftpParam[j].IpAddress = this.UnitParam[unitNo].ModuleParam[j].IpAddress_Current;

                //品種多様化に備え、モジュールごとにIF選択が可能なように、モジュール用のIPのみ見ることにしておく
                if (this.ftpParam[j].IpAddress != "")
                {
                    // A slot with a current address uses interface kind 1, and one without uses
                    // kind 0.
                    this.ftpParam[j].IfKind = 1;    //IF_KIND_LAN
                }
                else
                {
                    this.ftpParam[j].IfKind = 0;    //IF_KIND_USB
                }
                // If either the unit's account or its password is empty, both come from the shared
                // parameter block. Otherwise the unit's own pair is used.
                if (this.UnitParam[unitNo].FtpAccount == "" || this.UnitParam[unitNo].FtpPassword == "")
                {
                    this.ftpParam[j].FtpAccount = ParamData.FtpComAc;
                    this.ftpParam[j].FtpPassword = ParamData.FtpComPw;
                }
                else
                {
                    this.ftpParam[j].FtpAccount = this.UnitParam[unitNo].FtpAccount;
                    this.ftpParam[j].FtpPassword = this.UnitParam[unitNo].FtpPassword;
                }
            }
        }

        /// <summary>
        /// 引数のデータグリッドビューから、転送可能対象の選択状態を割り出します。
        /// </summary>
        /// <param name="lb">データグリッドビュー</param>
        /// <returns>選択状態</returns>
        private bool CheckSelectDir(System.Windows.Forms.DataGridView lb)
        {
            // Returns false if any selected row is a folder entry, whose name ends in a backslash.
            // An empty selection returns true.
            bool ret = true;
            string retMsg = "";
            foreach (DataGridViewRow row in lb.SelectedRows)
            {
                retMsg = row.Cells[(int)Form1.Columns.FILENAME].Value.ToString();
                // Folder rows are listed with a trailing backslash, which also drives navigation
                // in lstPcDir_CellDoubleClick.
                if (retMsg.Substring(retMsg.Length - 1, 1) == "\\")
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Upgrade is enabled whenever at least one row is selected. Whether the row is a folder is
        /// checked only when Upgrade is pressed.
        /// </summary>
        private void lstPcDir_SelectionChanged(object sender, EventArgs e)
        {
            bool bUpgrade = false;
            if (lstPcDir.SelectedRows.Count == 0)
            {
                bUpgrade = false;
            }
            else
            {
                bUpgrade = true;
            }

            this.btnUpgrade.Enabled = bUpgrade;
        }

        /// <summary>
        /// Double-clicking a folder row opens it, and double-clicking "..\" goes up one level. Rows
        /// without a trailing backslash are ignored.
        /// </summary>
        private void lstPcDir_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string fn = "";
            string LocalPath = "";

            // Row index -1 is the column header.
            if (e.RowIndex == -1)
            {
                return;
            }

            if (this.lstPcDir.SelectedRows.Count == 0)
            {
                return;
            }

            fn = this.lstPcDir.SelectedRows[0].Cells[(int)Form1.Columns.FILENAME].Value.ToString();
            if (fn.Substring(fn.Length - 1) != "\\")
            {
                return;
            }

            // "..\" goes up through UpPcDir. Any other folder is appended, so "D:\pkg\" and "v2\"
            // give "D:\pkg\v2\".
            if (fn == "..\\")
            {
                UpPcDir();
                LocalPath = this.txtPcDir.Text;
            }
            else
            {
                LocalPath = this.txtPcDir.Text + fn;
            }

            // Makes sure the new path ends with a backslash before listing, and covers an empty
            // result from UpPcDir.
            if (LocalPath.Substring(LocalPath.Length - 1, 1) != "\\")
            {
                LocalPath = LocalPath + "\\";
            }
            // Lists the new folder, remembers it for ClearDisp, and disables Upgrade until a row
            // is selected.
            Common.DisplyDir(LocalPath, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
            this.m_FileDir = this.txtPcDir.Text;
            this.btnUpgrade.Enabled = false;
        }

        /// <summary>
        /// Cuts the folder text back to its parent by searching backwards from the character before
        /// the trailing backslash.
        /// </summary>
        private void UpPcDir()
        {
            string DirName = "";
            string Dir_1 = "";
            // An empty folder text is left as it is.
            DirName = this.txtPcDir.Text;

            if (DirName == "")
            {
                return;
            }

            // For example, "C:\a\b\" finds the backslash after "a" and becomes "C:\a\". For "C:\"
            // no backslash is found after position 0, so the text becomes empty.
            for (int i = DirName.Length - 2; i > 0; i--)
            {
                if (DirName.Substring(i, 1) == "\\")
                {
                    Dir_1 = DirName.Substring(0, i + 1);
                    break;
                }
            }

            this.txtPcDir.Text = Dir_1;
        }

        private void lstPcDir_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            // Lists the current folder again and disables Upgrade until a row is selected.
            Common.DisplyDir(this.txtPcDir.Text, "inst", this.txtPcDir, this.lstPcDir, this.txtPcDir, this.lstPcDir, this.btnUpgrade);
            this.btnUpgrade.Enabled = false;
        }

        /// <summary>
        /// TransMissionFreeSpaceCheck.
        /// </summary>
        /// <returns>Ret</returns>
        private bool CheckModuleFreeSpace()
        {
            // Asks every addressed module of the ticked units for its free space and lets
            // Common.JudgeTransmissionFreeSpace decide whether the selected files fit. This
            // control and the main form are disabled meanwhile.
            bool ret = false;

            // Input is blocked while the modules are queried. UpgradeInit disables it again after
            // a Yes answer.
            this.Enabled = false;
            this.dgMainFormEnable(false);

            // A small "Checking free space" window stays open during the queries. Refresh paints
            // it before the blocking work starts.
            FormGetInformation Dialog = new FormGetInformation();
            Dialog.Text = "Checking free space";
            Dialog.Show();
            Dialog.Refresh();

            //全ファイルのファイル名リスト
            List<string> fileNameList = new List<string>();
            //ファイルサイズ計
            long transferSize = 0;
            // Each selected row adds its name, and its size is cast from the cell, so that cell
            // must hold a boxed long.
            List<Common.TransferInfo> array = new List<Common.TransferInfo>();

            foreach (DataGridViewRow row in lstPcDir.SelectedRows)
            {
                //ファイル名をリストに格納
                fileNameList.Add(row.Cells[(int)Form1.Columns.FILENAME].Value.ToString());
                //ファイルサイズ
                transferSize += (long)(row.Cells[(int)Form1.Columns.FILESIZE].Value);
            }

            for (int i = 0; i < pblUnitCnt; i++)
            {
                if (this.trvAllUnit.Nodes[i].Checked)
                {
                    //容量確認
                    for (int j = 0; j < 4; j++)
                    {
                        // Modules are chosen by a non-null, non-empty current address, the same
                        // rule UpgradeInit uses to count them.
                        if ((UnitParam[i].ModuleParam[j].IpAddress_Current != null) && (UnitParam[i].ModuleParam[j].IpAddress_Current != ""))
                        {
                            NIVISA.ComOpenData comArg = new NIVISA.ComOpenData();
                            // ConnectIf comes from Form1.ParamData here, while most other queries
                            // use this control's own ParamData copy.
                            comArg.ConnectIf = Form1.ParamData.ConnectIf;
                            comArg.IpAddress = UnitParam[i].ModuleParam[j].IpAddress_Current;
                            comArg.DnsHostName = UnitParam[i].DnsHostName;
                            comArg.DnsDomainName = UnitParam[i].DnsDomainName;
                            comArg.ModuleNo = j;

                            long checkWork;
                            // The query's success flag and free space go into a TransferInfo,
                            // together with the transfer size, the file names and FTP data for the
                            // module.
                            bool checkFlag = Common.Instatnce.GetModuleFreeSpace(comArg, out checkWork);
                            Common.TransferInfo workInfo = new Common.TransferInfo();
                            workInfo.check = checkFlag;
                            workInfo.moduleFreeSpace = checkWork;
                            workInfo.transferSize = transferSize;
                            workInfo.fileNameList = fileNameList;
                            workInfo.ftpData = new ORGFTP.ComFtpData();
                            workInfo.ftpData.UnitSerialNo = UnitParam[i].UnitSn;
                            workInfo.ftpData.ModuleSerialNo = UnitParam[i].ModuleParam[j].ModuleSn;
                            workInfo.ftpData.ModPath = "install/package/";
                            workInfo.ftpData.ModNo = j;
                            // Here the interface kind depends on the stored IpAddress, while
                            // SetFTPParam uses IpAddress_Current.
                            if (UnitParam[i].ModuleParam[j].IpAddress != "")
                            {
                                workInfo.ftpData.IfKind = 1;    //IF_KIND_LAN
                            }
                            else
                            {
                                workInfo.ftpData.IfKind = 0;    //IF_KIND_USB
                            }
                            // Same credential rule as SetFTPParam: an empty account or password
                            // selects the shared pair.
                            if (UnitParam[i].FtpAccount == "" || (UnitParam[i].FtpPassword == ""))
                            {
                                workInfo.ftpData.FtpAccount = ParamData.FtpComAc;
                                workInfo.ftpData.FtpPassword = ParamData.FtpComPw;
                            }
                            else
                            {
                                workInfo.ftpData.FtpAccount = UnitParam[i].FtpAccount;
                                workInfo.ftpData.FtpPassword = UnitParam[i].FtpPassword;
                            }
                            workInfo.ftpData.DnsHostName = UnitParam[i].DnsHostName;
                            workInfo.ftpData.DnsDomainName = UnitParam[i].DnsDomainName;
                            workInfo.ftpData.IpAddress = UnitParam[i].ModuleParam[j].IpAddress_Current;

                            array.Add(workInfo);
                            Application.DoEvents();
                        }
                    }
                }
            }
            Dialog.Close();
            // The judgement assumes every file overwrites an existing copy and reports failures as
            // a list. Its result is this method's result.
            Common.FilePutOverWriteType overWriteFlag =
                Common.FilePutOverWriteType.OVERWRITE_All_FILES;
            Common.FreeSpaceErrorDispType dispErr =
                Common.FreeSpaceErrorDispType.DISP_LIST;
            ret = Common.Instatnce.JudgeTransmissionFreeSpace(array, overWriteFlag, dispErr);

            // Dlg のパレント(this)を参照解除して、MainFormのボタンを制御
            this.dgMainFormEnable(true);
            // Input comes back before returning on both outcomes.
            this.Enabled = true;
            return ret;
        }
    }
}
