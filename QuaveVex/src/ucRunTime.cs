/*
 * Shows the runtime of one chassis or module, counted in minutes, as a group caption and a label
 * in day hour:minute form. Callers fill InforRunTime, then call SetRunTime to draw it or
 * ClearRunTime to blank the value. Both methods set the caption from ModNo. GetRunTime reads back
 * whatever text the label currently holds.
 */
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class ucRunTime : UserControl
    {
        /// <summary>
        /// 1440 minutes per day, used with MIN_TO_HOUR to split RunningTime into days, hours and
        /// minutes.
        /// </summary>
        private const int MIN_TO_DAY = 60 * 24;
        private const int MIN_TO_HOUR = 60;

        // ランタイム情報表示領域情報用構造体
        public struct strRsltRunTime
        {
           public string RunningTime;		//ランタイム情報
        }

        // ランタイム情報表示領域情報用構造体
        public struct strRunTime
        {
            public int ModNo; // (N9038): モジュール番号（0：シャーシ、1～：モジュール番号）
            public long RunningTime; // (N9038): ランタイム情報
        }

        /// <summary>
        /// A public field, not a property, so callers can set ModNo and RunningTime in place before
        /// calling SetRunTime.
        /// </summary>
        public strRunTime InforRunTime = new strRunTime();

        public System.Windows.Forms.GroupBox grpRunTimeGroupBox
        {
            get { return grpRunTime; }
        }

        public System.Windows.Forms.Label lblRunTimeChsLabel
        {
            get { return lblRunTimeChs; }
        }

        public ucRunTime()
        {
            InitializeComponent();
        }

        public void SetRunTime()
        {
            string strTime = "";

            // ランタイム情報をセット
            if (InforRunTime.ModNo == 0)
            {
                grpRunTime.Text = "Chassis";
            }
            else
            {
                grpRunTime.Text = "Module " + string.Format("{0}", InforRunTime.ModNo);
            }

            // A negative runtime is shown as "---" instead of a time.
            if (InforRunTime.RunningTime < 0)
            {
                lblRunTimeChs.Text = "---";
            }
            else
            {
                strTime = string.Format("{0}", InforRunTime.RunningTime);

                // A value of more than ten digits (10,000,000,000 minutes or more) is shown as
                // "***" instead of being split up.
                if (strTime.Length > 10)
                {
                    lblRunTimeChs.Text = "***";
                }
                else
                {
                    long dday = 0;
                    long hour = 0;
                    long min  = 0;

                    // Example: 1505 gives dday 1, hour (1505-1440)/60 = 1 and min 5, shown as "1
                    // 01:05". 65 gives dday 0 and is shown as "01:05".
                    dday = InforRunTime.RunningTime / MIN_TO_DAY;
                    if (dday > 0)
                    {
                        hour = (InforRunTime.RunningTime - MIN_TO_DAY * dday) / MIN_TO_HOUR;
                        min = InforRunTime.RunningTime - MIN_TO_DAY * dday - hour * MIN_TO_HOUR;
                        lblRunTimeChs.Text = string.Format("{0:0} {1:00}:{2:00}", dday, hour, min);
                    }
                    else
                    {
                        hour = InforRunTime.RunningTime / MIN_TO_HOUR;
                        min = InforRunTime.RunningTime - hour * MIN_TO_HOUR;
                        lblRunTimeChs.Text = string.Format("{0:00}:{1:00}", hour, min);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the caption in step with ModNo but leaves the value label empty.
        /// </summary>
        public void ClearRunTime()
        {
            // (N9038): モジュール番号をセット
            if (InforRunTime.ModNo == 0)
            {
                grpRunTime.Text = "Chassis";
            }
            else
            {
                grpRunTime.Text = "Module " + string.Format("{0}", InforRunTime.ModNo);
            }

            // ランタイム情報を消去
            lblRunTimeChs.Text = "";
        }

        // 測定結果取得
        public void GetRunTime(out strRsltRunTime rsltRun)
        {
            // Returns the text on screen, so it may be "---", "***" or, after ClearRunTime, an
            // empty string, and not the raw number.
            rsltRun.RunningTime = lblRunTimeChs.Text;
        }

    }

}
