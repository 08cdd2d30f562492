using System;
using System.Diagnostics;
using System.IO;
namespace FendaTix
{
    /// <summary>
    /// Ends the company's running tools so that their files and settings can be removed.
    /// </summary>
    public static class CloseApplication
    {
        public static void CloseStatusMonitor()
        {
            CloseProcesses("StatusMonitor");
        }
        public static void CloseControlCenter4()
        {
            CloseProcesses("ControlCenter4");
        }
        public static void CloseBrLauncher(string companyName)
        {
            CloseInstalledProgram(companyName, "BrLauncher");
        }
        public static void CloseBrotherHelp(string companyName)
        {
            CloseInstalledProgram(companyName, "BrotherHelp");
        }
        /// <summary>
        /// The process name is the file name, without extension, of the package's installed program.
        /// </summary>
        private static void CloseInstalledProgram(string companyName, string packageName)
        {
            var installedPath = RemoveInstalledInformation.GetMsiPackageRegInfo(companyName, packageName, "Path");
            if (!string.IsNullOrEmpty(installedPath))
            {
                CloseProcesses(Path.GetFileNameWithoutExtension(installedPath));
            }
        }
        /// <summary>
        /// Asks each process to close its main window, and ends it when it does not exit in a few
        /// seconds.
        /// </summary>
        private static void CloseProcesses(string processName)
        {
            foreach (var process in Process.GetProcessesByName(processName))
            {
                using (process)
                {
                    try
                    {
                        if (!process.CloseMainWindow() || !process.WaitForExit(3000))
                        {
                            process.Kill();
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The process ended on its own meanwhile.
                    }
                }
            }
        }
    }
}
