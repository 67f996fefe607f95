using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// "Please wait" while information is read (shown modeless; the caller sets Text)
    /// </summary>
    public partial class FormGetInformation : Form
    {
        public FormGetInformation()
        {
            InitializeComponent();
        }
    }
}
