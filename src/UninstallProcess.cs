/*
 * Uninstalls one or more registered models. Command-line switches of the form /Name=value pick the
 * company and either one model key or "ALL", and EnumerateTargetModelIFKey turns them into a list
 * of keys. Each Delete method acts on the key last passed to SetModelIFKey: it reads that model's
 * stored settings through RemoveBrMfInfo and hands them to helper classes that clear drivers,
 * registry entries, ini data, MSI packages and desktop shortcuts. Most file and folder deletions
 * ignore failures, so one locked item does not stop the remaining steps.
 * RemoveMsiAndDeleteInstInfoReg also removes shared packages and keys once no other model needs
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace FendaTix
{
   /// <summary>
   /// CompanyName is fixed when the object is built, while ModelIFKey can be replaced between
   /// calls, so one instance can work through every key that EnumerateTargetModelIFKey returns.
   /// </summary>
   public class UninstallProcess
    {
        /// <summary>
        /// Switch names matched by GetCommandLineData against the start of each argument, ignoring
        /// case, so an argument looks like "/CompanyName=value".
        /// </summary>
        static class CmdLineConstants
        {
            public static readonly string ModelIFKey = "/ModelIFKey";
            public static readonly string CompanyName = "/CompanyName";
            public static readonly string Silent = "/Silent";
        }
        /// <summary>
        /// Empty until SetModelIFKey is called; every per-model Delete method builds its lookups
        /// from this value.
        /// </summary>
        public string ModelIFKey { get; private set; }
        public string CompanyName { get; }
        public UninstallProcess()
        {
            // Read once here. The model key switch is read again each time it is needed.
            CompanyName = GetCommandLineData(CmdLineConstants.CompanyName);
        }
        /// <summary>
        /// Returns an empty list unless both the model key switch and the company switch have
        /// values. A value of "ALL" in any letter case is expanded to every model key registered
        /// under CompanyName; any other value is returned as the single entry without being checked
        /// against the registry.
        /// </summary>
        public List<string> EnumerateTargetModelIFKey()
        {
            List<string> modelIFKeyList= new List<string>();
            if (!string.IsNullOrEmpty(GetCommandLineData(CmdLineConstants.ModelIFKey)) &&
                    !string.IsNullOrEmpty(CompanyName))
            {
                if (string.Equals(GetCommandLineData(CmdLineConstants.ModelIFKey), "ALL", StringComparison.OrdinalIgnoreCase))
                {
                    modelIFKeyList.AddRange(RemoveInstalledInformation.EnumerateModelIFKey(CompanyName));
                }
                else
                {
                    modelIFKeyList.Add(GetCommandLineData(CmdLineConstants.ModelIFKey));
                }
            }
            return modelIFKeyList;

        }
        public void SetModelIFKey(string modelIFKey)
        {
            ModelIFKey = modelIFKey;
        }
        /// <summary>
        /// Closes the running applications before their files and settings are removed. The last
        /// two calls need CompanyName to locate their targets.
        /// </summary>
        public void CloseApplications()
        {
           CloseApplication.CloseStatusMonitor();
           CloseApplication.CloseControlCenter4();
           CloseApplication.CloseBrLauncher(CompanyName);
           CloseApplication.CloseBrotherHelp(CompanyName);           
        }
        /// <summary>
        /// Returns true only if the PnP driver removal succeeded and, when a network scan hardware
        /// ID is stored, that removal succeeded too. The first false result is kept because later
        /// results are copied only while result is still true. The TWAIN folder deletions do not
        /// affect the return value.
        /// </summary>
        public bool DeleteDrivers()
        {
            bool result = true;
            bool driverResult = RemoveDriver.RemovePnPDriver(ModelIFKey);
            if (result)
            {
                result = driverResult;
            }
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);
            // An empty hardware ID means no network scan driver is recorded for this model, so
            // that step is skipped.
            string hardwareId = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.NETSCN_HARDWAREID);
            if (!string.IsNullOrEmpty(hardwareId))
            {
                driverResult = RemoveDriver.RemoveNetScanDriver(hardwareId);
                if (result)
                {
                    result = driverResult;
                }
            }
            var twainPath = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.TWAIN_PATH);
            // Directory.Exists returns false for a null or empty path, so a missing TWAIN_PATH
            // value skips the deletion without raising an error.
            if (System.IO.Directory.Exists(twainPath))
            {
                try
                {
                   
                    // Recursive delete. Any failure, such as a file in use, is ignored so the
                    // 64-bit folder and the caller's later steps still run.
                    System.IO.Directory.Delete(twainPath, true);
                }
                catch
                {

                }
            }
            var twain64Path = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.TWAIN_64_PATH);
            if (System.IO.Directory.Exists(twain64Path))
            {
                try
                {
                    System.IO.Directory.Delete(twain64Path, true);
                }
                catch
                {

                }
            }
            return result;
        }
        /// <summary>
        /// Takes one of two paths. When the scanner type equals SCNTYPEBY_STSMON, only the scanner
        /// entry keyed by ModelIFKey is removed and the printer entries are left alone. Otherwise,
        /// entries are removed under the printer driver name and the PS driver name, each only when
        /// that name is stored.
        /// </summary>
        public void DeleteStsMonInfo()
        {
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);
            if(removeBrMfInfo.GetBrMfInfoIntValue(RemoveBrMfInfo.OpenConstants.SCANNER_TYPE) == (int)RemoveBrMfInfo.ScnTypeConstants.SCNTYPEBY_STSMON)
            {
                RemoveStatusMonitorScn.RemoveRegistry(ModelIFKey);
                return;
            }
            var printerDriverName = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.PRINTER_DRIVER_NAME);
            if (!string.IsNullOrEmpty(printerDriverName))
            {
                RemoveStatusMonitor.RemoveRegistry(printerDriverName);
            }
            var psDriverName = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.PS_DRIVER_NAME);
            if (!string.IsNullOrEmpty(psDriverName))
            {
                RemoveStatusMonitor.RemoveRegistry(psDriverName);
            }
        }
        /// <summary>
        /// Removes update-notification data under the printer driver name and under the PS driver
        /// name when each is stored. For GDI print type models it also removes the entry keyed by
        /// ModelIFKey, so a GDI model with both names set triggers three removals.
        /// </summary>
        public void DeleteSoftwareUpdateNotificationInfo()
        {
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);            
            var printerDriverName = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.PRINTER_DRIVER_NAME);
            if (!string.IsNullOrEmpty(printerDriverName))
            {
                RemoveSoftwareUpdateNotification.RemoveRegistry(printerDriverName);
            }
            var psDriverName = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.PS_DRIVER_NAME);
            if (!string.IsNullOrEmpty(psDriverName))
            {
                RemoveSoftwareUpdateNotification.RemoveRegistry(psDriverName);
            }

            if (removeBrMfInfo.GetBrMfInfoIntValue(RemoveBrMfInfo.OpenConstants.PRINT_TYPE) == (int)RemoveBrMfInfo.PrintTypeConstants.PRINTTYPE_GDI)
            {
                RemoveSoftwareUpdateNotification.RemoveRegistry(ModelIFKey);
            }
        }
        /// <summary>
        /// The per-model registry data is always removed. The autorun entry is removed only when
        /// the installed path read from the MSI package info points to an existing file.
        /// </summary>
        public void DeleteBrHelpInfo()
        {
            RemoveBrotherHelp.RemoveReg(ModelIFKey);
            string brotherHelpInstalledPath = RemoveInstalledInformation.GetMsiPackageRegInfo(CompanyName, "BrotherHelp", "Path");
            if (System.IO.File.Exists(brotherHelpInstalledPath))
            {
                RemoveBrotherHelp.RemoveAutorunReg(brotherHelpInstalledPath);
            }
        }
        public void DeleteCC4Info()
        {
            RemoveControlCenter4.RemoveModelIFRegistry(ModelIFKey);
        }
        public void DeleteBrLauncherInfo()
        {
            // Unlike the neighbouring methods, this only checks that the path is non-empty before
            // passing it on; it does not test whether the file exists.
            string brLauncherInstalledPath = RemoveInstalledInformation.GetMsiPackageRegInfo(CompanyName, "BrLauncher", "Path");
            if (!string.IsNullOrEmpty(brLauncherInstalledPath))
            {
                RemoveBrLauncher.RemoveIniFile(ModelIFKey, brLauncherInstalledPath);
            }
        }
        public void DeletePCFaxRxInfo()
        {
            // The stored value is a file path, and only its containing folder is passed to the ini
            // cleanup, so the file must exist before the folder is derived.
            string pcFaxReceiveInstalledPath = RemoveInstalledInformation.GetMsiPackageRegInfo(CompanyName, "PCFaxReceive", "Path");
            if (System.IO.File.Exists(pcFaxReceiveInstalledPath))
            {
                string pcFaxReceiveInstalledFolder = Path.GetDirectoryName(pcFaxReceiveInstalledPath);
                if (!string.IsNullOrEmpty(pcFaxReceiveInstalledFolder))
                {
                    RemovePCFaxRx.RemoveIniInfo(ModelIFKey, pcFaxReceiveInstalledFolder);
                }
            }
        }
        public void DeleteRemoteSetupInfo()
        {
            // Looked up under "Common" rather than CompanyName, so this install location is shared
            // by all companies.
            string remoteSetupInstalledPath = RemoveInstalledInformation.GetMsiPackageRegInfo("Common", "RemoteSetup", "Path");
            if (System.IO.File.Exists(remoteSetupInstalledPath))
            {
                string remoteSetupInstalledFolder = Path.GetDirectoryName(remoteSetupInstalledPath);
                if (!string.IsNullOrEmpty(remoteSetupInstalledFolder))
                {
                    RemoveRemoteSetup.DeleteBrMfRsIfIniInfo(remoteSetupInstalledFolder, ModelIFKey);
                }
            }

        }
        /// <summary>
        /// The order matters. The series and fax driver values are read from the model's info
        /// before the code further down removes that info through RemoveCompanyKey or
        /// RemoveModelIFKey. Each package is uninstalled only when no other model with the same
        /// series or fax driver version still exists.
        /// </summary>
        public void RemoveMsiAndDeleteInstInfoReg()
        {
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);
            var seriesId = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.SERIESID);
            var subSeriesId = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.SUB_SERIESID);
            //delete SERIESID and SUB_SERIESID(if specified)
            var seriesIdColl = new List<string>((seriesId + (string.IsNullOrEmpty(subSeriesId) ? "" : "|" + subSeriesId)).Split(new char[] { '|' }));
            foreach (var s in seriesIdColl)
            {
                if (!RemoveBrMfInfo.CheckSameSeriesModelExist(s))
                {
                    RemoveMsiPackage.RemoveDriverMsiPackage(CompanyName, s);
                }
            }
            //delete Fax driver
            var faxDrvVersion = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.FAXDRV_VERSION);
            if (!RemoveBrMfInfo.CheckSameFaxDrvVerModelExist(faxDrvVersion))
            {
                RemoveMsiPackage.RemoveFaxDriverMsiPackage(CompanyName, faxDrvVersion);
            }
            //Surplus BrMfInfo check
            var modelIFKeyList = RemoveInstalledInformation.EnumerateModelIFKey(CompanyName);
            // The model being removed is the last one for this company when the enumeration holds
            // exactly one key and it equals ModelIFKey, ignoring case. In that case the company
            // package and the whole company key go. Otherwise only this model's key is dropped.
            if (modelIFKeyList.Count == 1 && string.Equals(ModelIFKey, modelIFKeyList[0], StringComparison.OrdinalIgnoreCase))
            {
                RemoveMsiPackage.RemoveCompanyMsiPackage(CompanyName, seriesId, CompanyName);
                RemoveInstalledInformation.RemoveCompanyKey(CompanyName);
            }
            else
            {
                RemoveInstalledInformation.RemoveModelIFKey(CompanyName, ModelIFKey);
            }
            //Surplus company key check
            if (RemoveInstalledInformation.EnumerateCompanyKey().Count == 0)
            {
                RemoveMsiPackage.RemoveCompanyMsiPackage("Common", string.Empty, CompanyName);
                RemoveInstalledInformation.RemoveModelListKey();
            }
        }
        /// <summary>
        /// Skipped when no model name is stored, because the app-update data is found by company
        /// and model name rather than by ModelIFKey.
        /// </summary>
        public void DeleteAppUpdateReg()
        {
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);
            var modelName = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.MODEL_NAME);
            if (!string.IsNullOrEmpty(modelName))
            {
                RemoveAppUpdate.RemoveInfo(CompanyName, modelName);
            }
        }
        public void DeleteCreativeCenterLink()
        {
            // The folder under Program Files is kept while cc.ico is still there. The shortcut and
            // the folder are removed only when that icon file is gone.
            string CCDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), CompanyName, "CreativeCenter");
            if (!File.Exists(Path.Combine(CCDir, "cc.ico")))
            {
                string CCLinkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), "Contoso Creative Center.lnk");
                if (File.Exists(CCLinkPath))
                {
                    try
                    {
                        File.Delete(CCLinkPath);
                    }
                    catch
                    {

                    }
                }
                if (Directory.Exists(CCDir))
                {
                    try
                    {
                        Directory.Delete(CCDir, true);
                    }
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Uses the desktop shortcut helper below, which appends ".url" to each name and deletes
        /// only when this is the last model for the company.
        /// </summary>
        public void DeleteArtspiraLink()
        {
            //Delete Artspira landing page Link
            string[] shortcutNameList = { "Contoso Artspira Landing page" };
            DeleteDesktopShortCut(shortcutNameList);
        }
        /// <summary>
        /// Deletes the desktop shortcut, then the icon folder recursively, but only when the icon
        /// file inside iconDir is already gone. Failures of either delete are ignored.
        /// </summary>
        private void DeleteDesktopShortCut(string iconDir, string iconFileName, string shortcutName)
        {
            if (!File.Exists(Path.Combine(iconDir, iconFileName)))
            {
                string linkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), shortcutName);
                if (File.Exists(linkPath))
                {
                    try
                    {
                        File.Delete(linkPath);
                    }
                    catch
                    {

                    }
                }
                if (Directory.Exists(iconDir))
                {
                    try
                    {
                        Directory.Delete(iconDir, true);
                    }
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Each name becomes a ".url" file on the all-users desktop. Nothing is deleted unless the
        /// company's model list holds exactly one key equal to ModelIFKey, so shortcuts shared by
        /// several models stay until the last one is removed.
        /// </summary>
        private void DeleteDesktopShortCut(string[] nameList)
        {
            //Surplus BrMfInfo check
            var modelIFKeyList = RemoveInstalledInformation.EnumerateModelIFKey(CompanyName);
            if (modelIFKeyList.Count == 1 && string.Equals(ModelIFKey, modelIFKeyList[0], StringComparison.OrdinalIgnoreCase))
            {
                foreach (var name in nameList)
                {
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), name + ".url");
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same last-model check as DeleteDesktopShortCut. The name list covers every localized
        /// title the shortcut may have been created with, because the file name on disk depends on
        /// the install language; a missing file is simply skipped.
        /// </summary>
        public void DeleteCutPrintFAQLink()
        {
            //Surplus BrMfInfo check
            var modelIFKeyList = RemoveInstalledInformation.EnumerateModelIFKey(CompanyName);
            if (modelIFKeyList.Count == 1 && string.Equals(ModelIFKey, modelIFKeyList[0], StringComparison.OrdinalIgnoreCase))
            {
                var shortcutNameList = new string[] {
                "Contoso Cut Print Website",
                "Site Web Impression de découpe (Cut Print) de Contoso",
                "Site Web Contoso Cut Print",
                "Contoso Druck zuschneiden - Website",
                "Sito Web Stampa tagliata Contoso",
                "Sitio web de Impresión cortada de Contoso",
                "Web site da Impressão cortada da Contoso",
                "Cortar Impressão no site da Contoso",
                "Contoso Cut Print-website",
                "Contosos nettsted Beskjært utskrift",
                "webbplatsen för Contoso Klippt utskrift",
                "Contosos websted for Beskåret udskrift",
                "Contoson Leikkaustulostus-sivusto",
                "Situs Web Cetak Potong Contoso",
                "Веб-сайт функции Contoso «Печать с резкой»",
                "Уебсайта на Contoso за печат за изрязване",
                "Webová stránka Contoso Tisk s odstřihem",
                "Contoso Vágott nyomat weboldal",
                "witrynę internetową Druk z cięciem firmy Contoso",
                "Site-ul web Contoso Tăiere material tipărit",
                "Webová stránka funkcie Tlač s\u00A0odstrihom spoločnosti Contoso",
                "Spletno mesto za funkcijo »Rezanje izpisa« družbe Contoso",
                "Web-mjesto za Rezanje ispisa tvrtke Contoso",
                "Contoso Baskı Kes Web Sitesi",
                "เว็บไซต์พิมพ์เพื่อตัดของ Contoso",
                "Contoso 裁切打印网站",
                "Contoso 裁切列印網站",
                "Contoso 컷 인쇄 웹사이트를 방문하여 확인하십시오",
                "Contoso カット機能のつかいかた" };
                foreach (var name in shortcutNameList)
                {
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), name + ".url");
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as DeleteCutPrintFAQLink, with the localized titles of the roll paper page.
        /// A title repeated in the list is harmless, because after its first deletion File.Exists
        /// returns false.
        /// </summary>
        public void DeleteRollPrintFAQLink()
        {
            //Surplus BrMfInfo check
            var modelIFKeyList = RemoveInstalledInformation.EnumerateModelIFKey(CompanyName);
            if (modelIFKeyList.Count == 1 && string.Equals(ModelIFKey, modelIFKeyList[0], StringComparison.OrdinalIgnoreCase))
            {
                var shortcutNameList = new string[] {
                "How to print on Roll Paper",
                "How to print on Roll Paper",
                "Comment imprimer sur du papier en rouleau",
                "Comment imprimer sur un rouleau de papier",
                "Drucken auf Rollenpapier",
                "Come stampare su rotolo di carta",
                "Cómo imprimir en rollo de papel",
                "Como imprimir em Papel em rolo",
                "Como imprimir em papel em rolo",
                "Afdrukken op papierrol",
                "Hvordan skrive ut på rullepapir",
                "Så här skriver du ut på rullpapper",
                "Sådan udskrives på rullepapir",
                "Rullapaperille tulostaminen",
                "Cara mencetak pada Kertas Gulungan",
                "Как печатать на рулонной бумаге",
                "Как да отпечатвате върху ролка хартия",
                "Jak tisknout na roli papíru",
                "Hogyan nyomtassunk tekercses papírra",
                "Jak drukować na papierze z rolki",
                "Cum se imprimă pe rolă de hârtie",
                "Ako tlačiť na papier v\u00A0rolkách",
                "Kako tiskati na rolo papirja",
                "Kako ispisati rolu papira",
                "Rulo Kağıda nasıl yazdırılır",
                "วิธีการพิมพ์บนม้วนกระดาษ",
                "如何在卷纸上打印",
                "如何列印在滾筒紙上",
                "롤 용지에 인쇄하는 방법",
                "ロール紙の印刷手順" };
                foreach (var name in shortcutNameList)
                {
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), name + ".url");
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern again for the fabric roll page. Repeated titles are checked twice but
        /// deleted at most once.
        /// </summary>
        public void DeleteFabricPrintFAQLink()
        {
            //Surplus BrMfInfo check
            var modelIFKeyList = RemoveInstalledInformation.EnumerateModelIFKey(CompanyName);
            if (modelIFKeyList.Count == 1 && string.Equals(ModelIFKey, modelIFKeyList[0], StringComparison.OrdinalIgnoreCase))
            {
                var shortcutNameList = new string[] {
                "How to print on Fabric Roll",
                "How to print on Fabric Roll",
                "Comment imprimer sur un rouleau de tissu",
                "Comment imprimer sur un rouleau de tissu",
                "Drucken auf einer Stoffrolle",
                "Come stampare su rotolo di tessuto",
                "Cómo imprimir en rollo de tejido",
                "Como imprimir em Rolo de tecido",
                "Como imprimir em rolo de tecido",
                "Afdrukken op stofrol",
                "Hvordan skrive ut på tøyrull",
                "Så här skriver du ut på tygrulle",
                "Sådan udskrives på stofrulle",
                "Kangasrullalle tulostaminen",
                "Cara mencetak pada Gulungan Kain",
                "Как печатать на рулоне ткани",
                "Как да отпечатвате върху топ плат",
                "Jak tisknout na textilii v\u00A0roli",
                "Hogyan nyomtassunk szövettekercsre",
                "Jak drukować na tkaninie z rolki",
                "Cum se imprimă pe rolă de material textil",
                "Ako tlačiť na látkovú rolku",
                "Kako tiskati na zvitek tkanine",
                "Kako ispisati rolu tkanine",
                "Kumaş Rulosuna nasıl yazdırılır",
                "วิธีการพิมพ์บนม้วนผ้า",
                "如何在布卷上打印",
                "如何列印在布捲上",
                "패브릭 롤에 인쇄하는 방법",
                "布ロールの印刷手順" };
                foreach (var name in shortcutNameList)
                {
                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), name + ".url");
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only runs when no other model shares this series ID. It deletes the series folder under
        /// UserGuide, then removes the UserGuide folder itself if that left it empty.
        /// </summary>
        public void DeleteUserGuide()
        {
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);
            var seriesId = removeBrMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.SERIESID);
            if (!RemoveBrMfInfo.CheckSameSeriesModelExist(seriesId))
            {
                var seriesIdDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), CompanyName, "UserGuide", seriesId);
                if(Directory.Exists(seriesIdDir))
                {
                    try
                    {
                        DirectoryInfo seriesIdDirInfo = new DirectoryInfo(seriesIdDir);
                        // Read-only attributes are cleared first because a recursive delete fails
                        // on read-only files. Any failure here is shown to the user in a message
                        // box instead of being ignored.
                        RemoveReadonlyAttribute(seriesIdDirInfo);
                        seriesIdDirInfo.Delete(true);
                    } 
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
                var brUserGuideCompanyDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), CompanyName, "UserGuide");
                // Non-recursive delete, and only when nothing remains, so guides of other series
                // are never touched.
                if (Directory.Exists(brUserGuideCompanyDir)&& !Directory.EnumerateFileSystemEntries(brUserGuideCompanyDir).Any())
                {
                    try
                    {
                        Directory.Delete(brUserGuideCompanyDir, false);
                    }
                    catch
                    {

                    }

                }
            }
        }
        /// <summary>
        /// Walks the tree depth-first. Any directory or file that is read-only has all its
        /// attributes replaced by Normal, which also clears flags such as Hidden on those items;
        /// items that are not read-only are left unchanged.
        /// </summary>
        public void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }
            foreach (FileInfo fi in dirInfo.GetFiles())
            {
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
            }
            foreach (DirectoryInfo di in dirInfo.GetDirectories())
            {
                RemoveReadonlyAttribute(di);
            }
        }
        /// <summary>
        /// Removes this model's stored info. The methods above that construct RemoveBrMfInfo from
        /// ModelIFKey read values from it, so this call needs to come after them.
        /// </summary>
        public void DeleteBrMfInfoReg()
        {
            RemoveBrMfInfo removeBrMfInfo = new RemoveBrMfInfo(ModelIFKey);
            removeBrMfInfo.RemoveModelIFKey();
        }
        /// <summary>
        /// Scans the process arguments for the first one that starts with targetKey, ignoring case,
        /// and contains '='. It returns the text between the first and second '=', so
        /// "/ModelIFKey=ABC" yields "ABC". It returns an empty string when no argument matches.
        /// </summary>
        public static string GetCommandLineData(string targetKey)
        {
            string cmdDataStr = string.Empty;
            string[] commArg = Environment.GetCommandLineArgs();
            foreach (var cmdline in commArg)
            {
                if (cmdline.StartsWith(targetKey, StringComparison.OrdinalIgnoreCase) &&
                    cmdline.Contains('='))
                {
                    cmdDataStr = cmdline.Split('=')[1];
                    break;
                }
            }
            return cmdDataStr;
        }
        /// <summary>
        /// Decides silent mode in priority order. "/Silent=1" means true and "/Silent=0" means
        /// false. With no such switch, a single model key (anything but "ALL") is silent when that
        /// model has no stored serial number. Every other case returns false.
        /// </summary>
        public static bool CheckSilent()
        {
            bool silent = false;
            if(string.Equals(GetCommandLineData(CmdLineConstants.Silent),"1", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if(string.Equals(GetCommandLineData(CmdLineConstants.Silent),"0", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if(!string.Equals(GetCommandLineData(CmdLineConstants.ModelIFKey),"ALL", StringComparison.OrdinalIgnoreCase))
            {
                var regModel = new RemoveBrMfInfo(GetCommandLineData(CmdLineConstants.ModelIFKey));
                var serialNumber = regModel.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.SERIAL_NUMBER);
                if(string.IsNullOrEmpty(serialNumber))
                {
                    silent = true;
                }
            }
            return silent;
        }
    }
}
