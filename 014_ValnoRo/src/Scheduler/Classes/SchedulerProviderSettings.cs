/*
 * Carries the provider settings string for ISchedulerProviderSettings as a plain property with no
 * checks, starting as null.
 */
using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Classes
{
    public class SchedulerProviderSettings : ISchedulerProviderSettings 
    {
        #region Fields

        string _ProviderSettings;

        #endregion

        #region Properties

        public string ProviderSettings
        {
            get { return _ProviderSettings; }
            set { _ProviderSettings = value; }
        }

        #endregion
    }
}
