using System.IO;
namespace FendaTix
{
    /// <summary>
    /// PC-Fax receiving's settings of a model.
    /// </summary>
    public static class RemovePCFaxRx
    {
        public static void RemoveIniInfo(string modelIFKey, string pcFaxReceiveFolder)
        {
            IniFile.RemoveSection(Path.Combine(pcFaxReceiveFolder, "PCFaxRx.ini"), modelIFKey);
        }
    }
}
