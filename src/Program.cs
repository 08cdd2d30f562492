using System;
using System.Windows.Forms;
namespace FendaTix
{
    static class Program
    {
        /// <summary>
        /// FendaTix.exe /CompanyName=&lt;company&gt; /ModelIFKey=&lt;model key or ALL&gt; [/Silent=1|0].
        /// Exits with 0 when every model's drivers were removed, else 1.
        /// </summary>
        [STAThread]
        static int Main()
        {
            var uninstallProcess = new UninstallProcess();
            var modelIFKeyList = uninstallProcess.EnumerateTargetModelIFKey();
            if (modelIFKeyList.Count == 0)
            {
                return 0;
            }
            uninstallProcess.CloseApplications();
            bool result = true;
            if (UninstallProcess.CheckSilent())
            {
                foreach (var modelIFKey in modelIFKeyList)
                {
                    result &= UninstallModel(uninstallProcess, modelIFKey);
                }
            }
            else
            {
                Application.EnableVisualStyles();
                using (var uninstallForm = new UninstallForm(uninstallProcess, modelIFKeyList))
                {
                    Application.Run(uninstallForm);
                    result = uninstallForm.Result;
                }
            }
            return result ? 0 : 1;
        }
        /// <summary>
        /// Runs every step for one model and returns whether its drivers were removed. The links,
        /// the user guide and the packages go while the model still counts as installed; its info
        /// goes last.
        /// </summary>
        public static bool UninstallModel(UninstallProcess uninstallProcess, string modelIFKey)
        {
            uninstallProcess.SetModelIFKey(modelIFKey);
            bool result = uninstallProcess.DeleteDrivers();
            uninstallProcess.DeleteStsMonInfo();
            uninstallProcess.DeleteSoftwareUpdateNotificationInfo();
            uninstallProcess.DeleteBrHelpInfo();
            uninstallProcess.DeleteCC4Info();
            uninstallProcess.DeleteBrLauncherInfo();
            uninstallProcess.DeletePCFaxRxInfo();
            uninstallProcess.DeleteRemoteSetupInfo();
            uninstallProcess.DeleteAppUpdateReg();
            uninstallProcess.DeleteCreativeCenterLink();
            uninstallProcess.DeleteArtspiraLink();
            uninstallProcess.DeleteCutPrintFAQLink();
            uninstallProcess.DeleteRollPrintFAQLink();
            uninstallProcess.DeleteFabricPrintFAQLink();
            uninstallProcess.DeleteUserGuide();
            uninstallProcess.RemoveMsiAndDeleteInstInfoReg();
            uninstallProcess.DeleteBrMfInfoReg();
            return result;
        }
    }
}
