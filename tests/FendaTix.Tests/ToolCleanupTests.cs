using System.Diagnostics;
using System.IO;
using Xunit;

namespace FendaTix.Tests
{
    public class ToolCleanupTests
    {
        const string RunKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        [Fact]
        public void RunningStatusMonitorAndLauncherAreEnded()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1");
            var launcherPath = uninstaller.PathOf("BrLauncher.exe");
            uninstaller.Package("Contoso", "BrLauncher", "{C1}", launcherPath);
            var statusMonitorPath = uninstaller.PathOf("StatusMonitor");
            File.Copy("/bin/sleep", statusMonitorPath);
            File.Copy("/bin/sleep", uninstaller.PathOf("BrLauncher"));
            using (var statusMonitor = Process.Start(statusMonitorPath, "60"))
            using (var launcher = Process.Start(uninstaller.PathOf("BrLauncher"), "60"))
            {
                Assert.Equal(0, uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1"));

                Assert.True(statusMonitor.WaitForExit(5000));
                Assert.True(launcher.WaitForExit(5000));
            }
        }

        [Fact]
        public void EachToolsRecordOfTheModelGoes()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1", ("MODEL_NAME", "MFC 1"), ("PRINT_TYPE", (int)RemoveBrMfInfo.PrintTypeConstants.PRINTTYPE_GDI),
                ("PRINTER_DRIVER_NAME", "Contoso MFC-1 Printer"), ("PS_DRIVER_NAME", "Contoso MFC-1 PS"));
            uninstaller.Model("Contoso", "ADS-2", ("SCANNER_TYPE", (int)RemoveBrMfInfo.ScnTypeConstants.SCNTYPEBY_STSMON), ("PRINTER_DRIVER_NAME", "Contoso ADS-2 Driver"));
            foreach (var keyPath in new[] { @"StatusMonitor\Contoso MFC-1 Printer", @"StatusMonitor\Contoso MFC-1 PS",
                @"StatusMonitor\Contoso ADS-2 Driver", @"StatusMonitorScn\ADS-2",
                @"SoftwareUpdateNotification\Contoso MFC-1 Printer", @"SoftwareUpdateNotification\Contoso MFC-1 PS",
                @"SoftwareUpdateNotification\MFC-1", @"SoftwareUpdateNotification\ADS-2",
                @"BrotherHelp\MFC-1", @"ControlCenter4\MFC-1", @"AppUpdate\Contoso\MFC 1" })
            {
                uninstaller.Set(keyPath, ("Installed", 1));
            }
            var helpPath = uninstaller.WriteFile("Help/BrHelp.exe");
            uninstaller.Package("Contoso", "BrotherHelp", "{C2}", helpPath);
            uninstaller.SetFull(RunKeyPath, ("ContosoHelp", "\"" + helpPath.ToUpperInvariant() + "\" /autorun"), ("Other", "/usr/bin/other"));

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=ALL", "/Silent=1");

            Assert.False(uninstaller.Exists(@"StatusMonitor\Contoso MFC-1 Printer"));
            Assert.False(uninstaller.Exists(@"StatusMonitor\Contoso MFC-1 PS"));
            Assert.False(uninstaller.Exists(@"SoftwareUpdateNotification\Contoso MFC-1 Printer"));
            Assert.False(uninstaller.Exists(@"SoftwareUpdateNotification\Contoso MFC-1 PS"));
            Assert.False(uninstaller.Exists(@"SoftwareUpdateNotification\Contoso ADS-2 Driver"));
            Assert.False(uninstaller.Exists(@"BrotherHelp\MFC-1"));
            Assert.False(uninstaller.Exists(@"ControlCenter4\MFC-1"));
            Assert.False(uninstaller.Exists(@"AppUpdate\Contoso\MFC 1"));
            Assert.Equal(new[] { "Other" }, uninstaller.ValueNames(RunKeyPath));
            // A scanner reported by the status monitor keeps its driver's status-monitor record.
            Assert.False(uninstaller.Exists(@"StatusMonitorScn\ADS-2"));
            Assert.True(uninstaller.Exists(@"StatusMonitor\Contoso ADS-2 Driver"));
            // Only a GDI printer's update notification is also kept under its model key.
            Assert.False(uninstaller.Exists(@"SoftwareUpdateNotification\MFC-1"));
            Assert.True(uninstaller.Exists(@"SoftwareUpdateNotification\ADS-2"));
        }

        [Fact]
        public void TheModelsIniFileAndSectionsGo()
        {
            var uninstaller = new Uninstaller();
            uninstaller.Model("Contoso", "MFC-1");
            uninstaller.Package("Contoso", "BrLauncher", "{C1}", uninstaller.PathOf("Launcher/BrLauncher.exe"));
            var launcherIni = uninstaller.WriteFile("Launcher/MFC-1.ini");
            var otherLauncherIni = uninstaller.WriteFile("Launcher/MFC-2.ini");
            var sections = "; settings\n[mfc-1]\nPort=USB\n\n[MFC-2]\nPort=LAN\n";
            var faxIni = uninstaller.WriteFile("PCFax/PCFaxRx.ini", sections);
            uninstaller.Package("Contoso", "PCFaxReceive", "{C3}", uninstaller.WriteFile("PCFax/PCFaxRx.exe"));
            var remoteSetupIni = uninstaller.WriteFile("RemoteSetup/BrMfRsIf.ini", sections);
            uninstaller.Package("Common", "RemoteSetup", "{C4}", uninstaller.WriteFile("RemoteSetup/RemoteSetup.exe"));

            uninstaller.Run("/CompanyName=Contoso", "/ModelIFKey=MFC-1", "/Silent=1");

            Assert.False(File.Exists(launcherIni));
            Assert.True(File.Exists(otherLauncherIni));
            Assert.Equal("; settings\n[MFC-2]\nPort=LAN\n", File.ReadAllText(faxIni));
            Assert.Equal("; settings\n[MFC-2]\nPort=LAN\n", File.ReadAllText(remoteSetupIni));
        }
    }
}
