/*
 * Holds the provider's web settings as a read-write ISchedulerProviderSettings.
 */
namespace ValnoRo.Scheduler.Interfaces.Provider
{
    public interface ISchedulerConfigurationWeb
    {
        ISchedulerProviderSettings WebSettings { get; set; }
    }
}
