using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class MaintenanceInfoTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        static void Click(Button button)
        {
            typeof(Button).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Searches the addresses and clicks "Maintenance Information" for the first unit</summary>
        static MaintenanceInfo Open(Form1 form, params string[] addresses)
        {
            Form1.IP_BUF = addresses;
            form.SearchUnits();
            Click(Field<Button>(form, "btnMaintenanceInfo"));
            return (MaintenanceInfo)Field<Panel>(form, "pnlScreen").Controls[0];
        }

        static ucInforVer.strInforVer Ver(MaintenanceInfo screen, string name)
        {
            ucInforVer.strInforVer ver;
            Field<ucInforVer>(screen, name).GetResultVer(out ver);
            return ver;
        }

        static string Text(MaintenanceInfo screen, string name)
        {
            return Field<Control>(screen, name).Text;
        }

        [Fact]
        public void Screen_ShowsTheUnitAndBothModulesAsTheInstrumentHoldsThem()
        {
            try
            {
                string reply;
                Assert.True(NIVISA.Instatnce.ComAutoWrite(Instruments.Module("198.18.1.1"), "IPV6_STATIC_DEFAULTROUTER", "2001:db8::1"));
                Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.1.1"), "IPV6_STATIC_DEFAULTROUTER?", out reply));
                using (Form1 form = new Form1())
                {
                    MaintenanceInfo screen = Open(form, "198.18.1.1", "198.18.1.2");

                    ucInforVer.strInforVer chassis = Ver(screen, "ucInforVerChs");
                    Assert.Equal(new[] { "MT8870A", Instruments.Unit1, "06.00.01" }, new[] { chassis.ModName, chassis.ModSn, chassis.FpgaVer });
                    ucInforVer.strInforVer m1 = Ver(screen, "ucInforVerM1");
                    Assert.Equal(new[] { "MU887000A", "6201000001", "4.19.0", "01.00.00", "01.03.00", "MX887000A" },
                                 new[] { m1.ModName, m1.ModSn, m1.OsVer, m1.FpgaVer, m1.PackVer, m1.ActApl });
                    Assert.Equal("6201000002", Ver(screen, "ucInforVerM2").ModSn);
                    Assert.Equal("", Ver(screen, "ucInforVerM3").ModSn);

                    ucInforSelf.strResultSelf self1, self2;
                    Field<ucInforSelf>(screen, "ucInforSelfM1").GetSelf(out self1);
                    Field<ucInforSelf>(screen, "ucInforSelfM2").GetSelf(out self2);
                    Assert.Equal("OK", Field<ucOkNg>(screen, "ucOkNgE2promCheck").GetText());
                    Assert.Equal(new[] { "OK", "OK", "OK" }, new[] { self1.E2prom, self1.AudioMem, self2.FpgaConfig });
                    Assert.Equal("", self2.AudioMem);        // no audio board: 10 fields

                    ucInforCounter.strRsltCounter count2;
                    Field<ucInforCounter>(screen, "ucInforCounterM2").GetInforCnt(out count2);
                    Assert.Equal(new[] { "100", "50", "5" }, new[] { Text(screen, "lblPwrOnCnt"), count2.PowerOnCnt, count2.RemoveCnt });

                    Assert.Equal(new[] { "198.18.1.1", "198.18.1.2", "198.18.1.103", "255.255.255.0", "198.18.1.2", "2", "mt8870a-a", "35.0", "40.0", "" },
                                 new[] { "lblIpAddrM1", "lblIpAddrM2", "lblIpAddrM3", "lblSubnetMask", "lblIpAddrCurrentM2", "lblGpibAddrM2",
                                         "txtDnsHostName", "lblTempChs", "lblTempM2", "lblTempM3" }.Select(n => Text(screen, n)).ToArray());
                    // IPv6 router set but not applied yet (no NETRESTART): the setting shows, the current one is none
                    Assert.Equal(new[] { reply, "" }, new[] { Text(screen, "lblDefaultRouterV6"), Text(screen, "lblDefaultRouterCurrentV6") });
                    Assert.Contains("MU887000A-002", Field<ListBox>(screen, "txtLicenseInfo").Items.Cast<string>());
                }
            }
            finally
            {
                Instruments.Start(Instruments.Unit1);
            }
        }

        [Fact]
        public void Export_WritesTheValuesShownIntoTheLogFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qv-maintinfo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (Form1 form = new Form1())
            using (Timer save = new Timer())
            {
                MaintenanceInfo screen = Open(form, "198.18.1.1", "198.18.1.2");
                Field<SaveFileDialog>(screen, "m_saveFileDialog").InitialDirectory = dir;
                // the file dialog is modal: press its Save button
                save.Interval = 200;
                save.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Export Log File").ToList())
                    {
                        dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
                };
                save.Start();
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Click(Field<Button>(screen, "btnSaveLog"));
                    string file = Directory.GetFiles(dir).Single();
                    string name = Path.GetFileName(file);
                    Assert.Matches(new Regex(@"^UT_6201234567_\d{14}\.log$"), name);
                    Assert.Equal(new[] { "Information data save:" + name }, boxes.Texts);

                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal("FILE_NAME:" + name, lines[0]);
                    foreach (string line in new[] { "CHASSIS_EEPROM_CHECK,OK", "MODULE1_AUDIO-MEMORY_CHECK,OK", "MODULE2_AUDIO-MEMORY_CHECK,",
                        "CHASSIS_POWER-ON-COUNT,100", "MODULE2_MOD-INSERTION,5", "MODULE1_BAND-CAL,Pass", "CHASSIS_S/N,6201234567",
                        "MODULE2_S/N,6201000002", "MODULE1_PACKAGE-VER,01.03.00", "MODULE3_S/N,", "MODULE2_IP-ADDR_V4,198.18.1.2",
                        "SUBNET-MASK_V4,255.255.255.0", "HOSTNAME,mt8870a-a", "MODULE1_GPIB-ADDR,1", "CHASSIS_TEMP[DEG],35.0", "MT8870A-001" })
                    {
                        Assert.Contains(line, lines);
                    }
                }
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void NoModuleReachable_LeavesTheScreenBlankWithItsMessage()
        {
            using (Form1 form = new Form1())
            {
                Form1.IP_BUF = new[] { "198.18.2.1" };
                form.SearchUnits();
                // the module no longer answers at its address (a free address of its unit's network: nothing leaves the machine)
                Form1.UnitParam[0].ModuleParam[0].IpAddress_Current = "198.18.2.9";
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Click(Field<Button>(form, "btnMaintenanceInfo"));
                    Assert.Equal(new[] { "The module was not found.  Check the connection." }, boxes.Texts);
                }
                MaintenanceInfo screen = (MaintenanceInfo)Field<Panel>(form, "pnlScreen").Controls[0];
                Assert.Equal("", Ver(screen, "ucInforVerM1").ModSn);
                Assert.Equal(new[] { "", "", "" }, new[] { "lblReportTime", "lblPwrOnCnt", "lblIpAddrM1" }.Select(n => Text(screen, n)).ToArray());
            }
        }
    }
}
