namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Descriptive info shown for a provider.
    /// </summary>
    public interface ISchedulerInfo
    {
        /// <summary>
        /// Gets the name or description
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the caption oder tooltip
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Version of the provider.
        /// </summary>
        string ProviderVersion { get; }
    }
}
