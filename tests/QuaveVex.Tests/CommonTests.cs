using Xunit;

namespace QuaveVex.Tests
{
    public class CommonTests
    {
        [Fact]
        public void GetFileInfo_SplitsAModuleListLineIntoNameAndSize()
        {
            string name = "", size = "";
            Assert.True(Common.Instatnce.GetFileInfo("-rw-r--r--   1 owner    group        1234 Dec 10 14:00 wave 1.wvi\r", ref name, ref size));
            Assert.Equal("wave 1.wvi", name);
            Assert.Equal("1234", size.Trim());
            Assert.False(Common.Instatnce.GetFileInfo("", ref name, ref size));

            // a month abbreviation in the owner or in the name before the date's own month
            Assert.True(Common.Instatnce.GetFileInfo("-rw-r--r--   1 Janet    group        1234 Dec 10 14:00 wave 1.wvi\r", ref name, ref size));
            Assert.Equal(new[] { "wave 1.wvi", "1234" }, new[] { name, size.Trim() });
            Assert.True(Common.Instatnce.GetFileInfo("-rw-r--r--   1 owner    group          56 Dec  1  2023 2024 Mar 05.csv\r", ref name, ref size));
            Assert.Equal(new[] { "2024 Mar 05.csv", "56" }, new[] { name, size.Trim() });
        }
    }
}
