using System;
using Microsoft.Win32;
namespace FendaTix
{
    /// <summary>
    /// The Help program's record of a model, and its start with Windows.
    /// </summary>
    public static class RemoveBrotherHelp
    {
        const string RunKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        public static void RemoveReg(string modelIFKey)
        {
            FendaTixRegistry.DeleteKey(@"BrotherHelp\" + modelIFKey);
        }
        /// <summary>
        /// Deletes every autorun value whose command line holds the Help program's path.
        /// </summary>
        public static void RemoveAutorunReg(string brotherHelpPath)
        {
            using (var runKey = Registry.LocalMachine.OpenSubKey(RunKeyPath, true))
            {
                if (runKey == null)
                {
                    return;
                }
                foreach (var valueName in runKey.GetValueNames())
                {
                    var command = runKey.GetValue(valueName) as string;
                    if (command != null && command.IndexOf(brotherHelpPath, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        runKey.DeleteValue(valueName);
                    }
                }
            }
        }
    }
}
