using System;
namespace FendaTix
{
    /// <summary>
    /// Removes a model's driver packages and its network scanner device through pnputil.
    /// </summary>
    public static class RemoveDriver
    {
        /// <summary>
        /// Deletes each driver package that the model's PNP_INF_NAME names ('|'-separated). False
        /// when any deletion fails; true when none is recorded.
        /// </summary>
        public static bool RemovePnPDriver(string modelIFKey)
        {
            bool result = true;
            var infNames = new RemoveBrMfInfo(modelIFKey).GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.PNP_INF_NAME);
            foreach (var infName in infNames.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (WindowsTool.Run("pnputil", "/delete-driver \"" + infName + "\" /uninstall /force") != 0)
                {
                    result = false;
                }
            }
            return result;
        }
        public static bool RemoveNetScanDriver(string hardwareId)
        {
            return WindowsTool.Run("pnputil", "/remove-device /deviceid \"" + hardwareId + "\"") == 0;
        }
    }
}
