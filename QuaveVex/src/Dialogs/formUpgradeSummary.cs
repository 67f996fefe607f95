using System;
using System.Threading;
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// Progress and summary of a firmware upgrade (shown modeless; the summary grid at the end)
    /// </summary>
    public partial class formUpgradeSummary : Form
    {
        public bool m_isStop = false;
        private bool m_isOK = false;
        private int m_cntDown;
        private bool m_cntDownConnect;
        private Action m_onTimeout;

        public formUpgradeSummary()
        {
            InitializeComponent();
        }

        public void AddResult(string unitSn, string moduleSn, string resultMsg, string packageVer, string fpgaVer)
        {
            dgvSummary.Rows.Add(unitSn, moduleSn, resultMsg, packageVer, fpgaVer);
        }

        public void initProgress(int max)
        {
            prgProgress.Maximum = Math.Max(1, max);
            prgProgress.Value = 0;
        }

        public void setProgress(int value)
        {
            prgProgress.Value = Math.Max(0, Math.Min(value, prgProgress.Maximum));
            Refresh();
        }

        public void startBlink(int ms)
        {
            tmrBlink.Interval = ms;
            tmrBlink.Start();
        }

        public void stopBlink()
        {
            tmrBlink.Stop();
            lblAttention.Visible = true;
        }

        /// <summary>
        /// Counts seconds down in lblPingConnectTimer (connect phase) or lblPingDisConnectTimer, calls onTimeout at 0
        /// </summary>
        public void startCntDown(bool connectPhase, int seconds, Action onTimeout)
        {
            m_cntDownConnect = connectPhase;
            m_cntDown = seconds;
            m_onTimeout = onTimeout;
            DispCntDown();
            tmrCntDown.Start();
        }

        public void stopCntDown()
        {
            tmrCntDown.Stop();
        }

        /// <summary>
        /// Pumps messages until OK is clicked (the form is already shown)
        /// </summary>
        public void waitBtnOKClick()
        {
            while (!m_isOK && !IsDisposed)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private void DispCntDown()
        {
            Label timer = m_cntDownConnect ? lblPingConnectTimer : lblPingDisConnectTimer;
            timer.Text = string.Format("{0:00}:{1:00}", m_cntDown / 60, m_cntDown % 60);
        }

        private void tmrCntDown_Tick(object sender, EventArgs e)
        {
            if (m_cntDown > 0)
            {
                m_cntDown--;
            }
            DispCntDown();
            if (m_cntDown == 0)
            {
                tmrCntDown.Stop();
                m_onTimeout();
            }
        }

        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            lblAttention.Visible = !lblAttention.Visible;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            m_isStop = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_isOK = true;
        }
    }
}
