using System.Collections.Generic;
using Microsoft.Win32;
namespace FendaTix
{
    /// <summary>
    /// The uninstaller's keys under HKEY_LOCAL_MACHINE\SOFTWARE\FendaTix. Paths are relative to
    /// that root; a key that is not there reads as empty and deletes without error.
    /// </summary>
    static class FendaTixRegistry
    {
        const string RootKeyPath = @"SOFTWARE\FendaTix";
        public static object GetValue(string keyPath, string valueName)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(RootKeyPath + @"\" + keyPath))
            {
                return key?.GetValue(valueName);
            }
        }
        public static List<string> GetSubKeyNames(string keyPath)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(RootKeyPath + @"\" + keyPath))
            {
                return new List<string>(key?.GetSubKeyNames() ?? new string[0]);
            }
        }
        public static void DeleteKey(string keyPath)
        {
            Registry.LocalMachine.DeleteSubKeyTree(RootKeyPath + @"\" + keyPath, false);
        }
    }
}
