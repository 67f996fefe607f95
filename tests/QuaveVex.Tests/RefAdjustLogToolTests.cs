using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class RefAdjustLogToolTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks a button of Form1 and gives back the screen it shows</summary>
        static T Open<T>(Form1 main, string handler) where T : Control
        {
            Click(main, handler);
            return (T)Field<Panel>(main, "pnlScreen").Controls[0];
        }

        [Fact]
        public void MaintenanceSetup_ShowsTheReferenceClockSetAgainWhenOpenedAnew()
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form1 main = new Form1())
            {
                main.SearchUnits();
                RefAdjust screen = Open<RefAdjust>(main, "btnMaintenanceSetup_Click");
                Field<NumericUpDown>(screen, "numUpDownRefClock").Value = 512;
                Click(screen, "btnSetup_Click");

                screen = Open<RefAdjust>(main, "btnMaintenanceSetup_Click");
                Assert.Equal(512, Field<NumericUpDown>(screen, "numUpDownRefClock").Value);
                Assert.Empty(boxes.Texts);
            }
            Instruments.Start(Instruments.Unit1);
        }

        /// <summary>Clicks an Export button of the log screen and saves as path in the file dialog</summary>
        static void Export(LogTool screen, string handler, string path)
        {
            SaveFileDialog dialog = Field<SaveFileDialog>(screen, "m_saveFileDialog");
            using (Timer saveAs = new Timer())
            {
                saveAs.Interval = 200;
                saveAs.Tick += delegate
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                };
                saveAs.Start();
                Click(screen, handler);
            }
        }

        [Fact]
        public void Log_ExportWritesTheModuleRecordsOneALine()
        {
            string path = Path.Combine(Path.GetTempPath(), "qv-logtool-" + Guid.NewGuid().ToString("N") + ".log");
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form1 main = new Form1())
            {
                main.SearchUnits();
                Export(Open<LogTool>(main, "btnLog_Click"), "btnExportLogM1_Click", path);

                Assert.Equal(new[] { "Information data save:" + Path.GetFileName(path) }, boxes.Texts);
                Assert.Equal(new string[] { "2024/01/10 09:00:00 Power on", "2024/01/10 09:05:12 Self test OK", "2024/01/11 17:30:00 Power off" },
                    File.ReadAllLines(path));
            }
            File.Delete(path);
        }

        [Fact]
        public void Log_ExportFromAModuleThatNoLongerAnswers_SaysTheDataWasNotSaved()
        {
            string path = Path.Combine(Path.GetTempPath(), "qv-logtool-" + Guid.NewGuid().ToString("N") + ".log");
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form1 main = new Form1())
            {
                main.SearchUnits();
                LogTool screen = Open<LogTool>(main, "btnLog_Click");
                // module 2 gone from its address since the screen opened (a free address of its unit's network)
                screen.ComOpenParam[1].IpAddress = "198.18.1.9";
                Export(screen, "btnExportLogM2_Click", path);

                Assert.Equal(new[] { "Information data save error:" + Path.GetFileName(path) }, boxes.Texts);
                Assert.False(File.Exists(path));
            }
        }
    }
}
