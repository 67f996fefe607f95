using System.Drawing;
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// OK / NG of one check (-1: blank, 0: OK, 1: NG)
    /// </summary>
    public partial class ucOkNg : UserControl
    {
        public ucOkNg()
        {
            InitializeComponent();
        }

        public Label Label
        {
            get { return lblOkNg; }
        }

        public void SetOkNg(int okNg)
        {
            if (okNg == 0)
            {
                lblOkNg.Text = "OK";
                lblOkNg.ForeColor = Color.Black;
            }
            else if (okNg == 1)
            {
                lblOkNg.Text = "NG";
                lblOkNg.ForeColor = Color.Red;
            }
            else
            {
                lblOkNg.Text = "";
                lblOkNg.ForeColor = Color.Black;
            }
        }

        public string GetText()
        {
            return lblOkNg.Text;
        }
    }
}
