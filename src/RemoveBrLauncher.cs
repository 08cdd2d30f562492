using System.IO;
namespace FendaTix
{
    /// <summary>
    /// The launcher's settings file of a model, kept beside the launcher program.
    /// </summary>
    public static class RemoveBrLauncher
    {
        public static void RemoveIniFile(string modelIFKey, string brLauncherPath)
        {
            var iniPath = Path.Combine(Path.GetDirectoryName(brLauncherPath), modelIFKey + ".ini");
            if (File.Exists(iniPath))
            {
                File.Delete(iniPath);
            }
        }
    }
}
