/*
 * Defines the setting objects that OutlookAddinSettings loads from and saves to XML: one
 * system-wide object and one per-user object. Constructors create the nested objects and lists and
 * set some flags to true, so a freshly constructed CurrentUserSettings has none of its nested
 * settings null. EffectiveSettings stores nothing itself. It reads the static OutlookAddinSettings
 * on every access and decides whether the system or the user general settings apply.
 */
using System.Collections.Generic;
using ValnoRo.TableTemplates;

namespace ValnoRo.Addins.OutlookAddin.Settings
{
    [System.Serializable]
    public class CurrentUserSettings
    {
        public GeneralUserSettings GeneralSettings { get; set; }
        public MailProcessUserSettings MailProcessSettings { get; set; }
        public MonitoringFolderSettings MonitoringFolderSettings { get; set; }
        public PassedEmailContentSettings PassedEmailContentSettings { get; set; }
        public SerializableDictionary<string, List<int>> AssignSelectionSettings { get; set; }

        public CurrentUserSettings()
        {
            GeneralSettings = new GeneralUserSettings();
            MonitoringFolderSettings = new MonitoringFolderSettings();
            PassedEmailContentSettings = new PassedEmailContentSettings();
            MailProcessSettings = new MailProcessUserSettings();
            AssignSelectionSettings = new SerializableDictionary<string, List<int>>();
        }
    }

    public class EffectiveSettings
    {
        /// <summary>
        /// Returns the system settings when the system forbids user settings or when the user has
        /// chosen the system settings. Only otherwise are the user's own settings returned.
        /// Example: AllowUserSettings true and UseSystemSettings false gives the user settings,
        /// while AllowUserSettings false gives the system settings whatever the user chose.
        /// </summary>
        public GeneralSettingsBase GeneralSettings
        {
            get
            {
                if (!OutlookAddinSettings.SystemSettings.AllowUserSettings ||
                    OutlookAddinSettings.UserSettings.GeneralSettings.UseSystemSettings)
                {
                    return OutlookAddinSettings.SystemSettings;
                }

                return OutlookAddinSettings.UserSettings.GeneralSettings;
            }
        }

        /// <summary>
        /// Monitored folders always come from the user settings, since the system settings class
        /// has no such list.
        /// </summary>
        public MonitoringFolderSettings MonitoringFolderSettings
        {
            get { return OutlookAddinSettings.UserSettings.MonitoringFolderSettings; }
        }
    }

    /// <summary>
    /// Shared general options. Both subclasses default AddMailToDms and UseCurrentDatabase to true,
    /// so EffectiveSettings returns those same defaults whichever side it picks.
    /// </summary>
    public abstract class GeneralSettingsBase
    {
        public ActionAfterMailAssign ActionAfterMailAssign { get; set; }
        public OutlookFolder OutlookFolder { get; set; }
        public bool AddMailToDms { get; set; }
        public bool AutomaticMailAssign { get; set; }
        public string DatabaseAdlFileName { get; set; }
        public bool QueryAddressesAfterAssign { get; set; }
        public bool ShowMailAssignDialogForCurrentAddress { get; set; }
        public bool ShowMailAssignResult { get; set; }
        public bool UseCurrentDatabase { get; set; }
    }

    public class GeneralSystemSettings : GeneralSettingsBase
    {
        public bool AllowUserSettings { get; set; }
        public string CurrentSettingsBelongsTo { get; set; }
        public List<MailProcessSystemSettings> MailProcessSettings { get; set; }

        /// <summary>
        /// AllowUserSettings starts as true, so user general settings can take effect until a
        /// loaded system file sets it to false.
        /// </summary>
        public GeneralSystemSettings()
        {
            AddMailToDms = true;
            AllowUserSettings = true;
            UseCurrentDatabase = true;
            MailProcessSettings = new List<MailProcessSystemSettings>();
        }
    }

    public class GeneralUserSettings : GeneralSettingsBase
    {
        /// <summary>
        /// When true, EffectiveSettings ignores the rest of this object's general options and
        /// returns the system settings instead.
        /// </summary>
        public bool UseSystemSettings { get; set; }

        public GeneralUserSettings()
        {
            AddMailToDms = true;
            UseCurrentDatabase = true;
        }
    }

    public class MailProcessSystemSettings
    {
        public string SubjectTemplate { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
    }

    public class MonitoringFolderItemSettings
    {
        public bool Active { get; set; }

        public bool FailedActionCategory { get; set; }
        public string FailedActionCategoryValue { get; set; }
        public bool FailedActionMoveFolder { get; set; }
        public OutlookFolder FailedActionMoveFolderValue { get; set; }

        public bool IdentifyMailCarbonCopy { get; set; }
        public bool IdentifyMailReceiver { get; set; }
        public bool IdentifyMailSender { get; set; }

        public bool IsOutlookFolderOutbox { get; set; }

        public MailAssignSuccessDefinition MailAssignSuccessDefinition { get; set; }
        public int MailProcess { get; set; }

        public MonitoringFolderAction MonitoringFolderAction { get; set; }
        public string Name { get; set; }
        public OutlookFolder OutlookFolder { get; set; }

        public bool SuccessActionCampaign { get; set; }
        public System.Guid SuccessActionCampaignValue { get; set; }
        public bool SuccessActionCategory { get; set; }
        public string SuccessActionCategoryValue { get; set; }
        public bool SuccessActionMoveFolder { get; set; }
        public OutlookFolder SuccessActionMoveFolderValue { get; set; }
        public MailFilter MailFilter { get; set; }
    }

    public class MonitoringFolderSettings
    {
        public List<MonitoringFolderItemSettings> Folders { get; set; }

        public MonitoringFolderSettings()
        {
            Folders = new List<MonitoringFolderItemSettings>();
        }
    }
}
