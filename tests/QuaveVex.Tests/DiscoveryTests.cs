using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using VXI_11_DiscoveryLib;
using Xunit;

namespace QuaveVex.Tests
{
    [Collection("Instruments")]
    public class DiscoveryTests
    {
        [Fact]
        public void Search_OverTheSettingsAddresses_FindsTheModulesOfTheUnitsByTheirIdn()
        {
            Vxi11Search search = new Vxi11Search();

            List<DeviceInfo> found = search.Search(Vxi11Search.ExpandAddresses(Form1.GetSetting("SearchAddresses", "")),
                int.Parse(Form1.GetSetting("SearchWait", "1000")));

            // units.json: unit 6201234567 modules 6201000001 (198.18.1.1), 6201000002 (198.18.1.2); unit 6207654321 module 6207000001 (198.18.2.1)
            Assert.Equal(new[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" }, found.Select(d => d.m_strIPAddress));
            Assert.Equal(new[] { "6201234567", "6201234567", "6207654321" }, found.Select(d => d.m_strSerial));
            Assert.Equal(new[] { "01.03.00", "01.03.00", "01.05.19" }, found.Select(d => d.m_strVersion));
            Assert.All(found, d => Assert.Equal("MT8870A", d.m_strModel));
            Assert.All(found, d => Assert.False(string.IsNullOrEmpty(d.m_strManufacturer)));
            Assert.Equal(new[] { "198.18.1.1", "198.18.1.2", "198.18.2.1" }, search.Ports.Keys.OrderBy(a => a));
            Assert.All(search.Ports.Values, port => Assert.Equal(5025u, port));
        }

        [Fact]
        public void Search_WithNoUnitAnswering_ReturnsNothingWithinItsWait()
        {
            // 198.18.9.x lies in no local subnet (not called); 198.18.1.200-201 lie in unit 1's subnet, where no module is
            const int wait = 1000;
            Vxi11Search search = new Vxi11Search();
            Stopwatch watch = Stopwatch.StartNew();

            List<DeviceInfo> found = search.Search(Vxi11Search.ExpandAddresses("198.18.9.1-198.18.9.2,198.18.1.200-198.18.1.201"), wait);

            watch.Stop();
            Assert.Empty(found);
            Assert.Empty(search.Ports);
            Assert.True(watch.ElapsedMilliseconds < wait + 1000, "took " + watch.ElapsedMilliseconds + " ms");
        }
    }
}
