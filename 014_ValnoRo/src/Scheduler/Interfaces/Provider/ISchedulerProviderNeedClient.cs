namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Provider that relies on a locally installed client.
    /// </summary>
    public interface ISchedulerProviderNeedClient
    {
        /// <summary>
        /// true if the client is configured and is installed
        /// </summary>
        bool IsConfigured { get; }

        /// <summary>
        /// True when the client software is installed.
        /// </summary>
        bool IsInstalled { get; }

        /// <summary>
        /// Could be use for gui elements, which wants to show warnings to user if isConfigured retuns false
        /// </summary>
        string Warning { get; }

    }
}
