using System;
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// Progress of a long operation with a Stop button (shown modeless)
    /// </summary>
    public partial class formStop : Form
    {
        public bool flagStop = false;

        public formStop()
        {
            InitializeComponent();
        }

        public void dispTitle(string title)
        {
            lblTitle.Text = title;
            Refresh();
        }

        public void dispProgress(string text, long value, long max)
        {
            lblProgress.Text = text;
            prgProgress.Maximum = (int)Math.Max(1, Math.Min(max, int.MaxValue));
            prgProgress.Value = (int)Math.Max(0, Math.Min(value, prgProgress.Maximum));
            Refresh();
        }

        public void SetStopBtnVisible(bool visible)
        {
            btnStop.Visible = visible;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            flagStop = true;
        }
    }
}
