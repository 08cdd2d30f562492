namespace FendaTix
{
    /// <summary>
    /// ControlCenter4's record of a model.
    /// </summary>
    public static class RemoveControlCenter4
    {
        public static void RemoveModelIFRegistry(string modelIFKey)
        {
            FendaTixRegistry.DeleteKey(@"ControlCenter4\" + modelIFKey);
        }
    }
}
