namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Holds the serialized propertys of the scheduler provider. These settings are used by core and other scheduler moduls to create a config dialog.
    /// </summary>
    public interface ISchedulerProviderSettings
    {
        /// <summary>
        /// Holds the provider settings serialized as one string.
        /// </summary>
        string ProviderSettings { get; set; }
    }

}
