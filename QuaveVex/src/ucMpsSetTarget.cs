/*
 * Wraps one target row and exposes its title label so a parent control can set it.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using MpsUpgrade;

namespace QuaveVex
{
    public partial class ucMpsSetTarget : UserControl
    {
        public ucMpsSetTarget()
        {
            InitializeComponent();
        }

        public LabelControl MpsSetModTrgLabel
        {
            get{ return lblSetTrg; }
        }
    }
}
