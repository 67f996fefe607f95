using System.IO;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class NivisaTests
    {
        [Fact]
        public void FreeSpace_IsAskedThroughTheScpiFormsAndReadFromTheModule()
        {
            long free;
            NIVISA.ComOpenData data = Instruments.Module("198.18.1.1", -1);
            Assert.True(Common.Instatnce.GetModuleFreeSpace(data, out free));
            long used = 0;
            foreach (string file in Directory.GetFiles("/tmp/qv-instrument/6201234567/6201000001", "*", SearchOption.AllDirectories))
            {
                used += new FileInfo(file).Length;
            }
            Assert.Equal(4000000000L - used, free);

            string reply;
            Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.2.1"), "*IDN?", out reply));
            Assert.Equal("ANRITSU,MT8870A,6207654321,01.05.19", reply);
            Assert.True(NIVISA.Instatnce.ComAutoQuery(Instruments.Module("198.18.1.2"), "SYSVER?", out reply));
            Assert.Equal("01.03.00", reply);
        }

        [Fact]
        public void Write_ChangesTheSettingThatTheQueryReadsBack()
        {
            NIVISA.ComOpenData data = Instruments.Module("198.18.1.2");
            string reply;
            Assert.True(NIVISA.Instatnce.ComAutoWrite(data, "BEEP", "OFF"));
            Assert.True(NIVISA.Instatnce.ComAutoQuery(data, "BEEP?", out reply));
            Assert.Equal("OFF", reply);
            Assert.True(NIVISA.Instatnce.ComAutoWrite(data, "BEEP", "ON"));
            Assert.True(NIVISA.Instatnce.ComAutoQuery(data, "*ESR?", out reply));
            Assert.False(Common.IsESRError(reply));
            Assert.True(NIVISA.Instatnce.ComAutoWrite(data, "BEEP", "LOUD"));
            Assert.True(NIVISA.Instatnce.ComAutoQuery(data, "*ESR?", out reply));
            Assert.True(Common.IsESRError(reply));
        }

        [Fact]
        public void Query_FailsWhereNothingAnswers()
        {
            string reply;
            NIVISA visa = new NIVISA();
            visa.NIVISA_Timeout = 1000;
            Assert.False(visa.ComAutoQuery(Instruments.Module("198.18.1.3"), "*IDN?", out reply));
            Assert.Equal("", reply);
        }

        [Fact]
        public void FtpPut_IsListedBackFromTheModuleFolder()
        {
            string local = Path.Combine(Path.GetTempPath(), "qv-nivisa-test");
            Directory.CreateDirectory(local);
            File.WriteAllText(Path.Combine(local, "wave.wvi"), new string('x', 1234));

            ORGFTP.ComFtpData ftp = new ORGFTP.ComFtpData();
            ftp.IfKind = 1;
            ftp.IpAddress = "198.18.1.1";
            ftp.ModPath = "user/waveform/";
            ftp.LocalPath = local;
            ftp.FileName = "wave.wvi";
            ftp.FtpAccount = "quavevex";
            ftp.FtpPassword = "quavevex";
            ftp.TotalSize = ftp.WaitSize = 1234;
            ORGFTP.Instatnce.StopDialogCreate();
            Assert.Equal(1234, ORGFTP.Instatnce.PutFile(ftp));
            ORGFTP.Instatnce.StopDialogClose();

            string list = "";
            Assert.True(ORGFTP.Instatnce.DispList(ftp, ref list));
            string name = "", size = "";
            Assert.True(Common.Instatnce.GetFileInfo(list.Trim(), ref name, ref size));
            Assert.Equal("wave.wvi", name);
            Assert.Equal("1234", size.Trim());
            File.Delete("/tmp/qv-instrument/6201234567/6201000001/user/waveform/wave.wvi");
        }
    }
}
