using System.IO;
using Xunit;

namespace FendaTix.Tests
{
    public class LinkAndUserGuideTests
    {
        [Fact]
        public void CreativeCenterLinkAndFolderGoOnlyWithoutItsIcon()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1");
            uninstaller.Model("Contoso", "MFC-2");
            var link = uninstaller.WriteFile("Contoso Creative Center.lnk");
            var icon = uninstaller.WriteFile("Contoso/CreativeCenter/cc.ico");
            uninstaller.WriteFile("Contoso/CreativeCenter/readme.txt");

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1");

            Assert.True(File.Exists(link));
            Assert.True(File.Exists(icon));

            File.Delete(icon);
            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-2", "/Silent=1");

            Assert.False(File.Exists(link));
            Assert.False(Directory.Exists(uninstaller.PathOf("Contoso/CreativeCenter")));
        }

        [Fact]
        public void DesktopUrlLinksGoWithTheCompanysLastModel()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1");
            uninstaller.Model("Contoso", "MFC-2");
            var links = new[] { "Contoso Artspira Landing page.url", "Contoso Cut Print Website.url", "ロール紙の印刷手順.url", "Drucken auf einer Stoffrolle.url" };
            foreach (var link in links)
            {
                uninstaller.WriteFile(link);
            }

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1");

            Assert.All(links, link => Assert.True(File.Exists(uninstaller.PathOf(link))));

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-2", "/Silent=1");

            Assert.All(links, link => Assert.False(File.Exists(uninstaller.PathOf(link))));
        }

        [Fact]
        public void UserGuideGoesWithTheSeriesLastModel()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("SERIESID", "S1"));
            uninstaller.Model("Contoso", "MFC-2", ("SERIESID", "S1"));
            var guide = uninstaller.WriteFile("Contoso/UserGuide/S1/manual/index.html");
            File.SetAttributes(guide, FileAttributes.ReadOnly);

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1");

            Assert.True(File.Exists(guide));

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-2", "/Silent=1");

            Assert.False(Directory.Exists(uninstaller.PathOf("Contoso/UserGuide")));
            Assert.True(Directory.Exists(uninstaller.PathOf("Contoso")));
        }
    }
}
