using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class MpsSettingsTests
    {
        [Fact]
        public void Apply_SetsTheNewTargetIpOnTheModule()
        {
            try
            {
                Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
                using (Form1 f = new Form1())
                {
                    f.SearchUnits();
                    MpsSettings screen = OpenScreen(f);
                    ucSetModule module1 = (ucSetModule)Field(screen, "ucSetModule1");
                    Assert.Equal("192.168.1.11", module1.GetNewIpValue(0));

                    module1.SetNewIpValue(0, "192.168.1.50");
                    Call(screen, "btnMpsSetApply_Click");

                    string reply;
                    Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.1.1"), "MPS_TARGET_IP?", out reply, "1"));
                    Assert.Equal("192,168,1,50", reply);
                }
            }
            finally
            {
                NIVISA.Instatnce.ComClose_processed();
                Instruments.Start(Instruments.Unit1);
            }
        }

        [Fact]
        public void Apply_RefusesAnEmptyIpField()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            using (Form1 f = new Form1())
            {
                f.SearchUnits();
                MpsSettings screen = OpenScreen(f);
                ((ucSetModule)Field(screen, "ucSetModule2")).SetNewIpValue(1, "");

                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Call(screen, "btnMpsSetApply_Click");
                    Assert.Equal(new[] { "IP address or subnet mask is not input." }, boxes.Texts);
                }
                string reply;
                Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.1.2"), "MPS_TARGET_IP?", out reply, "2"));
                Assert.Equal("192,168,2,12", reply);
            }
        }

        static MpsSettings OpenScreen(Form1 f)
        {
            Call(f, "btnMpsSettings_Click");
            return (MpsSettings)((Panel)Field(f, "pnlScreen")).Controls[0];
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, System.EventArgs.Empty });
        }
    }
}
