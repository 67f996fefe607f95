using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class SearchTests
    {
        [Fact]
        public void Search_GroupsTheModulesFoundIntoTheirUnits()
        {
            Form1.IP_BUF = new string[0];
            using (Form1 form = new Form1())
            {
                form.SearchUnits();
            }
            Assert.Equal(2, Form1.ParamData.UnitCnt);
            Assert.Equal(new[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" }, Form1.IP_BUF);
            Assert.Equal(new[] { "5025", "5025", "5025" }, Form1.IP_BUF_Port);

            Form1.structUnit unit = Form1.UnitParam[0];
            Assert.Equal(Instruments.Unit1, unit.UnitSn);
            Assert.Equal("06.00.01", unit.FpgaVer);
            Assert.Equal("V4", unit.IPVER);
            Assert.Equal("255.255.255.0", unit.SubNetMask);
            Assert.Equal(new[] { "6201000001", "6201000002", "", "" }, Array.ConvertAll(unit.ModuleParam, m => m.ModuleSn));
            Assert.Equal("198.18.1.2", unit.ModuleParam[1].IpAddress_Current);
            Assert.Equal("01.03.00", unit.ModuleParam[1].SYSVER);
            Assert.Equal(2, unit.ModuleParam[1].GpibAddress);

            NIVISA.ComOpenData[] data = Form1.GetComOpenData(1);
            Assert.Equal(Instruments.Unit2, Form1.UnitParam[1].UnitSn);
            Assert.Equal(new[] { 0, -1, -1, -1 }, Array.ConvertAll(data, d => d.ModuleNo));
            Assert.Equal("198.18.2.1", data[0].IpAddress);

            Assert.Contains("SearchUnits\tfound 198.18.1.1,198.18.1.2,198.18.2.1",
                            File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaveVex_trace.log")));
        }

        [Fact]
        public void Search_DropsAStoppedUnitAndSaysWhenNothingIsFound()
        {
            try
            {
                Instruments.Stop(Instruments.Unit2);
                using (Form1 form = new Form1())
                {
                    Form1.IP_BUF = new string[0];
                    form.SearchUnits();
                    Assert.Equal(1, Form1.ParamData.UnitCnt);
                    Assert.Equal(Instruments.Unit1, Form1.UnitParam[0].UnitSn);

                    Instruments.Stop(Instruments.Unit1);
                    Form1.IP_BUF = new string[0];
                    using (MessageBoxes boxes = new MessageBoxes())
                    {
                        form.SearchUnits();
                        Assert.Equal(new[] { StringResources.MSG_017 }, boxes.Texts);
                    }
                    Assert.Empty(Form1.UnitParam);
                }
            }
            finally
            {
                Instruments.Start();
            }
        }
    }
}
