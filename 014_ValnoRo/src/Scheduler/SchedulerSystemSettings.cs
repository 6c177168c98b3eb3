/*
 * Holds the scheduler's system-wide settings in memory and copies them to and from Setting rows
 * whose PropertyName is SETTINGS_PREFIX followed by the property name. The constructor sets the
 * defaults. LoadSettings(uow) then overwrites a value only when a matching row holds a usable
 * value. SaveSettings(uow) updates an existing row or creates a new one for each property, then
 * commits the unit of work. The parameterless overloads hand the work to an
 * ISchedulerSystemSettingsController resolved from GardatraMain.Container. Values are stored as
 * strings: bools as "True"/"False", the enum as its integer and the day number as a decimal
 * number.
 */
using System;
using System.Linq;
using ValnoRo.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Intern;

namespace ValnoRo.Scheduler
{
    /// <summary>
    /// SchedulerSystemSettings
    /// </summary>
    public class SchedulerSystemSettings
    {
        /// <summary>
        /// SchedulerSystemSettings
        /// </summary>
        public SchedulerSystemSettings()
        {
            // These defaults apply until LoadSettings runs. Afterwards they remain for any row
            // that is missing, empty or unparseable, except SubjectHasToBeSet and ExportAllowed,
            // which LoadSettings sets back to true when their row is missing or empty.
            this.SelectedProviderName = "gardatra";
            SchedulerProviderSettings = "";
            IsCleanDayNumberActivated = false;
            DayNumberBeforClean = 24;
            IsEditAccessRightsForOwnCalendarAllowed = true;
            this.SubjectHasToBeSet = true;
            ExportAllowed = true;
        }

        /// <summary>
        /// The prefix forms every stored key, e.g. "TM_SETTING_SYSTEM_ExportAllowed". Both load and
        /// save select rows by it, so renaming it orphans existing rows.
        /// </summary>
        public const string SETTINGS_PREFIX = "TM_SETTING_SYSTEM_";
        /// <summary>
        /// SelectedProviderName
        /// </summary>
        public string SelectedProviderName { set; get; }
        /// <summary>
        /// SchedulerProviderSettings
        /// </summary>
        public string SchedulerProviderSettings { set; get; }
        /// <summary>
        /// IsCleanDayNumberActivated
        /// </summary>
        public bool IsCleanDayNumberActivated { set; get; }
        /// <summary>
        /// DayNumberBeforClean
        /// </summary>
        public int DayNumberBeforClean { set; get; }

        /// <summary>
        /// IsEditAccessRightsForOwnCalendarAllowed
        /// </summary>
        public bool IsEditAccessRightsForOwnCalendarAllowed { set; get; }

        /// <summary>
        /// AddLinksToNodeField
        /// </summary>
        public bool AddLinksToNodeField { get; set; }

        /// <summary>
        /// AddLinksToNodeFieldBehaviour
        /// </summary>
        public SchedulerReplaceLinkBehaviour AddLinksToNodeFieldBehaviour { get; set; }

        /// <summary>
        /// SubjectHasToBeSet
        /// </summary>
        public bool SubjectHasToBeSet { get; set; }
        /// <summary>
        /// ExportAllowed
        /// </summary>
        public bool ExportAllowed { get; set; }

        /// <summary>
        /// Saves the TM-settings to database
        /// </summary>
        public void SaveSettings()
        {
            // Delegates to the registered controller; the overload taking a UnitOfWork is the one
            // that reads and writes the Setting rows here.
            GardatraMain.Container.ResolveType<ISchedulerSystemSettingsController>().SaveSettings();
        }
        
        /// <summary>
        /// Saves the TM-settings to database
        /// </summary>
        /// <param name="uow">The unit of work the settings are saved</param>
        public void SaveSettings(UnitOfWork uow)
        {
            // Fetches all prefixed rows in one query. Each property below is then found in memory
            // by name, so the database is not queried once per property.
            CriteriaOperator ch = CriteriaOperator.Parse("PropertyName Like ?", SETTINGS_PREFIX + "%");

            // Rows created below are not added to this collection. Each name is looked up only
            // once, so this cannot create a duplicate row within one call.
            using (XPCollection<Setting> comSettings = new XPCollection<Setting>(uow, ch))
            {
                string currentPropertyName = SETTINGS_PREFIX + "SelectedProviderName";
                // The name comparison ignores case. If two stored rows differ only in case,
                // FirstOrDefault updates whichever comes first and leaves the other unchanged.
                Setting setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    // A missing row is created in the same unit of work, so it is inserted only
                    // when CommitChanges runs.
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = SelectedProviderName;
                // Within a UnitOfWork, Save only schedules the change; nothing reaches the
                // database before CommitChanges at the end.
                setting.Save();

                currentPropertyName = SETTINGS_PREFIX + "SchedulerProviderSettings";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = SchedulerProviderSettings;
                setting.Save();

                currentPropertyName = SETTINGS_PREFIX + "IsCleanDayNumberActivated";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                // bool.ToString yields "True" or "False", which Boolean.TryParse in LoadSettings
                // reads back.
                setting.PropertyValue = IsCleanDayNumberActivated.ToString();
                setting.Save();

                currentPropertyName = SETTINGS_PREFIX + "DayNumberBeforClean";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = DayNumberBeforClean.ToString();
                setting.Save();

                currentPropertyName = SETTINGS_PREFIX + "IsEditAccessRightsForOwnCalendarAllowed";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = IsEditAccessRightsForOwnCalendarAllowed.ToString();
                setting.Save();


                currentPropertyName = SETTINGS_PREFIX + "AddLinksToNodeField";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = AddLinksToNodeField.ToString();
                setting.Save();

                currentPropertyName = SETTINGS_PREFIX + "AddLinksToNodeFieldBehaviour";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                // The enum is stored as its number, e.g. a member with value 1 becomes "1".
                // Enum.TryParse in LoadSettings accepts that numeric form, so the value
                // round-trips.
                setting.PropertyValue = ((int)AddLinksToNodeFieldBehaviour).ToString();
                setting.Save();

                currentPropertyName = SETTINGS_PREFIX + "SubjectHasToBeSet";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = SubjectHasToBeSet.ToString();

                currentPropertyName = SETTINGS_PREFIX + "ExportAllowed";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                if (setting == null)
                {
                    setting = new Setting(uow) { PropertyName = currentPropertyName };
                }
                setting.PropertyValue = ExportAllowed.ToString();
                setting.Save();


                // Writes all scheduled inserts and updates in one commit; if an earlier step
                // throws, nothing from this call is written.
                uow.CommitChanges();
            }
        }
        /// <summary>
        /// Loads the TM-settings from database
        /// </summary>
        public void LoadSettings()
        {
            // Delegates to the registered controller, like the parameterless SaveSettings.
            GardatraMain.Container.ResolveType<ISchedulerSystemSettingsController>().LoadSettings();
        }

        /// <summary>
        /// Loads the TM-settings from database
        /// </summary>
        /// <param name="uow">The unit of work the settings are loaded</param>
        public void LoadSettings(UnitOfWork uow)
        {
            // Selects the rows whose PropertyName begins with the prefix; each property below is
            // then matched by name, ignoring case.
            CriteriaOperator ch = new FunctionOperator(FunctionOperatorType.StartsWith, new CriteriaOperator[] { new OperandProperty("PropertyName"), new OperandValue(SETTINGS_PREFIX) });
            using (XPCollection<Setting> comSettings = new XPCollection<Setting>(uow, ch))
            {
                string currentPropertyName = SETTINGS_PREFIX + "SelectedProviderName";
                Setting setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                // A missing or empty value keeps the current provider name, so an empty string can
                // never replace the "gardatra" default.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue)) this.SelectedProviderName = setting.PropertyValue;

                currentPropertyName = SETTINGS_PREFIX + "SchedulerProviderSettings";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                // An empty stored value keeps the current provider settings, which is "" after
                // construction.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue)) this.SchedulerProviderSettings = setting.PropertyValue;

                currentPropertyName = SETTINGS_PREFIX + "IsCleanDayNumberActivated";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                bool isCleanDayNumberActivated;
                // A value that does not parse as a bool, e.g. "yes", is ignored and the current
                // value stays.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue) && Boolean.TryParse(setting.PropertyValue, out isCleanDayNumberActivated))
                    IsCleanDayNumberActivated = isCleanDayNumberActivated;

                currentPropertyName = SETTINGS_PREFIX + "DayNumberBeforClean";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                int dayNumberBeforClean;
                // For example, "30" sets 30. "abc", or a number too large for int such as
                // "99999999999", fails to parse and leaves the current value, which is 24 after
                // construction.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue) && int.TryParse(setting.PropertyValue, out dayNumberBeforClean))
                    DayNumberBeforClean = dayNumberBeforClean;

                currentPropertyName = SETTINGS_PREFIX + "IsEditAccessRightsForOwnCalendarAllowed";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                bool isEditAccessRightsForOwnCalendarAllowed;
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue) && Boolean.TryParse(setting.PropertyValue, out isEditAccessRightsForOwnCalendarAllowed))
                    IsEditAccessRightsForOwnCalendarAllowed = isEditAccessRightsForOwnCalendarAllowed;

                currentPropertyName = SETTINGS_PREFIX + "AddLinksToNodeField";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                bool addLinksToNodeField;
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue) && bool.TryParse(setting.PropertyValue, out addLinksToNodeField))
                    AddLinksToNodeField = addLinksToNodeField;

                currentPropertyName = SETTINGS_PREFIX + "AddLinksToNodeFieldBehaviour";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                SchedulerReplaceLinkBehaviour addLinksToNodeFieldBehaviour;
                // Enum.TryParse accepts either a member name (case-sensitive here) or the numeric
                // string written by SaveSettings.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue) && Enum.TryParse<SchedulerReplaceLinkBehaviour>(setting.PropertyValue, out addLinksToNodeFieldBehaviour))
                    AddLinksToNodeFieldBehaviour = addLinksToNodeFieldBehaviour;

                currentPropertyName = SETTINGS_PREFIX + "SubjectHasToBeSet";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                // Unlike the entries above, a missing or empty row resets this to true instead of
                // keeping the current value; a non-empty value that does not parse still keeps the
                // current value.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue))
                {
                    bool subjectHasToBeSet;
                    if (Boolean.TryParse(setting.PropertyValue, out subjectHasToBeSet))
                        SubjectHasToBeSet = subjectHasToBeSet;
                }
                else
                    SubjectHasToBeSet = true;
                
                currentPropertyName = SETTINGS_PREFIX + "ExportAllowed";
                setting = comSettings.FirstOrDefault((s) => { return string.Compare(s.PropertyName, currentPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0; });
                // Follows the same rule as SubjectHasToBeSet: a missing or empty row sets it back
                // to true.
                if (setting != null && !string.IsNullOrEmpty(setting.PropertyValue))
                {
                    bool exportAllowed;
                    if (Boolean.TryParse(setting.PropertyValue, out exportAllowed))
                        ExportAllowed = exportAllowed;
                }
                else
                    ExportAllowed = true;
            }
        }
    }
}
