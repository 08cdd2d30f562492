using System;
using System.Linq;
namespace FendaTix
{
    /// <summary>
    /// One model's info, kept under SOFTWARE\FendaTix\BrMfInfo\&lt;ModelIFKey&gt;.
    /// </summary>
    public class RemoveBrMfInfo
    {
        /// <summary>
        /// Value names of the model's info, spelt as they are in the registry.
        /// </summary>
        public enum OpenConstants
        {
            SERIESID,
            SUB_SERIESID,
            FAXDRV_VERSION,
            MODEL_NAME,
            SERIAL_NUMBER,
            PRINTER_DRIVER_NAME,
            PS_DRIVER_NAME,
            NETSCN_HARDWAREID,
            TWAIN_PATH,
            TWAIN_64_PATH,
            PNP_INF_NAME,
            SCANNER_TYPE,
            PRINT_TYPE
        }
        public enum ScnTypeConstants
        {
            SCNTYPEBY_STSMON = 1
        }
        public enum PrintTypeConstants
        {
            PRINTTYPE_GDI = 1
        }
        const string BrMfInfoKeyPath = "BrMfInfo";
        private readonly string modelIFKeyPath;
        public RemoveBrMfInfo(string modelIFKey)
        {
            modelIFKeyPath = BrMfInfoKeyPath + @"\" + modelIFKey;
        }
        public string GetBrMfInfoStringValue(OpenConstants valueName)
        {
            return FendaTixRegistry.GetValue(modelIFKeyPath, valueName.ToString()) as string ?? string.Empty;
        }
        public int GetBrMfInfoIntValue(OpenConstants valueName)
        {
            return Convert.ToInt32(FendaTixRegistry.GetValue(modelIFKeyPath, valueName.ToString()) ?? 0);
        }
        /// <summary>
        /// True when more than one installed model, this one included, uses the series as its
        /// SERIESID or SUB_SERIESID.
        /// </summary>
        public static bool CheckSameSeriesModelExist(string seriesId)
        {
            return CountModels(seriesId, OpenConstants.SERIESID, OpenConstants.SUB_SERIESID) > 1;
        }
        public static bool CheckSameFaxDrvVerModelExist(string faxDrvVersion)
        {
            return CountModels(faxDrvVersion, OpenConstants.FAXDRV_VERSION) > 1;
        }
        private static int CountModels(string value, params OpenConstants[] valueNames)
        {
            return FendaTixRegistry.GetSubKeyNames(BrMfInfoKeyPath).Count(modelIFKey =>
            {
                var brMfInfo = new RemoveBrMfInfo(modelIFKey);
                return valueNames.Any(valueName => brMfInfo.GetBrMfInfoStringValue(valueName) == value);
            });
        }
        public void RemoveModelIFKey()
        {
            FendaTixRegistry.DeleteKey(modelIFKeyPath);
        }
    }
}
