namespace FendaTix
{
    /// <summary>
    /// The update notification's record of a driver or a model.
    /// </summary>
    public static class RemoveSoftwareUpdateNotification
    {
        public static void RemoveRegistry(string name)
        {
            FendaTixRegistry.DeleteKey(@"SoftwareUpdateNotification\" + name);
        }
    }
}
