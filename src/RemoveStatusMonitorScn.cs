namespace FendaTix
{
    /// <summary>
    /// The status monitor's record of a scanner whose status it reports.
    /// </summary>
    public static class RemoveStatusMonitorScn
    {
        public static void RemoveRegistry(string modelIFKey)
        {
            FendaTixRegistry.DeleteKey(@"StatusMonitorScn\" + modelIFKey);
        }
    }
}
