using System.Collections.Generic;
namespace FendaTix
{
    /// <summary>
    /// The installed models of each company (SOFTWARE\FendaTix\ModelList\&lt;Company&gt;\&lt;ModelIFKey&gt;)
    /// and the installed packages (SOFTWARE\FendaTix\MsiPackage\&lt;Company&gt;\&lt;Package&gt;).
    /// </summary>
    public static class RemoveInstalledInformation
    {
        const string ModelListKeyPath = "ModelList";
        const string MsiPackageKeyPath = "MsiPackage";
        public static List<string> EnumerateModelIFKey(string companyName)
        {
            return FendaTixRegistry.GetSubKeyNames(ModelListKeyPath + @"\" + companyName);
        }
        public static List<string> EnumerateCompanyKey()
        {
            return FendaTixRegistry.GetSubKeyNames(ModelListKeyPath);
        }
        public static void RemoveModelIFKey(string companyName, string modelIFKey)
        {
            FendaTixRegistry.DeleteKey(ModelListKeyPath + @"\" + companyName + @"\" + modelIFKey);
        }
        public static void RemoveCompanyKey(string companyName)
        {
            FendaTixRegistry.DeleteKey(ModelListKeyPath + @"\" + companyName);
        }
        public static void RemoveModelListKey()
        {
            FendaTixRegistry.DeleteKey(ModelListKeyPath);
        }
        public static string GetMsiPackageRegInfo(string companyName, string packageName, string valueName)
        {
            return FendaTixRegistry.GetValue(MsiPackageKeyPath + @"\" + companyName + @"\" + packageName, valueName) as string ?? string.Empty;
        }
    }
}
