/*
 * Declares a system-settings controller. Init takes server, database and credentials. Settings are
 * then loaded or saved either alone or inside a caller's XPO UnitOfWork, and Close ends it.
 */
using ValnoRo.Scheduler.BusinessObjects;
using DevExpress.Xpo;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerSystemSettingsController
    {
        bool IsControllerInitialised { get; }
        SchedulerSystemSettings CurrentSchedulerSystemSettings { get; }
        bool Init(string sqlserver, string database, string username, string password);
        void Close();

        bool IsUpdateCanBeDone();
        bool IsUpdateNeeded();

        void SaveSettings();
        void SaveSettings(UnitOfWork uow);
        void LoadSettings();
        void LoadSettings(UnitOfWork uow);
    }
}
