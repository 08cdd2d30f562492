namespace FendaTix
{
    /// <summary>
    /// The application updater's record of a company's model, by model name.
    /// </summary>
    public static class RemoveAppUpdate
    {
        public static void RemoveInfo(string companyName, string modelName)
        {
            FendaTixRegistry.DeleteKey(@"AppUpdate\" + companyName + @"\" + modelName);
        }
    }
}
