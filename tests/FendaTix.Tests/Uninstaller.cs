using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

// The tests share one registry store, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FendaTix.Tests
{
    /// <summary>
    /// Starts the built FendaTix.exe under mono as a user does: in a working directory of the test's
    /// own (standing for Program Files and the common desktop), with stubs/ first on PATH, on
    /// registry data that the test writes into the test run's own Mono registry store.
    /// </summary>
    sealed class Uninstaller
    {
        const string FendaTixKeyPath = @"SOFTWARE\FendaTix\";
        const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        static Uninstaller()
        {
            // Before any registry use: the machine's own store is never touched.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder("registry"));
        }
        public string WorkDir { get; } = NewFolder("work");
        public Uninstaller()
        {
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
        }
        static string NewFolder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FendaTix.Tests", name + Guid.NewGuid().ToString("N"))).FullName;
        }
        /// <summary>
        /// Registers a model of the company and its info; ints are written as DWORDs.
        /// </summary>
        public void Model(string companyName, string modelIFKey, params (string Name, object Value)[] info)
        {
            Set(@"ModelList\" + companyName + @"\" + modelIFKey);
            Set(@"BrMfInfo\" + modelIFKey, info);
        }
        /// <summary>
        /// Records an installed package and registers its product with Windows Installer.
        /// </summary>
        public void Package(string companyName, string packageName, string productCode, string path = "")
        {
            Set(@"MsiPackage\" + companyName + @"\" + packageName, ("ProductCode", productCode), ("Path", path));
            using (Registry.LocalMachine.CreateSubKey(UninstallKeyPath + productCode))
            {
            }
        }
        public bool IsInstalled(string productCode)
        {
            return KeyExists(UninstallKeyPath + productCode);
        }
        /// <summary>
        /// Writes values into a key under SOFTWARE\FendaTix.
        /// </summary>
        public void Set(string keyPath, params (string Name, object Value)[] values)
        {
            SetFull(FendaTixKeyPath + keyPath, values);
        }
        public void SetFull(string keyPath, params (string Name, object Value)[] values)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(keyPath))
            {
                foreach (var value in values)
                {
                    key.SetValue(value.Name, value.Value);
                }
            }
        }
        public bool Exists(string keyPath)
        {
            return KeyExists(FendaTixKeyPath + keyPath);
        }
        public string[] ValueNames(string keyPath)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(keyPath))
            {
                return key.GetValueNames();
            }
        }
        static bool KeyExists(string keyPath)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(keyPath))
            {
                return key != null;
            }
        }
        /// <summary>
        /// Creates a file, and its folders, under the working directory and returns its full path.
        /// </summary>
        public string WriteFile(string relativePath, string content = "")
        {
            var path = PathOf(relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }
        public string PathOf(string relativePath)
        {
            return Path.Combine(WorkDir, relativePath);
        }
        /// <summary>
        /// Runs FendaTix.exe with the arguments and returns its exit code.
        /// </summary>
        public int Run(params string[] arguments)
        {
            // The test assembly's folder holds the built program with its config and libraries.
            var exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FendaTix.exe");
            var startInfo = new ProcessStartInfo("mono", string.Join(" ", new[] { exePath }.Concat(arguments).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                WorkingDirectory = WorkDir
            };
            startInfo.EnvironmentVariables["PATH"] = StubsDir() + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            using (var process = Process.Start(startInfo))
            {
                Assert.True(process.WaitForExit(60000), "FendaTix.exe did not end");
                return process.ExitCode;
            }
        }
        static string StubsDir()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "stubs");
        }
    }
}
