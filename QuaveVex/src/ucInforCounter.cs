/*
 * Shows two 64-bit counters for one module in a group box titled with ModNo + 1, so module 0
 * appears as "Module 1". The public InforCounter field is filled first, then SetInforCnt formats
 * both values into the labels. ClearInforCnt blanks them, and GetInforCnt reads back the label
 * text rather than the numbers.
 */
using System;
using System.Windows.Forms;



namespace QuaveVex {
    public partial class ucInforCounter : UserControl {
        //********構造体・定数宣言*****************************
        public struct strInforCounter {
            /// <summary>
            /// Raw values; SetInforCnt shows any negative value as "---".
            /// </summary>
            public System.Int64 RemoveCnt;
            public System.Int64 PowerOnCnt;
        }

        /// <summary>
        /// Text copy of the two labels, as returned by GetInforCnt.
        /// </summary>
        public struct strRsltCounter {
            public System.String RemoveCnt;
            public System.String PowerOnCnt;
        }

        //********プロパティ***********************************
        public System.Windows.Forms.GroupBox grpInforCounterGroupBox {
            get { return grpInforCounter; }
        }

        public System.Windows.Forms.Label lblRemoveCntLabel {
            get { return lblRemoveCnt; }
        }

        public System.Windows.Forms.Label lblPwrOnCntLabel {
            get { return lblPwrOnCnt; }
        }

        //********変数宣言*************************************
        public strInforCounter InforCounter = new strInforCounter();

        //********パブリックメソッド***************************
        public ucInforCounter() {
            InitializeComponent();
        }


        //****************************************
        public void SetInforCnt(System.Int32 ModNo) {
            //カウント値情報を表示
            // 'Grp boxに表示
            grpInforCounter.Text = "Module " + string.Format("{0}", ModNo + 1);
            // Both values go through MakeDispData, so each label holds a number, "---" or "***".
            lblRemoveCnt.Text = MakeDispData(InforCounter.RemoveCnt);
            lblPwrOnCnt.Text = MakeDispData(InforCounter.PowerOnCnt);
        }

        //****************************************
        string MakeDispData(System.Int64 cnt) {
            //カウント値の表示用文字列を生成
            System.String tmpStr = "";

            // Negative counts are shown as a fixed placeholder instead of a signed number.
            if (cnt < 0) {
                //負の値の場合
                //"-"x{3}の固定文字列を取得
                return "---";
            }

            tmpStr = string.Format("{0}", cnt);

            // Text longer than ten characters is replaced by "***": 9999999999 (ten digits) is
            // shown as is, 10000000000 (eleven) is not.
            if (tmpStr.Length > 10) {
                return "***";
            } else {
                return tmpStr;
            }
        }

        //****************************************
        public void ClearInforCnt(int ModNo) {
            //カウント値情報をクリア
            // 'Grp boxに表示
            grpInforCounter.Text = "Module " + string.Format("{0}", ModNo + 1);
            // Blank labels are what GetInforCnt later returns as empty strings.
            lblRemoveCnt.Text = "";
            lblPwrOnCnt.Text = "";
        }

        //****************************************
        public void GetInforCnt(out strRsltCounter rsltInfor) {
            // Copies the displayed text, so the result may be "---", "***" or empty rather than a
            // number.
            rsltInfor.RemoveCnt = lblRemoveCnt.Text;
            rsltInfor.PowerOnCnt = lblPwrOnCnt.Text;
        }

    }
}
