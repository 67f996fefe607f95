/*
 * Shows one set of version strings, for the chassis or for one module, in a group of labels.
 * Callers assign InforVer and then call SetVer to copy it into the labels, or ClearVer to blank
 * them; both methods retitle the group from ModNo. GetResultVer reads the values back from the
 * label texts, not from the stored struct, so it returns whatever the labels show and takes only
 * ModNo from InforVer.
 */
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// Versions of the chassis (ModNo 0) or of one module (ModNo 1-4)
    /// </summary>
    public partial class ucInforVer : UserControl
    {
        /// <summary>
        /// ModNo 0 selects the Chassis title; any other value is shown as Module followed by the
        /// number.
        /// </summary>
        public struct strInforVer
        {
            public int ModNo;
            public string ModName;
            public string ModSn;
            public string OsVer;
            public string FpgaVer;
            public string FirmVer;
            public string AudioFirmVer;
            public string PackVer;
            public string ActApl;
        }

        private strInforVer m_inforVer = new strInforVer();

        /// <summary>
        /// Because this is a struct, the value is copied in both directions. Changing a field of
        /// the returned value does not change the control; assign the whole struct back and call
        /// SetVer.
        /// </summary>
        public strInforVer InforVer
        {
            get { return m_inforVer; }
            set { m_inforVer = value; }
        }

        /// <summary>
        /// Give outside code, such as a derived control, access to the designer's labels and group
        /// box.
        /// </summary>
        public Label lblModelNameLabel { get { return lblModelName; } }
        public Label lblSnLabel { get { return lblSn; } }
        public Label lblOsVerLabel { get { return lblOsVer; } }
        public Label lblFpgaVerLabel { get { return lblFpgaVer; } }
        public Label lblFirmVerLabel { get { return lblFirmVer; } }
        public Label lblAudioFirmVerLabel { get { return lblAudioFirmVer; } }
        public Label lblPackVerLabel { get { return lblPackVer; } }
        public Label lblActAplLabel { get { return lblActApl; } }
        public GroupBox grpBoxInfoVerGroupBox { get { return grpBoxInfoVer; } }

        public ucInforVer()
        {
            InitializeComponent();
        }

        public void SetVer()
        {
            SetTitle();
            lblModelName.Text = m_inforVer.ModName;
            lblSn.Text = m_inforVer.ModSn;
            lblOsVer.Text = m_inforVer.OsVer;
            lblFpgaVer.Text = m_inforVer.FpgaVer;
            lblFirmVer.Text = m_inforVer.FirmVer;
            lblAudioFirmVer.Text = m_inforVer.AudioFirmVer;
            lblPackVer.Text = m_inforVer.PackVer;
            lblActApl.Text = m_inforVer.ActApl;
        }

        public void ClearVer()
        {
            SetTitle();
            lblModelName.Text = "";
            lblSn.Text = "";
            lblOsVer.Text = "";
            lblFpgaVer.Text = "";
            lblFirmVer.Text = "";
            lblAudioFirmVer.Text = "";
            lblPackVer.Text = "";
            lblActApl.Text = "";
        }

        public void GetResultVer(out strInforVer rsltVer)
        {
            rsltVer.ModNo = m_inforVer.ModNo;
            rsltVer.ModName = lblModelName.Text;
            rsltVer.ModSn = lblSn.Text;
            rsltVer.OsVer = lblOsVer.Text;
            rsltVer.FpgaVer = lblFpgaVer.Text;
            rsltVer.FirmVer = lblFirmVer.Text;
            rsltVer.AudioFirmVer = lblAudioFirmVer.Text;
            rsltVer.PackVer = lblPackVer.Text;
            rsltVer.ActApl = lblActApl.Text;
        }

        private void SetTitle()
        {
            // For example, ModNo 3 gives the title Module 3.
            grpBoxInfoVer.Text = (m_inforVer.ModNo == 0) ? "Chassis" : "Module " + m_inforVer.ModNo;
        }
    }
}
