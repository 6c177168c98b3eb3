/*
 * Declares the per-user settings controller. Init binds it to a user directory, current and
 * default options are held as SchedulerUserSettings, and settings are read or saved per start
 * type, with Application as the default.
 */
using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerUserSettingsController
    {
        string CurrentUserDirectory { get; }
        SchedulerUserSettings CurrentSchedulerOptions { get; set; }
        SchedulerUserSettings DefaultSchedulerOptions { get; set; }
        bool TmClosedQuestionWasAsked { get; set; }
        bool Init(string currentUserDirectory);
        void Reload();
        SchedulerUserSettings GetCurrentUserSettings(SchedulerStartType startType = SchedulerStartType.Application);
        void SeveCurrentUserSettings(SchedulerUserSettings schedulerUserSettings, SchedulerStartType startType = SchedulerStartType.Application);

    }
}
