using System.IO;
namespace FendaTix
{
    /// <summary>
    /// Remote Setup's settings of a model.
    /// </summary>
    public static class RemoveRemoteSetup
    {
        public static void DeleteBrMfRsIfIniInfo(string remoteSetupFolder, string modelIFKey)
        {
            IniFile.RemoveSection(Path.Combine(remoteSetupFolder, "BrMfRsIf.ini"), modelIFKey);
        }
    }
}
