using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Provider settings split into system and user settings, each with its own dialog.
    /// </summary>
    public interface ISchedulerConfiguration
    {

        /// <summary>
        /// Inits the form. is not inited at inialize  or connect to time.
        /// </summary>
        /// <returns>true if the provider need extra systemsetting for connection</returns>
        bool NeedProviderExtraSystemSettings();

        /// <summary>
        /// True if the provider needs extra user settings.
        /// </summary>
        bool NeedProviderExtraUserSettings();

        /// <summary>
        /// systemSettings chooses the system dialog over the user dialog.
        /// </summary>
        bool ShowConfigDialog(bool systemSettings);
            

        ISchedulerProviderSettings SystemSettings { get; set; }

        ISchedulerProviderSettings UserSettings { get; set; }

        /// <summary>
        /// Changing comes before the new settings apply and Changed after.
        /// </summary>
        void OnConfigurationChanging(ISchedulerProviderSettings settings);

        void OnConfigurationChanged(ISchedulerProviderSettings settings);

    }
}
