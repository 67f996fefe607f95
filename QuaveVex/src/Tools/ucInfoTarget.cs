using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// One MN8116A target's line of the MPS information (serial, bank, versions, run time, MAC)
    /// </summary>
    public partial class ucInfoTarget : UserControl
    {
        public ucInfoTarget()
        {
            InitializeComponent();
        }

        public LabelControl MpsInfoModTrgLabel
        {
            get { return lblInfoTrg; }
        }
    }
}
