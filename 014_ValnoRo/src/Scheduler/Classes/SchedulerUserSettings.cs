/*
 * Holds one user's scheduler preferences in a form XmlSerializer can write: layout, view choices,
 * defaults, reminders, proxy and sync times. The DateTime properties marked XmlIgnore are not
 * serialised themselves; each is backed by a string property in a fixed pattern, and that string
 * is what gets written. Each such getter parses its string and falls back to a default when the
 * string is empty or does not match. LastSynchToTM and LastSynchToOutlook are serialised directly
 * as DateTime values instead.
 */
using System;
using ValnoRo.Scheduler.Interfaces.Intern;
using System.Xml.Serialization;

namespace ValnoRo.Scheduler.Classes
{
    [Serializable]
    public class SchedulerUserSettings
    {
        #region Properties

        /// <summary>
        /// The date-only pattern is used for LastLogout, so the time of day is dropped when saving.
        /// </summary>
        const string DT_PATTERN = "yyyy-MM-dd";
        /// <summary>
        /// The minute-precision pattern is used for start and end time. Formatting and parsing both
        /// use the current culture, because the provider is null, so ':' becomes that culture's
        /// time separator. Text written under one culture may fail to parse under another, which
        /// yields the default.
        /// </summary>
        const string DT_PATTERN_WITH_TIME  = "yyyy-MM-dd HH:mm";


        public CloseOptions SelectedCloseOption { get; set; }

        public string SelectedSkinName { get; set; }

        [XmlIgnore]
        public DateTime SelectedStartTime
        {
            get
            {
                // An empty string or text that does not match the pattern gives today at 08:00. A
                // stored time of 09:30 comes back as that day at 09:30:00.
                if (string.IsNullOrEmpty(this.SelectedStartTimeWithPattern))
                    return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);

                DateTime resValue;
                if (DateTime.TryParseExact(this.SelectedStartTimeWithPattern, DT_PATTERN_WITH_TIME, null, System.Globalization.DateTimeStyles.None, out resValue))
                    return resValue;

                return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);
            }
            set
            {
                // Seconds and milliseconds are lost here, so 08:15:45 is stored and later read
                // back as 08:15.
                this.SelectedStartTimeWithPattern = value.ToString(DT_PATTERN_WITH_TIME);
            }
        }

        /// <summary>
        /// This string is what XmlSerializer writes and reads in place of SelectedStartTime.
        /// </summary>
        public string SelectedStartTimeWithPattern { get; set; }

        [XmlIgnore]
        public DateTime SelectedEndTime
        {
            get
            {
                // Same scheme as SelectedStartTime, but the fallback is today at 17:00.
                if (string.IsNullOrEmpty(this.SelectedEndTimeWithPattern))
                    return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 17, 0, 0);

                DateTime resValue;
                if (DateTime.TryParseExact(this.SelectedEndTimeWithPattern, DT_PATTERN_WITH_TIME, null, System.Globalization.DateTimeStyles.None, out resValue))
                    return resValue;

                return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 17, 0, 0);
            }
            set
            {
                this.SelectedEndTimeWithPattern = value.ToString(DT_PATTERN_WITH_TIME);
            }
        }

        public string SelectedEndTimeWithPattern { get; set; }

        public string SelectedInterval { get; set; }

        public string ReviewTimeAppointment { get; set; }
        public int ReviewTimeAppointmentIndex { get; set; }

        public string ReviewTimeTask { get; set; }
        public int ReviewTimeTaskIndex { get; set; }

        public string StandardButton { get; set; }

        public int StandardButtonIndex { get; set; }

        public bool AutoCleanSelect { get; set; }

        public int AutoCleanAfterDays { get; set; }

        public bool StandardProxySelect { get; set; }

        public string StandardProxy { get; set; }

        public int StandardProxyIndex { get; set; }

        public int ProxyAppointmentTime { get; set; }

        public bool DefaultPrioritySelected { get; set; }

        public int DefaultPriorityState { get; set; }

        public bool DefaultCategorySelected { get; set; }

        public string DefaultCategory { get; set; }

        public bool DefaultCalendarToShowSelected { get; set; }

        public string DefaultCalendarToShow { get; set; }

        public bool PlaySoundByReminder { get; set; }

        public SchedulerReplaceLinkBehaviour ReplaceLinkBehaviour { get; set; }

        [XmlIgnore]
        public DateTime LastLogout
        {
            get 
            {
                // An empty or unparseable string gives DateTime.Now, so a user with no saved
                // logout reads as having logged out just now. A parsed value is always midnight of
                // the stored day, because the pattern has no time.
                if (string.IsNullOrEmpty(this.LastLogoutWithPattern))
                    return DateTime.Now;

                DateTime resValue;
                if (DateTime.TryParseExact(this.LastLogoutWithPattern, DT_PATTERN, null, System.Globalization.DateTimeStyles.None, out resValue))
                    return resValue;

                return DateTime.Now;
            }
            set
            {
                // Only the date part survives, so a logout at 18:40 reads back as midnight of the
                // same day.
                this.LastLogoutWithPattern = value.ToString(DT_PATTERN);
            }
        }

        public string LastLogoutWithPattern { get; set; }

        public bool AllowReminder { get; set; }

        public int SplitterPositionMain { get; set; }

        public int SplitterPositionAppointmentsTasks { get; set; }

        public int SplitterPositionCalendarTreeNavigator { get; set; }

        public int CurrentSchedulerGroupType { get; set; }

        public int CurrentSchedulerViewType { get; set; }

        public bool CurrentSchedulerViewTypeShowFullWeekSelected { get; set; }

        public bool ShowRigthPartOfScheduler { get; set; }

        public string ResourcesTreeViewLayout { get; set; }

        public System.Drawing.Size ResourcesTreeViewSize { get; set; }

        public string CurrentProviderSettings { get; set; }

        public bool ShowTasksAllSelectedCalendars { get; set; }

        public string CalendarPath { get; set; }

        /// <summary>
        /// Serialised directly as a full date-time, unlike the patterned properties above.
        /// </summary>
        public DateTime LastSynchToTM { get; set; }

        public DateTime LastSynchToOutlook { get; set; }

        public string PrintDlgSettings { get; set; }

        public string SelectedReminderMinutesSimpleAppointment { get; set; }

        public string SelectedReminderMinutesAllDayAppointment { get; set; }

        #endregion
    }
}
