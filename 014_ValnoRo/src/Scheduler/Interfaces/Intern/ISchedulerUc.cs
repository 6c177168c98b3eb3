/*
 * Declares the scheduler user control. It exposes its hosting Control, reads and writes system and
 * user view settings, reloads, shows a config dialog and shuts down, and SettingsChanged flags
 * pending changes.
 */
using ValnoRo.Scheduler.Classes;
using System.Windows.Forms;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerUc
    {
        Control PanelControl { get; }
        bool IsInTray { get; }
        ViewSystemSetting GetSystemSettings();
        void SetSystemSettings(ViewSystemSetting systemSettings);
        ViewUserSetting GetUserSettings();
        void SetUserSettings(ViewUserSetting userSettings);
        void ReloadSchedulerControl();
        bool ConfigDialog(bool var);
        void ReloadReminderOption();
        void ShutDownFromUC();
        bool SettingsChanged { get; set; }
    }

}
