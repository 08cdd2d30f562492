using Xunit;

namespace FendaTix.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SilentRunRemovesTheModelsInfoAndListEntry()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"));
            uninstaller.Model("Contoso", "MFC-2", ("SERIESID", "S2"));

            Assert.Equal(0, uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1"));

            Assert.False(uninstaller.Exists(@"BrMfInfo\MFC-1"));
            Assert.False(uninstaller.Exists(@"ModelList\Contoso\MFC-1"));
            Assert.True(uninstaller.Exists(@"ModelList\Contoso\MFC-2"));
        }

        [Fact]
        public void AllInTheWindowRemovesEveryModelOfTheCompanyOnly()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"));
            uninstaller.Model("Contoso", "MFC-2", ("SERIESID", "S2"));
            uninstaller.Model("Fabrikam", "DCP-3", ("SERIESID", "S3"));

            // "ALL" matches in any case; no /Silent, so the window opens.
            Assert.Equal(0, uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=all"));

            Assert.False(uninstaller.Exists(@"BrMfInfo\MFC-1"));
            Assert.False(uninstaller.Exists(@"BrMfInfo\MFC-2"));
            Assert.False(uninstaller.Exists(@"ModelList\Contoso"));
            Assert.True(uninstaller.Exists(@"BrMfInfo\DCP-3"));
            Assert.True(uninstaller.Exists(@"ModelList\Fabrikam\DCP-3"));
        }
    }
}
