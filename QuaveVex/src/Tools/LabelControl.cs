using System.Windows.Forms;

namespace QuaveVex
{
    public class LabelControl : Label
    {
    }

    public class GroupBoxControl : GroupBox
    {
    }
}
