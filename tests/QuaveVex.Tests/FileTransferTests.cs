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
    public class FileTransferTests
    {
        // file area of module 6201000001 (198.18.1.1, slot 1 of unit 6201234567)
        static readonly string Waveform = "/tmp/qv-instrument/" + Instruments.Unit1 + "/6201000001/user/waveform/";

        [Fact]
        public void PutAndGet_TwoFilesGoToTheModuleAndOneComesBackTheSame()
        {
            string pc = NewPcFolder();
            Random random = new Random(8);
            byte[] a = new byte[1000];
            byte[] b = new byte[150000];
            random.NextBytes(a);
            random.NextBytes(b);
            File.WriteAllBytes(Path.Combine(pc, "wave_a.bin"), a);
            File.WriteAllBytes(Path.Combine(pc, "wave_b.bin"), b);
            try
            {
                using (Form1 f = new Form1())
                {
                    FileTransfer screen = OpenScreen(f, pc);

                    Select(screen, "lstPcDir", "wave_a.bin", "wave_b.bin");
                    using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                    {
                        Call(screen, "btnPutFile_Click");
                        Assert.Equal(new[] { "Transfer files to instrument?" }, boxes.Texts);
                    }
                    Assert.Equal(a, File.ReadAllBytes(Waveform + "wave_a.bin"));
                    Assert.Equal(b.Length, new FileInfo(Waveform + "wave_b.bin").Length);
                    Dictionary<string, object> list = Grid(screen, "lstModDir").Rows.Cast<DataGridViewRow>()
                        .ToDictionary(r => r.Cells[0].Value.ToString(), r => r.Cells[1].Value);
                    Assert.Equal(1000L, list["wave_a.bin"]);
                    Assert.Equal(150000L, list["wave_b.bin"]);

                    File.Delete(Path.Combine(pc, "wave_b.bin"));
                    Select(screen, "lstModDir", "wave_b.bin");
                    using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                    {
                        Call(screen, "btnGetFile_Click");
                        Assert.Equal(new[] { "Transfer files to PC?" }, boxes.Texts);
                    }
                    Assert.Equal(b, File.ReadAllBytes(Path.Combine(pc, "wave_b.bin")));
                }
            }
            finally
            {
                Directory.Delete(pc, true);
                // the module's area as it was (a restart here makes the next FTP request of the run fail)
                File.Delete(Waveform + "wave_a.bin");
                File.Delete(Waveform + "wave_b.bin");
            }
        }

        [Fact]
        public void Put_AFileLargerThanTheFreeSpaceIsRefusedWithTheStorageError()
        {
            string pc = NewPcFolder();
            using (FileStream big = new FileStream(Path.Combine(pc, "huge.bin"), FileMode.Create))
            {
                big.SetLength(4100000000L);     // sparse: more than the unit's capacity (units.json 4000000000)
            }
            try
            {
                using (Form1 f = new Form1())
                {
                    FileTransfer screen = OpenScreen(f, pc);

                    Select(screen, "lstPcDir", "huge.bin");
                    List<string> errors = new List<string>();
                    using (Timer closer = new Timer())
                    using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
                    {
                        closer.Interval = 100;
                        closer.Tick += delegate
                        {
                            foreach (strageError form in Application.OpenForms.OfType<strageError>().ToList())
                            {
                                errors.Add(((Label)Field(form, "lblErrMsg")).Text);
                                form.Close();
                            }
                        };
                        closer.Start();
                        Call(screen, "btnPutFile_Click");
                        Assert.Empty(boxes.Texts);
                    }
                    Assert.Equal(new[] { "Delete files from the instrument to free space for this file transfer." }, errors);
                    Assert.False(File.Exists(Waveform + "huge.bin"));
                }
            }
            finally
            {
                Directory.Delete(pc, true);
            }
        }

        [Fact]
        public void PcFolderUp_GoesToTheFolderAbove_WhichShowsNoUpWhereNoFolderIsAboveIt()
        {
            string pc = NewPcFolder();      // a folder in /tmp, a folder right under the top
            try
            {
                using (MessageBoxes boxes = new MessageBoxes())
                using (Form1 f = new Form1())
                {
                    FileTransfer screen = OpenScreen(f, pc);
                    DataGridView list = Grid(screen, "lstPcDir");

                    DoubleClick(list, "..\\");
                    List<string> names = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                    Assert.Contains(Path.GetFileName(pc) + "\\", names);
                    Assert.DoesNotContain("..\\", names);

                    DoubleClick(list, Path.GetFileName(pc) + "\\");
                    Assert.Equal("..\\", list.Rows[0].Cells[0].Value);
                    Assert.Empty(boxes.Texts);
                }
            }
            finally
            {
                Directory.Delete(pc, true);
            }
        }

        /// <summary>A user's double-click on the row of that name (its first click selects it)</summary>
        internal static void DoubleClick(DataGridView list, string name)
        {
            DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name);
            list.ClearSelection();
            row.Selected = true;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
        }

        static string NewPcFolder()
        {
            string pc = Path.Combine(Path.GetTempPath(), "qv-filetransfer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pc);
            return pc;
        }

        /// <summary>The main window's search and "Transfer Files" (first module of the first unit), then the PC folder and user/waveform/</summary>
        static FileTransfer OpenScreen(Form1 f, string pc)
        {
            Form1.IP_BUF = new string[] { "198.18.1.1", "198.18.1.2" };
            f.SearchUnits();
            Call(f, "btnFileTransfer_Click");
            FileTransfer screen = (FileTransfer)((Panel)Field(f, "pnlScreen")).Controls[0];
            screen.ClearDisp(pc, "Transfer Files");
            Call(screen, "btnWaveData_Click_1");
            return screen;
        }

        static void Select(FileTransfer screen, string grid, params string[] names)
        {
            foreach (DataGridViewRow row in Grid(screen, grid).Rows)
            {
                row.Selected = names.Contains(row.Cells[0].Value.ToString());
            }
        }

        static DataGridView Grid(FileTransfer screen, string name)
        {
            return (DataGridView)Field(screen, name);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }
    }
}
