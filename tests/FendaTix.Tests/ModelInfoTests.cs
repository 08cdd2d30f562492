using Xunit;

namespace FendaTix.Tests
{
    public class ModelInfoTests
    {
        [Fact]
        public void AnEmptyCompanyNameDoesNothing()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"));

            Assert.Equal(0, uninstaller.Run("/CompanyName=", "/ModelIFKey=MFC-1", "/Silent=1"));

            Assert.True(uninstaller.Exists(@"BrMfInfo\MFC-1"));
            Assert.True(uninstaller.Exists(@"ModelList\Contoso\MFC-1"));
        }

        [Fact]
        public void ASeriesOrFaxDriverVersionIsSharedWhenTwoModelsUseIt()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"), ("FAXDRV_VERSION", "F1"));
            uninstaller.Model("Contoso", "MFC-2", ("SERIESID", "S2"), ("SUB_SERIESID", "S1"), ("FAXDRV_VERSION", "F1"));
            uninstaller.Model("Fabrikam", "DCP-3", ("SERIESID", "S3"), ("FAXDRV_VERSION", "F3"));

            Assert.True(RemoveBrMfInfo.CheckSameSeriesModelExist("S1"));
            Assert.False(RemoveBrMfInfo.CheckSameSeriesModelExist("S2"));
            Assert.True(RemoveBrMfInfo.CheckSameFaxDrvVerModelExist("F1"));
            Assert.False(RemoveBrMfInfo.CheckSameFaxDrvVerModelExist("F3"));
        }
    }
}
