/*
 * A user control that shows one module's band and full calibration status as two labels in a group
 * box titled "Module N", where N is the zero-based module number plus one. SetUsage with a
 * strInforUsage turns integer codes into label text, colour and font style through SetUsaLabel.
 * ClearUsage resets both labels to "---". GetCalResult reads the current label texts back. The
 * properties expose the inner controls so callers can change them directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class ucInforUsage : UserControl
    {
        /// <summary>
        /// ModNo is zero-based, and BandCal and FullCal hold the codes that SetUsaLabel reads.
        /// </summary>
        public struct strInforUsage
        {
            public int ModNo;
            public int BandCal;
            public int FullCal;
        };

        public ucInforUsage()
        {
            InitializeComponent();
        }
        //------------------------------------------------------------------
        //  Usage Group Box
        //------------------------------------------------------------------
        public GroupBox grpInforUsageGroupBox
        {
            get
            { return grpInforUsage; }
        }
        //------------------------------------------------------------------
        //  Full Cal Label
        //------------------------------------------------------------------
        public Label lblFullCalLabel
        {
            get
            { return lblFullCal; }
        }
        //------------------------------------------------------------------
        //  Band Cal Label
        //------------------------------------------------------------------
        public Label lblBandCalLabel
        {
            get
            { return lblBandCal; }
        }
        //------------------------------------------------------------------
        //  Variable
        //------------------------------------------------------------------
        public strInforUsage InforUsage;
        //------------------------------------------------------------------
        // Settings
        //------------------------------------------------------------------
        public void SetUsage(int ModNo)
        {
            // This overload changes only the title, e.g. ModNo 0 gives "Module 1", and leaves both
            // labels as they are.
            grpInforUsage.Text = "Module " + string.Format("{0}", ModNo+1);
        }
        //------------------------------------------------------------------
        // Settings
        //------------------------------------------------------------------
        public void SetUsage(strInforUsage iUsage)
        {
            grpInforUsage.Text = "Module " + string.Format("{0}", iUsage.ModNo + 1);
            // The band label is set first, then the full label.
            SetUsaLabel(lblBandCal, iUsage.BandCal);
            SetUsaLabel(lblFullCal, iUsage.FullCal);
        }
        //------------------------------------------------------------------
        // Settings 1Label
        //------------------------------------------------------------------
        private void SetUsaLabel(Label olbl, int ical)
        {
            // Codes map as follows: any negative is "---", 0 is "Pass", 1 is a red bold "Fail" and
            // 2 is "UNEXECUTED". Codes above 2 fall through to these defaults, giving empty black
            // regular text.
            string stxt = "";
            Color scolor = Color.Black;
            FontStyle wFontStyle = FontStyle.Regular;
            // Non = ' - - - '
            if (ical < 0)
            {
                stxt = "---";
                scolor = Color.Black;
                wFontStyle = FontStyle.Regular;
            }
            // The conditions cannot overlap, so these separate ifs act like an else-if chain.
            if (ical == 0)
            {
                stxt = "Pass";
                scolor = Color.Black;
                wFontStyle = FontStyle.Regular;
            }
            if (ical == 1)
            {
                stxt = "Fail";
                scolor = Color.Red;
                wFontStyle = FontStyle.Bold;
            }

            // add.V1.20.04
            if (ical == 2)
            {
                stxt = "UNEXECUTED";
                scolor = Color.Black;
                wFontStyle = FontStyle.Regular;
            }

            olbl.Text = stxt;
            olbl.ForeColor = scolor;
            // A new 9-point Font is created on every call, with only its style varying.
            olbl.Font = new Font("MS UI Gothic", 9, wFontStyle);

        }
        //------------------------------------------------------------------
        // Clear
        //------------------------------------------------------------------
        public void ClearUsage(int ModNo)
        {
            // Produces the same labels as SetUsage with both codes negative.
            grpInforUsage.Text = "Module " + string.Format("{0}", ModNo + 1);

            lblBandCal.Text = "---";
            lblBandCal.ForeColor = Color.Black;
            lblBandCal.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);

            lblFullCal.Text = "---";
            lblFullCal.ForeColor = Color.Black;
            lblFullCal.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
        }

        public struct strResultUsage
        {
            public string BandCal;
            public string FullCal;
        };

        public void GetCalResult(out strResultUsage rsltCal)
        {
            // Returns the shown text rather than the codes, e.g. "Pass" or "---". Labels never set
            // still hold the designer's "UNEXECUTED".
            rsltCal.BandCal = lblBandCal.Text;
            rsltCal.FullCal = lblFullCal.Text;

        }
    }
}
