/*
 * Shows the transferred file size and the required space in bytes, in read-only boxes that callers
 * fill directly.
 */
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class ucStrageError : UserControl
    {
        public ucStrageError()
        {
            InitializeComponent();
        }
    }
}
