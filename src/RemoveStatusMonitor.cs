namespace FendaTix
{
    /// <summary>
    /// The status monitor's record of a printer driver.
    /// </summary>
    public static class RemoveStatusMonitor
    {
        public static void RemoveRegistry(string driverName)
        {
            FendaTixRegistry.DeleteKey(@"StatusMonitor\" + driverName);
        }
    }
}
