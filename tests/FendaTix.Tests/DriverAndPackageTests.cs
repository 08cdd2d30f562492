using System.IO;
using System.Linq;
using Xunit;

namespace FendaTix.Tests
{
    public class DriverAndPackageTests
    {
        [Fact]
        public void DriversGoAndAMissingDriverPackageFailsTheRunButNotTheRest()
        {
            var uninstaller = new Uninstaller();
            var twainPath = Path.GetDirectoryName(uninstaller.WriteFile("Twain/MFC-1/ds.dll"));
            var twain64Path = Path.GetDirectoryName(uninstaller.WriteFile("Twain64/MFC-1/ds.dll"));
            uninstaller.Model("Contoso", "MFC-1", ("PNP_INF_NAME", "oem1.inf|oem2.inf"), ("NETSCN_HARDWAREID", @"NETSCAN\Contoso&MFC-1"),
                ("TWAIN_PATH", twainPath), ("TWAIN_64_PATH", twain64Path));
            uninstaller.Model("Contoso", "MFC-2", ("PNP_INF_NAME", "oem3.inf|oem9.inf"));
            uninstaller.WriteFile("DriverStore/oem1.inf");
            uninstaller.WriteFile("DriverStore/oem2.inf");
            uninstaller.WriteFile("DriverStore/oem3.inf");
            var devices = uninstaller.WriteFile("DriverStore/devices.txt", "NETSCAN\\Contoso&MFC-1\nNETSCAN\\Contoso&MFC-2\n");

            Assert.Equal(0, uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1"));

            Assert.Equal(new[] { "devices.txt", "oem3.inf" }, Directory.GetFiles(uninstaller.PathOf("DriverStore"), "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("NETSCAN\\Contoso&MFC-2\n", File.ReadAllText(devices));
            Assert.False(Directory.Exists(twainPath));
            Assert.False(Directory.Exists(twain64Path));

            // oem9.inf is not in the driver store.
            Assert.Equal(1, uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-2", "/Silent=1"));

            Assert.False(File.Exists(uninstaller.PathOf("DriverStore/oem3.inf")));
            Assert.False(uninstaller.Exists(@"BrMfInfo\MFC-2"));
            Assert.False(uninstaller.Exists("ModelList"));
        }

        [Fact]
        public void SeriesAndFaxDriverPackagesGoWithTheirLastModel()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"), ("SUB_SERIESID", "S2"), ("FAXDRV_VERSION", "F1"));
            uninstaller.Model("Contoso", "MFC-2", ("SERIESID", "S2"), ("FAXDRV_VERSION", "F1"));
            uninstaller.Package("Contoso", "S1", "{D1}");
            uninstaller.Package("Contoso", "S2", "{D2}");
            uninstaller.Package("Contoso", "F1", "{D3}");

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1");

            Assert.False(uninstaller.IsInstalled("{D1}"));
            Assert.True(uninstaller.IsInstalled("{D2}"));
            Assert.True(uninstaller.IsInstalled("{D3}"));

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-2", "/Silent=1");

            Assert.False(uninstaller.IsInstalled("{D2}"));
            Assert.False(uninstaller.IsInstalled("{D3}"));
        }

        [Fact]
        public void CompanyAndCommonPackagesGoWithTheLastModelAndCompany()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"));
            uninstaller.Model("Fabrikam", "DCP-2", ("SERIESID", "S2"));
            uninstaller.Package("Contoso", "Contoso", "{E1}");
            uninstaller.Package("Fabrikam", "Fabrikam", "{E2}");
            uninstaller.Package("Common", "Contoso", "{E3}");
            uninstaller.Package("Common", "Fabrikam", "{E4}");

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1");

            Assert.False(uninstaller.IsInstalled("{E1}"));
            Assert.False(uninstaller.Exists(@"ModelList\Contoso"));
            Assert.True(uninstaller.IsInstalled("{E3}"));
            Assert.True(uninstaller.Exists("ModelList"));

            uninstaller.Run("/CompanyName=Fabrikam", "/ModelIFKey=DCP-2", "/Silent=1");

            Assert.False(uninstaller.IsInstalled("{E2}"));
            Assert.False(uninstaller.IsInstalled("{E4}"));
            Assert.False(uninstaller.Exists("ModelList"));
        }
    }
}
