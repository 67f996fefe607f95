using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using NationalInstruments;
using NationalInstruments.VisaNS;

namespace QuaveVex
{
    /// <summary>
    /// Instance state is shared across calls: ComFtpParam gives host and credentials to the
    /// overloads that take only a path, FlagStop and FlagError record how the last transfer ended,
    /// and m_StopDialog is the progress window used by PutFile and GetFile.
    /// </summary>
    public class ORGFTP
    {
        //クラスの定義*****************************************

        // Stateオブジェクトクラスを定義する
        public class RequestState
        {
            // データのバッファサイズをbytes単位で定義する。
            private const int BUFFERSIZE = 16;

            // Request オブジェクト
            public WebRequest req;

            // 応答データ
            public object res;

            // データのバッファ
            public byte[] bufferData;

            // Requestストリームを格納するオープンされたメモリストリーム
            public MemoryStream requestData;

            //イベントハンドラの初期化
            public AutoResetEvent ev = new AutoResetEvent(false);

            // バッファサイズの初期化
            public RequestState()
            {
                bufferData = new byte[BUFFERSIZE];
            }

            //イベントハンドラの削除
            ~RequestState()
            {
                // The wait handle behind ev is released only when the garbage collector finalizes
                // this state object; no method in this class disposes it explicitly.
                ev.Dispose();
            }
        }
        //構造体の定義******************************************

        // state情報クラスを定義する
        public struct ComFtpData
        {
            //装置No
            public int ModNo;
            //0:DNSﾎｽﾄ名/1:IPｱﾄﾞﾚｽ
            public int IfKind;
            //DNSﾎｽﾄ名
            public string DnsHostName;
            //DNSﾄﾞﾒｲﾝ名
            public string DnsDomainName;
            //Path
            public string ModPath;
            //IPｱﾄﾞﾚｽ
            public string IpAddress;
            //ﾛｰｶﾙﾊﾟｽ
            public string LocalPath;
            //ﾌｧｲﾙ名
            public string FileName;
            //FTPｱｶｳﾝﾄ
            public string FtpAccount;
            //FTPﾊﾟｽﾜｰﾄﾞ
            public string FtpPassword;
            //総ﾌｧｲﾙｻｲｽﾞ
            public long TotalSize;
            //残ﾌｧｲﾙｻｲｽﾞ
            public long WaitSize;
            //開始時間
            public DateTime StartTime;
            //UnitSerialNo
            public string UnitSerialNo;
            //ModuleSerialNo
            public string ModuleSerialNo;
        }
        //列挙の定義********************************************
        private enum FTPReqType
        {
            //WebResponseの待ち受け
            eGetResponse,
            //RequestStreamの待ち受け
            eGetRequestStream
        }

        /// <summary>
        /// Chooses how PutFile presents the stop dialog; GetFile always shows it.
        /// </summary>
        public enum ProcType
        {
            PROC_TYPE_NORMAL,
            /// <summary>
            /// With this value PutFile disables and hides the dialog but still updates its title
            /// and progress and still checks its stop flag.
            /// </summary>
            PROC_TYPE_UPGRADE
        }
        //定数の定義*******************************************
        private const double UNIT_HOUR = (60.0 * 60.0);
        /// <summary>
        /// Seconds per hour and per minute, used to split a remaining-seconds figure into h:mm:ss
        /// and to rebuild elapsed seconds from a TimeSpan.
        /// </summary>
        private const double UNIT_MIN = (60);
        /// <summary>
        /// Milliseconds. It is set as FtpWebRequest.Timeout, and requestWithDoEvents reads that
        /// same Timeout for its thread-pool wait, so one value limits both.
        /// </summary>
        private const int TIME_OUT_VALUE = 10000; //FTPﾀｲﾑｱｳﾄ値
        /// <summary>
        /// Values of ComFtpData.IfKind; any value other than CONNECT_HOST_DOMAIN takes the IP
        /// address branch when a URI is built.
        /// </summary>
        private const int CONNECT_HOST_DOMAIN = 0; //FTPﾎｽﾄﾄﾞﾒｲﾝ
        private const int CONNECT_IP = 1; //FTPIP

        //ﾌｨｰﾙﾄﾞの定義*****************************************
        public StreamReader strRes { get; set; }

        /// <summary>
        /// Created on first access through Instatnce; DeleteFile_Loop goes through this shared
        /// object, so that object's ComFtpParam decides which server is contacted.
        /// </summary>
        private static ORGFTP My;
        public static ORGFTP Instatnce
        {
            get
            {
                if (My == null)
                {
                    My = new ORGFTP();
                }
                return My;
            }
        }

        /// <summary>
        /// Read by DispList(string), MakeDir(string), DeleteFile(string) and GetSize for host, path
        /// base and credentials. DeletePath overwrites it with its own argument before each delete.
        /// PutFile and GetFile have a parameter of the same name that hides this field.
        /// </summary>
        public ComFtpData ComFtpParam;

        /// <summary>
        /// Passed by ref into the DoEvents wrappers, so a true value while a request is waiting
        /// makes requestWithDoEvents abort it. PutFile and GetFile set it when the user presses
        /// stop or an error occurs.
        /// </summary>
        public bool FlagStop;
        public bool FlagError;

        /// <summary>
        /// Null until StopDialogCreate runs; PutFile and GetFile dereference it without a check.
        /// </summary>
        formStop m_StopDialog;
        //公開メソッド*****************************************
        /// <summary>
        /// FTP送信
        /// ローカルファイルを指定先に送信する
        /// </summary>
        /// <param name="ComFtpParam">Strage Data</param>
        /// <returns></returns>
        ///
        public long PutFile(ComFtpData ComFtpParam, ProcType procType = ProcType.PROC_TYPE_NORMAL)
        {
            // Uploads LocalPath\FileName to the server path ModPath+FileName. Returns the number
            // of bytes read from the local file, -2 if no request stream could be opened, and -1
            // for any exception. A user stop also returns the count read so far, so callers must
            // check FlagStop and FlagError to tell a stop from a completed upload.
            formStop StopDialog = m_StopDialog;

            try
            {
                string UriPath = "";
                string LocalFile = "";
                long fileCnt = 0;
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + ComFtpParam.ModPath + ComFtpParam.FileName;
                    Form1.WriteTraceLog("FPT", "PutFile", "Host Connect URI:" + UriPath);
                }
                else
                {
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + ComFtpParam.ModPath + ComFtpParam.FileName;
                    Form1.WriteTraceLog("FPT", "PutFile", "IP Connect URI:" + UriPath);
                }
                //送信ﾌｧｲﾙPath情報の作成
                LocalFile = ComFtpParam.LocalPath + "\\" + ComFtpParam.FileName;
                FileInfo LocalFileInfo = new FileInfo(LocalFile);

                long total_size = 0;

                //接続先情報の作成
                FtpWebRequest ftpreq = (FtpWebRequest)WebRequest.Create(UriPath);
                //ﾀｲﾑｱｳﾄ値の設定
                ftpreq.Timeout = TIME_OUT_VALUE;

                //FTP　接続UserID、パスワードを設定
                ftpreq.Credentials = new NetworkCredential(ComFtpParam.FtpAccount, ComFtpParam.FtpPassword);
                ftpreq.Method = WebRequestMethods.Ftp.UploadFile;

                // Cleared before the request stream is requested, because the wait loop aborts at
                // once if FlagStop is still true from an earlier call.
                this.FlagStop = false;
                this.FlagError = false;

                //ファイルのアップロード処理
                using (Stream st = GetRequestStreamWithDoEvents(ftpreq, ref FlagStop))
                using (FileStream fsread = new FileStream(LocalFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // A null stream means the callback failed or the timeout aborted the request,
                    // since res then stays null. Returning here still lets both using blocks
                    // dispose the local file stream.
                    if (st == null)
                    {
                        Form1.WriteTraceLog("FTP", "PutFile", "GetRequestStreamWithDoEvents ERROR");
                        MessageBox.Show("Communication error: file transfer failed", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.FlagStop = true;
                        this.FlagError = true;
                        return (-2);
                    }

                    // These limits apply to each single Read or Write on the data stream; the 10
                    // second request timeout covers only opening it.
                    st.ReadTimeout = 3000;
                    st.WriteTimeout = 60000;

                    // 65536-byte chunks; the last Read returns fewer bytes and the one after it
                    // returns 0.
                    byte[] putData = new byte[65536];
                    int fileCntIn = 0;

                    TimeSpan DiffTime;
                    double DiffSec = 0;
                    double DepSize = 0;
                    double LeftSize = 0;
                    double Speed = 0;
                    double LeftSec = 0;

                    int LeftHour = 0;
                    int LeftMin = 0;
                    int LeftSerc = 0;

                    //Back用サイズ確保
                    total_size = ComFtpParam.TotalSize;
                    // Progress figures come from the caller's TotalSize, WaitSize and StartTime,
                    // not from this file's length, so the remaining size counts down from WaitSize
                    // and may span more than this one file.
                    LeftSize = ComFtpParam.WaitSize;

                    // In upgrade mode the dialog stays hidden, so no stop button is available to
                    // the user, though flagStop is still polled.
                    if (procType == ProcType.PROC_TYPE_UPGRADE)
                    {
                        StopDialog.Enabled = false;
                        StopDialog.Visible = false;
                    }
                    else
                    {
                        StopDialog.Show();
                    }

                    StopDialog.dispTitle(ComFtpParam.FileName + " File Put Now");

                    // The loop ends after a Read that returns 0; that last pass writes zero bytes
                    // and updates progress once more.
                    do
                    {
                        //ローカルファイルの読み込み
                        fileCntIn = fsread.Read(putData, 0, putData.Length);
                        fileCnt += (long)fileCntIn;

                        //接続先にﾃﾞｰﾀ送信
                        try
                        {
                            // A write failure closes the local file, aborts the request and closes
                            // the stream before rethrowing, and the outer catch then returns -1.
                            st.Write(putData, 0, fileCntIn);
                        }
                        catch (Exception ex)
                        {
                            Form1.WriteTraceLog("FTP", "PutFile", "st.Write exception=" + ex.Message);
                            fsread.Close();
                            ftpreq.Abort();
                            st.Close();
                            throw ex;
                        }

                        // Processes pending window messages so a click on the dialog's stop button
                        // can set its flagStop before the next check.
                        Application.DoEvents();

                        // Breaking here skips the progress update; after the loop a stopped upload
                        // is aborted instead of confirmed.
                        if (StopDialog.flagStop)
                        {
                            this.FlagStop = true;
                            break;
                        }

                        DiffTime = DateTime.Now - ComFtpParam.StartTime;

                        //残サイズ更新
                        LeftSize -= fileCntIn;
                        DepSize = total_size - LeftSize;

                        // Elapsed seconds are rebuilt from the Hours, Minutes and Seconds parts: 1
                        // minute 5 seconds gives 65.
                        DiffSec = DiffTime.Hours * UNIT_HOUR + DiffTime.Minutes * UNIT_MIN + DiffTime.Seconds;

                        // Bytes per second since StartTime, and seconds left at that rate. With
                        // TotalSize 1,000,000 and WaitSize 1,000,000, after 500,000 bytes in 10 s:
                        // DepSize 500,000, Speed 50,000, LeftSec 10.
                        Speed = DepSize / DiffSec;
                        LeftSec = LeftSize / Speed;

                        if (total_size != 0)
                        {
                            // Splits LeftSec into parts: 3725 seconds gives 1 hour, (3725-3600)/60
                            // = 2 minutes, and 3725-3600-120 = 5 seconds.
                            LeftHour = (int)(LeftSec / UNIT_HOUR);
                            LeftMin = (int)((LeftSec - LeftHour * UNIT_HOUR) / UNIT_MIN);
                            LeftSerc = (int)(LeftSec - (LeftHour * UNIT_HOUR) - (LeftMin * UNIT_MIN));
                        }
                        else
                        {
                            LeftHour = 0;
                            LeftMin = 0;
                            LeftSerc = 0;
                        }

                        // Shows, for example, "Send 500,000/1,000,000 bytes  Wait 0:00:10", and
                        // passes done and total byte counts for the progress bar.
                        StopDialog.dispProgress(
                              string.Format("Send {0:#,0}/{1:#,0} bytes", total_size - LeftSize, total_size)
                            + string.Format("  Wait {0:0}:{1:00}:{2:00}", LeftHour, LeftMin, LeftSerc),
                            (long)(total_size - LeftSize), total_size);

                    } while (fileCntIn != 0);  // fileCntInが0の場合は最後まで読み込んだ場合

                    Form1.WriteTraceLog("FPT", "PutFile", "allCnt=" + fileCnt.ToString());
                    fsread.Close();
                    st.Close();
                    // Abort drops a stopped upload. Otherwise GetResponse waits for the server's
                    // completion reply, and an error reply throws into the outer catch, which
                    // returns -1.
                    if (this.FlagStop)
                    {
                        ftpreq.Abort();
                    }
                    else
                    {
                        //転送完了の応答を確認（エラー応答は例外）
                        ftpreq.GetResponse().Close();
                    }
                    GC.Collect();

                }
                return fileCnt;

            }
            catch (System.Exception e)
            {
                // Every failure ends here, from URI building and local file opening through stream
                // writes and the server's final reply. Both flags are set so callers can tell this
                // from a normal return.
                Form1.WriteTraceLog("FTP", "PutFile", " Exception=" + e.Message);
                MessageBox.Show("Communication error: file transfer failed", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FlagStop = true;
                this.FlagError = true;
                return (-1);
            }
        }

        /// <summary>
        /// FTP受信
        /// 指定ファイルを受信する
        /// </summary>
        /// <param name="ComFtpParam">接続先・ﾛｰｶﾙﾊﾟｽ・ﾌｧｲﾙ名の情報</param>
        /// <returns></returns>
        ///
        public long GetFile(ComFtpData ComFtpParam)
        {
            // Downloads the server path ModPath+FileName into LocalPath\FileName, overwriting any
            // local file. Returns the byte count received, including a partial count when stopped,
            // or -1 for any exception. It uses m_StopDialog directly and always shows it.
            formStop StopDialog = m_StopDialog;

            WebRequest ftpreq = null;
            WebResponse ftpres = null;
            Stream ftpresst = null;
            try
            {
                string UriPath = "";
                string LocalFile = "";
                long fileCnt = 0;
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + ComFtpParam.ModPath + ComFtpParam.FileName;
                    Form1.WriteTraceLog("FPT", "GetFile", "Host Connect URI:" + UriPath);
                }
                else
                {
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + ComFtpParam.ModPath + ComFtpParam.FileName;
                    Form1.WriteTraceLog("FPT", "GetFile", "IP Connect URI:" + UriPath);
                }
                //送信ﾌｧｲﾙPath情報の作成
                LocalFile = ComFtpParam.LocalPath + "\\" + ComFtpParam.FileName;
                FileInfo LocalFileInfo = new FileInfo(LocalFile);

                long total_size = 0;
                //接続先情報の作成
                ftpreq = WebRequest.Create(UriPath);
                //ﾀｲﾑｱｳﾄ値の設定
                ftpreq.Timeout = TIME_OUT_VALUE;

                //FTP　接続UserID、パスワードを設定
                ftpreq.Credentials = new NetworkCredential(ComFtpParam.FtpAccount, ComFtpParam.FtpPassword);
                ftpreq.Method = WebRequestMethods.Ftp.DownloadFile;

                // A null result, from timeout or failure, makes GetResponseStream throw on the
                // next line, and the catch turns that into -1.
                ftpres = GetResponseWithDoEvents(ftpreq, ref FlagStop);
                ftpresst = ftpres.GetResponseStream();

                // FileMode.Create truncates or creates the local file before any data arrives, so
                // after a failure or stop it holds only the bytes written so far.
                using (FileStream fswrite = new FileStream(LocalFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    ftpresst.ReadTimeout = 3000;
                    byte[] putData = new byte[65536];
                    int fileCntIn = 0;

                    TimeSpan DiffTime;
                    double DiffSec = 0;
                    double DepSize = 0;
                    double LeftSize = 0;
                    double Speed = 0;
                    double LeftSec = 0;

                    int LeftHour = 0;
                    int LeftMin = 0;
                    int LeftSerc = 0;

                    //Back用サイズ確保
                    total_size = ComFtpParam.TotalSize;
                    LeftSize = ComFtpParam.WaitSize;
                    // Both flags are cleared here, after the response has arrived and the local
                    // file is open.
                    this.FlagStop = false;
                    this.FlagError = false;

                    m_StopDialog.Show();

                    do
                    {
                        //接続先からﾃﾞｰﾀ読み込み
                        fileCntIn = ftpresst.Read(putData, 0, putData.Length);
                        fileCnt += (long)fileCntIn;

                        //ローカルﾌｧｲﾙに書き込み
                        fswrite.Write(putData, 0, fileCntIn);

                        // Lets the dialog's stop button be processed between chunks.
                        Application.DoEvents();

                        if (m_StopDialog.flagStop)
                        {
                            this.FlagStop = true;
                            break;
                        }

                        DiffTime = DateTime.Now - ComFtpParam.StartTime;

                        //残サイズ更新
                        LeftSize -= fileCntIn;
                        DepSize = total_size - LeftSize;

                        DiffSec = DiffTime.Hours * UNIT_HOUR + DiffTime.Minutes * UNIT_MIN + DiffTime.Seconds;

                        Speed = DepSize / DiffSec;
                        // The guard covers the start: if no bytes have moved or no whole second
                        // has passed, Speed is 0, NaN or infinite, and the remaining time then
                        // shows as 0:00:00 instead of an undefined value.
                        LeftSec = (Speed > 0) ? LeftSize / Speed : 0;

                        StopDialog.dispTitle(ComFtpParam.FileName + " File Get Now");
                        LeftHour = (int)(LeftSec / UNIT_HOUR);
                        LeftMin = (int)((LeftSec - LeftHour * UNIT_HOUR) / UNIT_MIN);
                        LeftSerc = (int)(LeftSec - (LeftHour * UNIT_HOUR) - (LeftMin * UNIT_MIN));

                        m_StopDialog.dispProgress(
                                      string.Format("Send {0:#,0}/{1:#,0} bytes", total_size - LeftSize, total_size)
                                    + string.Format("  Wait {0:0}:{1:00}:{2:00}", LeftHour, LeftMin, LeftSerc),
                                    (long)(total_size - LeftSize), total_size);

                    } while (fileCntIn != 0);  // fileCntInが0の場合は最後まで読み込んだ場合

                    // The request is aborted after the data is fully read or the user stops, then
                    // both streams are closed; no completion reply is awaited.
                    ftpreq.Abort();
                    ftpresst.Close();
                    ftpres.Close();
                    Form1.WriteTraceLog("FPT", "GetFile", "allCnt=" + fileCnt.ToString());

                }
                return fileCnt;
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "GetFile", " Exception=" + e.Message);
                MessageBox.Show("Communication error: file transfer failed", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.FlagStop = true;
                this.FlagError = true;
                // The request is aborted only if it was created, so a failure during URI or
                // request setup skips this.
                if (ftpreq != null)
                    ftpreq.Abort();
                return (-1);
            }
        }

        /// <summary>
        /// ディレクトリチェック
        /// 指定ディレクトリにアクセスできるか確認する
        /// </summary>
        /// <param name="ComFtpParam"></param>
        /// <returns></returns>
        ///
        public bool CheckDir(ComFtpData ComFtpParam)
        {
            // Tests whether ModPath can be listed with the given credentials; the listing is
            // fetched but not read. Returns false without a message when the response is null, and
            // false with a message on an exception.
            bool ret = true;
            try
            {
                string UriPath = "";
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + ComFtpParam.ModPath;
                else
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + ComFtpParam.ModPath;

                //接続先情報の作成
                Uri uri = new Uri(UriPath);

                FtpWebRequest ftpreq = (FtpWebRequest)WebRequest.Create(uri);
                string userid = ComFtpParam.FtpAccount;
                string password = ComFtpParam.FtpPassword;
                ftpreq.Credentials = new NetworkCredential(userid, password);
                ftpreq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                // Each request opens a fresh control connection, and the data connection uses
                // passive mode.
                ftpreq.KeepAlive = false;
                ftpreq.UsePassive = true;
                ftpreq.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(ftpreq, ref FlagStop);

                if (response == null)
                    return false;

                response.Close();

                return ret;
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "CheckDir", " Exception=" + e.Message);
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        // FTP処理中にエラーなどでプログラムが終了した場合にサーバ側でファイルが生成されていない場合があるので
        // ファイル削除処理を30秒間、ループ実行する
        public static void DeleteFile_Loop(string filepath)
        {
            //最大30回、削除を繰り返す
            int i = 0;
            // Tries up to 30 deletes, sleeping 1000 ms after each failure, for at most about 30
            // seconds. The trailing-slash rule of DeleteFile applies, and the host comes from the
            // shared instance's ComFtpParam.
            for (i = 0; i < 30; i++)
            {
                //成功すると、ループを抜ける
                if (ORGFTP.Instatnce.DeleteFile(filepath))
                    break;
                //成功しないと1000ミリ秒間、待つ
                System.Threading.Thread.Sleep(1000);
            }
            // i is the zero-based index of the successful attempt, or 30 if every attempt failed.
            Form1.WriteTraceLog("FTP", "DeleteFile_Loop", "LoopCount=" + i.ToString());
        }
        /// <summary>
        /// ファイルリスト取得
        /// 指定ディレクトリのファイルの一覧を取得する
        /// </summary>
        /// <param name="OutDir">一覧</param>
        /// <returns></returns>
        ///
        public bool DispList(string ModPath, ref string OutDir)
        {
            // Lists ModPath on the server named in ComFtpParam. On success OutDir receives the raw
            // LIST text; on failure OutDir is left unchanged and false is returned.
            try
            {
                string UriPath = "";
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + ModPath;
                else
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + ModPath;

                //接続先情報の作成
                Uri uri = new Uri(UriPath);
                string userid = ComFtpParam.FtpAccount;
                string password = ComFtpParam.FtpPassword;


                FtpWebRequest ftpreq = (FtpWebRequest)WebRequest.Create(uri);
                // Only the account name is logged; the password goes into the credential object.
                Form1.WriteTraceLog("FTP", "DispList", " FtpAccount=" + userid);

                ftpreq.Credentials = new NetworkCredential(userid, password);
                ftpreq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                ftpreq.KeepAlive = false;
                ftpreq.UsePassive = true;
                ftpreq.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(ftpreq, ref FlagStop);

                if (response == null)
                {
                    return false;
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    OutDir = reader.ReadToEnd();
                    reader.Close();

                    // Writes the server's status code and text to the console for tracing only.
                    System.Console.WriteLine("{0}: {1}", response.StatusCode, response.StatusDescription);
                    response.Close();
                    return true;
                }
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "DispList(ModPath)", " Exception=" + e.Message);
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        public bool DispList(ComFtpData ifp, ref string OutDir)
        {
            // Same listing as the string overload, but host, path and credentials all come from
            // ifp, and ComFtpParam is not touched.
            try
            {
                string UriPath = "";
                //接続先Path情報の作成
                if (ifp.IfKind == CONNECT_HOST_DOMAIN)
                    UriPath = "ftp://" + ifp.DnsHostName + "." + ifp.DnsDomainName + "/" + ifp.ModPath;
                else
                    UriPath = "ftp://" + ifp.IpAddress + "/" + ifp.ModPath;

                //接続先情報の作成
                Uri uri = new Uri(UriPath);

                FtpWebRequest ftpreq = (FtpWebRequest)WebRequest.Create(uri);
                string userid = ifp.FtpAccount;
                string password = ifp.FtpPassword;
                ftpreq.Credentials = new NetworkCredential(userid, password);
                ftpreq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                ftpreq.KeepAlive = false;
                ftpreq.UsePassive = true;
                ftpreq.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(ftpreq, ref FlagStop);

                if (response == null)
                {
                    return false;
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    OutDir = reader.ReadToEnd();
                    reader.Close();

                    System.Console.WriteLine("{0}: {1}", response.StatusCode, response.StatusDescription);
                    response.Close();
                    return true;
                }
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "DispList(ifp)", " Exception=" + e.Message);
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// ディレクトリ下のすべての階層のファイル・ディレクトリを削除する
        /// あるディレクトリを指定し、そのすべての階層のファイル・ディレクトリを削除する
        ///</summary>
        /// <param name="ifp"></param>
        /// <returns></returns>
        public bool DeletePath(ComFtpData ifp)
        {
            // Deletes every file and subdirectory under ifp.ModPath, depth first, but not the
            // directory ifp.ModPath itself. Any failure stops at once and returns false, and
            // entries already removed stay removed.
            bool ret = false;
            try
            {
                string OutDir = "";
                ret = DispList(ifp, ref OutDir);
                if (!ret)
                    return false;

                // Splitting on CRLF with empty entries removed means each s has at least one
                // character, so s[0] below is valid.
                string[] splitOutDir = OutDir.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                string OldModPath = ifp.ModPath;

                foreach (string s in splitOutDir)
                {
                    string type = "";
                    string flname = "";
                    // flname is filled from the listing line by Common.Instatnce.GetFileInfo.
                    Common.Instatnce.GetFileInfo(s, ref flname, ref type);

                    // In a Unix-style LIST line a leading 'd' marks a directory; other lines are
                    // handled as files.
                    if (s[0].Equals('d'))
                    {
                        // ディレクトリ
                        flname += "/"; // RMDコマンドにはラスト"/"が必要
                        // Example: ModPath "logs/" with entry "old" recurses on "logs/old/", so
                        // the subdirectory is emptied before it is removed below.
                        ifp.ModPath = OldModPath + flname;

                        ret = DeletePath(ifp);
                        if (!ret)
                            return false;
                    }

                    // DeleteFile(string) reads host and credentials from ComFtpParam, so the field
                    // is set to ifp first; it keeps that value after this method returns.
                    ComFtpParam = ifp;
                    Form1.WriteTraceLog("FTP", "DeletePath", "delete file " + ifp.ModPath + flname);
                    // A name ending in "/" (directories) is sent as RMD, others as DELE:
                    // "logs/old/" is removed as a directory, "logs/a.txt" as a file.
                    if (!DeleteFile(OldModPath + flname))
                        return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Form1.WriteTraceLog("FTP", "DeletePath(ifp)", " Exception=" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// ディレクトリ作成（FTPを使用して装置側にディレクトリを作成する）
        ///
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public bool MakeDir(string Path)
        {
            // Sends MKD for Path on the server named in ComFtpParam. Returns true unless the
            // response is null or an exception occurs, and only an exception shows a message.
            bool ret = true;
            try
            {
                string UriPath = "";
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + Path;
                }
                else
                {
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + Path;
                }
                //ftpのuri を作る
                Uri uri = new Uri(UriPath);


                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);
                req.Credentials = new NetworkCredential(ComFtpParam.FtpAccount, ComFtpParam.FtpPassword);
                req.Method = WebRequestMethods.Ftp.MakeDirectory;
                req.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(req, ref FlagStop);

                if (response == null)
                    return false;

                response.Close();
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "MakeDir(Path)", " Exception=" + e.Message);
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }
        public bool MakeDir(ComFtpData ifp)
        {
            // Same MKD request, with host, path and credentials all taken from ifp.
            bool ret = true;
            try
            {
                string UriPath = "";
                //接続先Path情報の作成
                if (ifp.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ifp.DnsHostName + "." + ifp.DnsDomainName + "/" + ifp.ModPath;
                }
                else
                {
                    UriPath = "ftp://" + ifp.IpAddress + "/" + ifp.ModPath;
                }
                //ftpのuri を作る
                Uri uri = new Uri(UriPath);


                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);
                req.Credentials = new NetworkCredential(ifp.FtpAccount, ifp.FtpPassword);
                req.Method = WebRequestMethods.Ftp.MakeDirectory;
                req.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(req, ref FlagStop);

                if (response == null)
                    return false;

                response.Close();
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "MakeDir(ifp)", " Exception=" + e.Message);
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// ファイル名指定メソッド FTPを使用して装置側のファイルを削除する
        ///
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public bool DeleteFile(string Path)
        {
            // Deletes Path on the server named in ComFtpParam, choosing RMD or DELE from the
            // trailing character. Failures are logged but never shown, which suits the silent
            // retries in DeleteFile_Loop. An empty Path throws in Substring and returns false.
            try
            {
                string UriPath = "";
                bool ckflag = false;
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + Path;
                }
                else
                {
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + Path;
                }
                //"/"があると RMD指示（ディレクトリ削除）、"/"がないと DELE指示(ファイル削除)
                if (Path.Substring(Path.Length - 1, 1) == "/")
                    ckflag = true;

                //ftpの作成
                Uri uri = new Uri(UriPath);

                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);
                req.Credentials = new NetworkCredential(ComFtpParam.FtpAccount, ComFtpParam.FtpPassword);
                if (ckflag)
                    req.Method = WebRequestMethods.Ftp.RemoveDirectory;
                else
                    req.Method = WebRequestMethods.Ftp.DeleteFile;
                req.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(req, ref FlagStop);

                if (response == null)
                    return false;

                response.Close();

                return true;
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "DeleteFile(Path)", " Exception=" + e.Message);
                return false;
            }
        }

        public bool DeleteFile(ComFtpData ifp)
        {
            // Same delete with everything taken from ifp; ModPath is the full target and its last
            // character picks RMD or DELE.
            bool ret = true;
            try
            {
                string UriPath = "";
                bool ckflag = false;
                //接続先Path情報の作成
                if (ifp.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ifp.DnsHostName + "." + ifp.DnsDomainName + "/" + ifp.ModPath;
                }
                else
                {
                    UriPath = "ftp://" + ifp.IpAddress + "/" + ifp.ModPath;
                }
                //"/"があると RMD指示（ディレクトリ削除）、"/"がないと DELE指示(ファイル削除)
                if (ifp.ModPath.Substring(ifp.ModPath.Length - 1, 1) == "/")
                    ckflag = true;

                //ftpの作成
                Uri uri = new Uri(UriPath);

                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);
                req.Credentials = new NetworkCredential(ifp.FtpAccount, ifp.FtpPassword);
                if (ckflag)
                    req.Method = WebRequestMethods.Ftp.RemoveDirectory;
                else
                    req.Method = WebRequestMethods.Ftp.DeleteFile;
                req.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(req, ref FlagStop);

                if (response == null)
                    return false;

                response.Close();
            }
            catch (System.Exception e)
            {
                Form1.WriteTraceLog("FTP", "DeleteFile(ifp)", " Exception=" + e.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// FTPファイル情報取得
        /// 指定ファイルパスのサイズを取得する
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public bool GetSize(string Path, ref long size)
        {
            // Asks the server for the file's size with the SIZE command. On success the size is
            // taken from ContentLength; on failure size is left unchanged and false is returned.
            try
            {
                string UriPath = "";
                //接続先Path情報の作成
                if (ComFtpParam.IfKind == CONNECT_HOST_DOMAIN)
                {
                    UriPath = "ftp://" + ComFtpParam.DnsHostName + "." + ComFtpParam.DnsDomainName + "/" + Path;
                }
                else
                {
                    UriPath = "ftp://" + ComFtpParam.IpAddress + "/" + Path;
                }
                //ftpのuri を作る
                Uri uri = new Uri(UriPath);


                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(uri);
                req.Credentials = new NetworkCredential(ComFtpParam.FtpAccount, ComFtpParam.FtpPassword);
                req.Method = WebRequestMethods.Ftp.GetFileSize;
                req.Timeout = TIME_OUT_VALUE;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithDoEvents(req, ref FlagStop);

                if (response == null)
                    return false;

                size = response.ContentLength;
                response.Close();
            }
            catch (Exception e)
            {
                Form1.WriteTraceLog("FTP", "GetSize(Path)", " Exception=" + e.Message);
                MessageBox.Show("Communication error", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }



        /// <summary>
        /// スレッド割り込みで優先処理
        /// </summary>
        /// <param name="req"></param>
        /// <param name="stopFlg"></param>
        /// <returns></returns>
        public WebResponse GetResponseWithDoEvents(WebRequest req, ref bool stopFlg)
        {
            // Runs BeginGetResponse through the message-pumping wait. Returns null when the
            // request timed out, was aborted by stopFlg, or EndGetResponse threw, because res is
            // only assigned on success.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "GetResponseWithDoEvents Start ");

            RequestState ftpout = new RequestState();
            ftpout.req = req;
            // BeginGetResponse();
            requestWithDoEvents<WebResponse>(
                        ftpout.req.BeginGetResponse,
                         this.ResponseCallback<WebResponse>, ftpout, ref stopFlg);

            sw.Stop();
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "GetResponseWithDoEvents End " + sw.ElapsedMilliseconds);
            // The result is read from the state object with 'as', not from requestWithDoEvents'
            // return value, so a missing response reaches the caller as null.
            return ftpout.res as WebResponse;
        }


        /// <summary>
        /// スレッド割り込みで優先処理 転送データ
        /// </summary>
        /// <param name="req"></param>
        /// <param name="stopFlg"></param>
        /// <returns></returns>
        public Stream GetRequestStreamWithDoEvents(WebRequest req, ref  bool stopFlg)
        {
            // Runs BeginGetRequestStream the same way; a null return means no upload stream was
            // obtained.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "GetRequestStreamWithDoEvents Start ");

            RequestState ftpout = new RequestState();
            ftpout.req = req;
            // BeginGetRequestStream
            requestWithDoEvents<Stream>(
                        ftpout.req.BeginGetRequestStream,
                         this.RequestStreamCallback<Stream>, ftpout, ref stopFlg);

            sw.Stop();
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "GetRequestStreamWithDoEvents End " + sw.ElapsedMilliseconds);
            return ftpout.res as Stream;
        }


        /// <summary>
        /// func is a Begin* method of the request and acb the matching callback; state must be a
        /// RequestState, because the timeout handler, the callbacks and the wait loop all share its
        /// req, res and ev.
        /// </summary>
        private T requestWithDoEvents<T>(Func<AsyncCallback, object, IAsyncResult> func,
                                        AsyncCallback acb, object state, ref bool stopflg)
        {
            IAsyncResult ar = null;
            bool aborted = false;

            Stopwatch sw = new Stopwatch();
            sw.Start();
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "requestWithDoEvents Start ");

            RequestState ftpout = (RequestState)state;

            ar = func(
                  acb,
                  state);


            // Waits on the async handle for req.Timeout milliseconds, once only. If the operation
            // completes first the handler gets timedOut false and does nothing; otherwise it
            // aborts the request and releases the wait.
            RegisteredWaitHandle timeoutObj =
                ThreadPool.RegisterWaitForSingleObject(
                      ar.AsyncWaitHandle,
                       this.TimeoutHandler<T>,
                       ftpout,
                       ftpout.req.Timeout,
                       true);

            // Waits in 10 ms slices and pumps window messages between them so the UI stays
            // responsive; the loop ends only when a callback or the timeout handler sets ev.
            while (!ftpout.ev.WaitOne(10))
            {
                // stopflg is a ref to the caller's variable, FlagStop in this class's calls, so a
                // value set by UI code running inside DoEvents is seen here. The request is then
                // aborted once, by the same path as a timeout.
                if (stopflg && !aborted)
                {
                    this.TimeoutHandler<T>(ftpout, true);
                    aborted = true;
                }
                Application.DoEvents();
            }

            // Stops the pending timeout wait so the handler cannot fire after this call has
            // returned.
            timeoutObj.Unregister(null);
            sw.Stop();
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + "requestWithDoEvents End " + sw.ElapsedMilliseconds);
            return (T)ftpout.res;
        }


        private void TimeoutHandler<T>(Object state, bool timedOut)
        {
            Console.WriteLine("TimeoutHandler Start");
            // timedOut is false when the async handle is signalled before the timeout, and then
            // nothing needs doing.
            if (timedOut)
            {
                RequestState roState = (RequestState)state;

                // タイムアウト時はリクエストを中断して待ちを解除する
                roState.req.Abort();
                // Abort makes the pending End* call in the callback throw; setting ev here frees
                // the wait loop without waiting for that callback.
                roState.ev.Set();
                Console.WriteLine("Abort");
            }
            Console.WriteLine("TimeoutHandler End");
        }

        /// <summary>
        /// Runs on a thread-pool thread when BeginGetResponse completes or is aborted. ev is set on
        /// both paths so the wait loop always ends, and res stays null on failure.
        /// </summary>
        private void ResponseCallback<T>(IAsyncResult ar)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " ResponseCallback start");

            RequestState ftpout = (RequestState)ar.AsyncState;

            try
            {
                // WebResponseを取得.
                ftpout.res = ftpout.req.EndGetResponse(ar);
            }
            catch (Exception e)
            {
                Console.WriteLine("ResponseCallback " + e.Message);
                ftpout.ev.Set();
                return;
            }

            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " ResponseCallback end");
            ftpout.ev.Set();
        }

        /// <summary>
        /// Same pattern for BeginGetRequestStream: it stores the upload stream in res, or leaves
        /// res null when EndGetRequestStream throws.
        /// </summary>
        private void RequestStreamCallback<T>(IAsyncResult ar)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " RequestStreamCallback start");

            RequestState ftpout = (RequestState)ar.AsyncState;

            try
            {
                // RequestStreamを取得.
                ftpout.res = ftpout.req.EndGetRequestStream(ar);
            }
            catch (Exception e)
            {
                Console.WriteLine("RequestStreamCallback " + e.Message);
                ftpout.ev.Set();
                return;
            }

            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " RequestStreamCallback end");
            ftpout.ev.Set();
        }

        /// <summary>
        /// Must run before PutFile or GetFile; each call replaces the dialog with a new one.
        /// </summary>
        public void StopDialogCreate()
        {
            m_StopDialog = new QuaveVex.formStop();
        }
        /// <summary>
        /// Closes the current dialog; a later transfer needs StopDialogCreate again to get an open
        /// one.
        /// </summary>
        public void StopDialogClose()
        {
            m_StopDialog.Close();
        }
    }
}
