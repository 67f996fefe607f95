using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class LicenseTests
    {
        const string Area = "/tmp/qv-instrument/6201234567/";

        static string LicenceFolder(params string[] serials)
        {
            string dir = Path.Combine(Path.GetTempPath(), "qv-license-test");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(dir);
            foreach (string sn in serials)
            {
                File.WriteAllText(Path.Combine(dir, sn + ".lic"),
                    "<License>\r\n<ProductType Value=\"MU\" />\r\n<SerialNumber Value=\"" + sn + "\" />\r\n</License>\r\n");
            }
            return dir;
        }

        /// <summary>Opens the screen through the main window's button, shows the folder and registers all its files</summary>
        static void Register(string folder)
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" };
            using (Form1 f = new Form1())
            {
                f.SearchUnits();
                Click(f, "btnLicense");
                AllLicense screen = (AllLicense)f.Controls.Find("pnlScreen", true)[0].Controls[0];
                screen.ClearDisp(folder, "Register Licenses");
                DataGridView list = (DataGridView)screen.Controls.Find("lstPcDir", true)[0];
                foreach (DataGridViewRow row in list.Rows)
                {
                    row.Selected = !row.Cells[0].Value.ToString().EndsWith("\\");
                }
                Click(screen, "btnEntry");
            }
        }

        static void Click(Control parent, string button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(parent.Controls.Find(button, true)[0], new object[] { EventArgs.Empty });
        }

        [Fact]
        public void LicencesOfTwoModules_ArePutAndRefusedByKeyCheck()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Register(LicenceFolder("6201000001", "6207000001"));
                Assert.Equal(2, boxes.Texts.FindAll(t => t == StringResources.MSG_031).Count);
            }
            Assert.True(File.Exists(Area + "6201000001/install/license/6201000001.lic"));
            Assert.True(File.Exists("/tmp/qv-instrument/6207654321/6207000001/install/license/6207000001.lic"));
            Instruments.Start(Instruments.Unit1, Instruments.Unit2);
        }

        [Fact]
        public void LicenceOfNoUnit_IsRefusedBeforeAnyTransfer()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Register(LicenceFolder("6209999999"));
                Assert.Contains(string.Format(StringResources.FMSG_014, "6209999999.lic"), boxes.Texts);
            }
            Assert.Empty(Directory.GetFiles(Area + "6201000001/install/license"));
            Assert.Empty(Directory.GetFiles(Area + "6201000002/install/license"));
            Assert.Empty(Directory.GetFiles("/tmp/qv-instrument/6207654321/6207000001/install/license"));
        }
    }
}
