using System.Diagnostics;
namespace FendaTix
{
    static class WindowsTool
    {
        /// <summary>
        /// Starts a Windows tool by its bare name, with no shell and no window, waits for it and
        /// returns its exit code.
        /// </summary>
        public static int Run(string fileName, string arguments)
        {
            var startInfo = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (var process = Process.Start(startInfo))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
