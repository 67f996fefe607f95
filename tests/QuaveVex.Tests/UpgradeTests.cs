using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class UpgradeTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>The screen the main window shows</summary>
        static T Screen<T>(Form1 main) where T : Control
        {
            return ((Control)Field(main, "pnlScreen")).Controls.OfType<T>().Single();
        }

        /// <summary>A grid's rows, their cells joined with "|"</summary>
        static IEnumerable<string> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
        }

        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, Any, null, new Type[] { typeof(object), typeof(EventArgs) }, null).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Opens the upgrade screen of the main window's button, reaches the package as a user does (Refresh on the folder
        /// above it, a double-click on the folder that holds it), selects it, checks the first modules (Upgrade) and runs it;
        /// returns the summary rows (clicking OK once they show)
        /// </summary>
        static List<string> RunUpgrade<T>(Form1 main, string button, string package, string content, int modules = 0) where T : Control
        {
            string dir = Path.Combine(Path.GetTempPath(), "qv-upgrade-test");
            Directory.CreateDirectory(Path.Combine(dir, "packages"));
            foreach (string old in Directory.GetFiles(Path.Combine(dir, "packages")))
            {
                File.Delete(old);
            }
            File.WriteAllText(Path.Combine(dir, "packages", package), content);

            Call(main, button);
            T screen = Screen<T>(main);
            ((TextBox)Field(screen, "txtPcDir")).Text = dir + "\\";
            Call(screen, "m_btnRefresh_Click");
            DataGridView files = (DataGridView)Field(screen, "lstPcDir");
            FileTransferTests.DoubleClick(files, "packages\\");
            files.ClearSelection();
            files.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == package).Selected = true;
            for (int i = 0; i < modules; i++)
            {
                ((ModuleUpgrade)(Control)screen).trvModule.Nodes[i].Checked = true;
            }

            List<string> rows = new List<string>();
            using (Timer ok = new Timer())
            {
                ok.Interval = 200;
                ok.Tick += delegate
                {
                    foreach (formUpgradeSummary summary in Application.OpenForms.OfType<formUpgradeSummary>().ToList())
                    {
                        if (summary.btnOK.Visible && rows.Count == 0)
                        {
                            rows.AddRange(Rows(summary.dgvSummary));
                            summary.btnOK.PerformClick();
                        }
                    }
                };
                ok.Start();
                Call(screen, "btnUpgrade_Click");
            }
            return rows;
        }

        [Fact]
        public void Upgrade_OfTwoModules_EndsWithTheNewVersionReadBack()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                using (Form1 main = new Form1())
                {
                    main.Show();
                    List<string> rows = RunUpgrade<ModuleUpgrade>(main, "btnUpgrade_Click", "MU887000A_010600.inst", "VERSION=01.06.00\n", 2);

                    Assert.Equal(new[] { "6201234567|6201000001|Firmware successfully upgraded|01.06.00|06.00.01",
                                         "6201234567|6201000002|Firmware successfully upgraded|01.06.00|06.00.01" }, rows);
                    Assert.Empty(boxes.Texts.Where(t => t != "Start upgrade?"));
                    Assert.Equal("01.06.00", Form1.UnitParam[0].ModuleParam[0].SYSVER);
                    Assert.Equal("01.06.00", Form1.UnitParam[0].ModuleParam[1].SYSVER);
                }
            }
            finally
            {
                Instruments.Start(Instruments.Unit1);
            }
        }

        [Fact]
        public void BatchUpgrade_OfBothUnits_EndsWithEveryModuleAtThePackageVersion()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" };
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                using (Form1 main = new Form1())
                {
                    main.Show();
                    List<string> rows = RunUpgrade<AllUpgrade>(main, "btnAllUpgrade_Click", "MU887000A_010700.inst", "VERSION=01.07.00\n");

                    Assert.Equal(new[] { "6201234567|6201000001|Firmware successfully upgraded|01.07.00|06.00.01",
                                         "6201234567|6201000002|Firmware successfully upgraded|01.07.00|06.00.01",
                                         "6207654321|6207000001|Firmware successfully upgraded|01.07.00|06.00.00" }, rows);
                    Assert.Equal(new[] { "Start batch upgrade?" }, boxes.Texts);
                    foreach (string address in Form1.IP_BUF)
                    {
                        string version;
                        Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module(address), "SYSVER?", out version));
                        Assert.Equal("01.07.00", version);
                    }
                }
            }
            finally
            {
                Instruments.Start(Instruments.Unit1, Instruments.Unit2);
            }
        }

        [Fact]
        public void BatchUpgrade_LeavesAUnitThatIsNotEnabledUnchecked_AndUpgradesTheOtherUnit()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" };
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                using (Form1 main = new Form1())
                {
                    main.Show();
                    Form1.UnitParam[0].UnitEnable = 0;      // as a licence installed on it leaves it until the next search
                    List<string> rows = RunUpgrade<AllUpgrade>(main, "btnAllUpgrade_Click", "MU887000A_010700.inst", "VERSION=01.07.00\n");

                    Assert.Equal(new[] { "6207654321|6207000001|Firmware successfully upgraded|01.07.00|06.00.00" }, rows);
                    string version;
                    Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.1.1"), "SYSVER?", out version));
                    Assert.Equal("01.03.00", version);
                }
            }
            finally
            {
                Instruments.Start(Instruments.Unit2);
            }
        }

        [Fact]
        public void UpgradeResult_ShowsAFailedModuleUpgradeAsFailed_WithTheVersionsTheModulesAnswer()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" };
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                using (Form1 main = new Form1())
                {
                    main.Show();
                    RunUpgrade<ModuleUpgrade>(main, "btnUpgrade_Click", "MU887000A_010600.inst", "VERSION=01.06.00\nRESULT=2\n", 1);

                    Call(main, "btnSearch_Click");      // the failed module is left out of the search that follows the upgrade
                    Call(main, "btnUpgradeResult_Click");
                    Assert.Equal(new[] { "6201234567|6201000001|Upgrade failed and recovery was not successful.  There may be a hardware problem.  \n" +
                                             "Try the installation again.|01.03.00|06.00.01",
                                         "6201234567|6201000002|Firmware or Control FPGA successfully upgraded|01.03.00|06.00.01",
                                         "6207654321|6207000001|Firmware or Control FPGA successfully upgraded|01.05.19|06.00.00" },
                        Rows((DataGridView)Field(Screen<UpgradeResult>(main), "dataGridView1")));
                }
            }
            finally
            {
                Instruments.Start(Instruments.Unit1);
            }
        }

        [Fact]
        public void FirmCheck_RefusesAFileThatIsNoPackage_WithItsMessage()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (Form1 main = new Form1())
            {
                main.SearchUnits();
                RunUpgrade<ModuleUpgrade>(main, "btnUpgrade_Click", "notes.inst", "just some text\n", 1);

                Assert.Contains("An error occurred during the firmware package check.  " +
                                "The file may be corrupted or it may not be the correct installer.", boxes.Texts);
                string version;
                Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.1.1"), "SYSVER?", out version));
                Assert.Equal("01.03.00", version);
            }
        }
    }
}
