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
        }
    }
}
