namespace FendaTix
{
    /// <summary>
    /// Uninstalls the packages recorded under SOFTWARE\FendaTix\MsiPackage through msiexec.
    /// </summary>
    public static class RemoveMsiPackage
    {
        public static void RemoveDriverMsiPackage(string companyName, string seriesId)
        {
            Uninstall(companyName, seriesId, string.Empty);
        }
        public static void RemoveFaxDriverMsiPackage(string companyName, string faxDrvVersion)
        {
            Uninstall(companyName, faxDrvVersion, string.Empty);
        }
        /// <summary>
        /// The company's own package, named by the company; it is told the series being removed
        /// when there is one.
        /// </summary>
        public static void RemoveCompanyMsiPackage(string companyName, string seriesId, string packageCompanyName)
        {
            Uninstall(companyName, packageCompanyName, string.IsNullOrEmpty(seriesId) ? string.Empty : " SERIESID=" + seriesId);
        }
        /// <summary>
        /// Does nothing when the package records no ProductCode.
        /// </summary>
        private static void Uninstall(string companyName, string packageName, string properties)
        {
            var productCode = RemoveInstalledInformation.GetMsiPackageRegInfo(companyName, packageName, "ProductCode");
            if (!string.IsNullOrEmpty(productCode))
            {
                WindowsTool.Run("msiexec", "/x " + productCode + " /qn" + properties);
            }
        }
    }
}
