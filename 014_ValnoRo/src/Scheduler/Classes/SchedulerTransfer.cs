/*
 * Defines data carriers for the scheduler: an identifier for Outlook entries, clipboard payloads,
 * link and entry filters, view settings, and simple implementations of the scheduler interfaces.
 * OutlookEntryIdentifier turns itself into a pipe-separated string with ToString and rebuilds
 * itself from that string with FromString. Its equality and hash code both come from that same
 * string. The two view-setting classes save themselves to XML text and load back from it. The
 * dummy entry classes only get their default values when AfterConstruction is called. The filter
 * classes copy optional constructor arguments straight into settable properties.
 */
using System.Runtime.Serialization;
using ValnoRo.Scheduler.Interfaces;
using ValnoRo.Scheduler.Interfaces.Intern;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace ValnoRo.Scheduler.Classes
{
    /// <summary>
    /// How to identify an entry for outlook a entry
    /// </summary>
    [Serializable]
    [DataContract]
    public class OutlookEntryIdentifier
    {
        /// <summary>
        /// Both dates are optional and stay null when omitted, which ToString writes as empty
        /// segments.
        /// </summary>
        public OutlookEntryIdentifier(string storeId, string entryId, DateTime? startDate = null, DateTime? exceptionOriganalDate = null)
        {
            StoreId = storeId;
            EntryId = entryId;
            StartDate = startDate;
            ExceptionOriganalDate = exceptionOriganalDate;
        }

        /// <summary>
        /// The store id
        /// </summary>
        [DataMember]
        public string StoreId { get; set; }

        /// <summary>
        /// The entry id
        /// </summary>
        [DataMember]
        public string EntryId { get; set; }

        /// <summary>
        /// The start date of an recurring outlook appointment
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// If the outlook appointment has an exception this is the original date of the exception
        /// </summary>
        [DataMember]
        public DateTime? ExceptionOriganalDate { get; set; }

        /// <summary>
        /// Produces "StoreId|EntryId|StartDate|ExceptionOriganalDate" with dates in
        /// invariant-culture form, so FromString can parse them on any machine; for store "S",
        /// entry "E" and no dates the result is "S|E||".
        /// </summary>
        public override string ToString()
        {
            // With both ids empty the result is the type name rather than a pipe string, so any
            // two identifiers with empty ids compare equal in Equals.
            if (string.IsNullOrEmpty(StoreId) && string.IsNullOrEmpty(EntryId))
            {
                return base.ToString();
            }
            return string.Format("{0}|{1}|{2}|{3}",
                StoreId,
                EntryId,
                StartDate.HasValue ? StartDate.Value.ToString(CultureInfo.InvariantCulture) : string.Empty,
                ExceptionOriganalDate.HasValue ? ExceptionOriganalDate.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);
        }

        /// <summary>
        /// Rebuilds an identifier from ToString output. It accepts two to four pipe-separated
        /// parts, takes the ids verbatim and parses each date only if its part is present and
        /// non-empty; this round trip assumes neither id contains '|'.
        /// </summary>
        public static OutlookEntryIdentifier FromString(string val)
        {
            // Null, empty, a single part such as "S", or five or more parts give an identifier
            // with empty ids instead of throwing.
            if (string.IsNullOrEmpty(val) || val.Split('|').Length < 2 || val.Split('|').Length > 4)
            {
                return new OutlookEntryIdentifier(string.Empty, string.Empty);
            }

            var startDateString = string.Empty;
            // The start date is only read when a third part exists, so "S|E" yields a null
            // StartDate.
            if (val.Split('|').Length >= 3)
            {
                startDateString = (val.Split('|')[2]);
            }
            DateTime startDate;
            DateTime? startTime = null;
            if (!string.IsNullOrEmpty(startDateString))
            {
                // Parsing uses the same invariant culture that ToString formats with; text that
                // does not parse leaves the date null without an error.
                if (DateTime.TryParse(startDateString, CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
                {
                    startTime = startDate;
                }
            }

            var exceptionOriganalDateString = string.Empty;
            // The exception date is the optional fourth part; for "S|E||" both date parts are
            // empty and both dates end up null.
            if (val.Split('|').Length >= 4)
            {
                exceptionOriganalDateString = (val.Split('|')[3]);
            }
            DateTime exceptionDate;
            DateTime? exceptionDateNullable = null;
            if (!string.IsNullOrEmpty(exceptionOriganalDateString))
            {
                if (DateTime.TryParse(exceptionOriganalDateString, CultureInfo.InvariantCulture, DateTimeStyles.None, out exceptionDate))
                {
                    exceptionDateNullable = exceptionDate;
                }
            }

            return new OutlookEntryIdentifier(val.Split('|')[0], val.Split('|')[1], startTime, exceptionDateNullable);
        }

        /// <summary>
        /// Equality compares ToString text, so identifiers with the same ids and dates are equal,
        /// and the other object only needs a matching ToString result.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && obj.ToString() == ToString();
        }

        /// <summary>
        /// Taken from the same string as Equals, so equal identifiers hash alike and work as
        /// dictionary or set keys.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Clipboard payload: the entries taken by a copy or cut, and which of the two operations it
    /// was.
    /// </summary>
    [Serializable]
    public class SchedulerClipboardInfo
    {
        public SchedulerClipboardInfo(IEnumerable<SchedulerClipboardEntry> schedulerEntries, bool isCutOperation)
        {
            // Keeps the sequence reference as passed; a lazy sequence is only evaluated when a
            // reader enumerates it.
            SchedulerEntries = schedulerEntries;
            IsCutOperation = isCutOperation;
        }

        public bool IsCutOperation { get; private set; }

        public IEnumerable<SchedulerClipboardEntry> SchedulerEntries { get; private set; }
    }

    [Serializable]
    public class SchedulerClipboardEntry
    {
        /// <summary>
        /// The id is kept as an untyped object, and EntryType records which kind of entry it
        /// belongs to.
        /// </summary>
        public SchedulerClipboardEntry(object entryId, EntryType entryType)
        {
            EntryId = entryId;
            EntryType = entryType;
        }

        public object EntryId { get; private set; }

        public EntryType EntryType { get; private set; }
    }

    /// <summary>
    /// Property bag implementing ISchedulerLink; it has no logic, and every value is whatever the
    /// caller assigns.
    /// </summary>
    public class SchedulerLinkTransfer : ISchedulerLink
    {
        public int ID { get; set; }
        public int TableId { get; set; }
        public int LinkedDataID { get; set; }
        public int LinkedDataMainID { get; set; }
        public System.Guid LinkedDataGUID { get; set; }
        public string TMProviderName { get; set; }
        public string SchedulerEntryID { get; set; }
        public SchedulerEntryType SchedulerEntryType { get; set; }
        public EntryType EntryType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Subject { get; set; }
        public string Category { get; set; }
        public string CalendarId { get; set; }
        public string Owner { get; set; }
        public BusyStatus BusyStatus { get; set; }
        public AppointmentPriority Priority { get; set; }
        public SchedulerEntryStatus Status { get; set; }

        /// <summary>
        /// Nothing to initialise, so every property keeps its type default until set.
        /// </summary>
        public void AfterConstruction()
        {
        }

        public bool HasLinks { get; set; }
        public bool Private { get; set; }
        public DateTime DateCreate { get; set; }
        public DateTime DateModified { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
    }

    public class SchedulerLinkFilter : ISchedulerLinkFilter
    {
        /// <summary>
        /// Every criterion starts null except EntryType, which cannot be null and defaults to
        /// Appointment.
        /// </summary>
        public SchedulerLinkFilter()
        {
            TableLogicalName = null;
            LinkedDataID = null;
            TMProviderName = null;
            SchedulerEntryID = null;
            EntryType = EntryType.Appointment;
            StartTime = null;
            EndTime = null;
            Subject = null;
            UniqueUserName = null;
        }

        public string TableLogicalName { get; set; }
        public object LinkedDataID { get; set; }
        public string TMProviderName { get; set; }
        public object SchedulerEntryID { get; set; }
        public EntryType EntryType { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public string Subject { get; set; }
        public string UniqueUserName { get; set; }
    }

    /// <summary>
    /// Carries the view control that has become the current default to event handlers.
    /// </summary>
    public class DefaultSchedulerViewControlChangedEventArgs
    {
        public ISchedulerViewControl CurrentDefaultSchedulerViewControl { get; set; }
    }

    /// <summary>
    /// View options stored as XML text through XmlSerializer, which is why the class needs a public
    /// parameterless constructor and public settable properties.
    /// </summary>
    [Serializable]
    public class ViewSystemSetting
    {
        /// <summary>
        /// XmlSerializer runs this constructor before reading elements, so any option missing from
        /// stored XML keeps these defaults: everything shown and DefaultTM off.
        /// </summary>
        public ViewSystemSetting()
        {
            DefaultTM = false;
            ShowAppointments = true;
            ShowCalendars = true;
            ShowCalendarSelection = true;
            ShowTasks = true;
        }

        public bool DefaultTM { get; set; }
        public bool ShowCalendars { get; set; }
        public bool ShowCalendarSelection { get; set; }
        public bool ShowAppointments { get; set; }
        public bool ShowTasks { get; set; }

        /// <summary>
        /// Returns null for a null or empty string and for any XML that fails to deserialize,
        /// because every exception is swallowed; callers must handle null.
        /// </summary>
        public static ViewSystemSetting LoadFromString(string xmlString)
        {
            try
            {
                if (!string.IsNullOrEmpty(xmlString))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ViewSystemSetting));
                    using (StringReader reader = new StringReader(xmlString))
                    {
                        return (ViewSystemSetting)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Serializes every public property; writing through a StringWriter gives a declaration
        /// with UTF-16 encoding, and the text is the form LoadFromString reads back.
        /// </summary>
        public string SaveToString()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ViewSystemSetting));
            using (StringWriter sw = new StringWriter())
            {
                serializer.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }

    /// <summary>
    /// Splitter positions per user, saved and loaded the same way as ViewSystemSetting; it has no
    /// constructor, so missing values load as 0.
    /// </summary>
    [Serializable]
    public class ViewUserSetting
    {
        public int SchedulerSplitter { get; set; }

        public int CalendarSplitter { get; set; }

        public int SchedulerMainSplitter { get; set; }

        /// <summary>
        /// Same contract as ViewSystemSetting.LoadFromString: null on empty input or on any
        /// deserialization error.
        /// </summary>
        public static ViewUserSetting LoadFromString(string xmlString)
        {
            try
            {
                if (!string.IsNullOrEmpty(xmlString))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ViewUserSetting));
                    using (StringReader reader = new StringReader(xmlString))
                    {
                        return (ViewUserSetting)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        public string SaveToString()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ViewUserSetting));
            using (StringWriter sw = new StringWriter())
            {
                serializer.Serialize(sw, this);
                return sw.ToString();
            }
        }
    }

    /// <summary>
    /// Serializable bag of string values with no behaviour of its own.
    /// </summary>
    [Serializable]
    public class Commando
    {
        public string CommandoName { get; set; }
        public string ID { get; set; }
        public string IDList { get; set; }
        public string Data_Notes { get; set; }
        public string Data_Caption { get; set; }
        public string Data_Url { get; set; }
        public string Data_UrlType { get; set; }
    }

    /// <summary>
    /// Plain implementation of ISchedulerEntryAttachment that holds the file content as a byte
    /// array plus its name, extension and hidden flag.
    /// </summary>
    public class SchedulerEntryAttachmentDummy : ISchedulerEntryAttachment
    {
        public byte[] Stream { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>
    /// Plain ISchedulerEntry implementation; until AfterConstruction runs, its strings are null and
    /// its dates are DateTime.MinValue.
    /// </summary>
    public class SchedulerEntryDummy : ISchedulerEntry
    {
        /// <summary>
        /// Gives every property except Attachments a starting value, and Attachments stays null.
        /// </summary>
        public void AfterConstruction()
        {
            EntryId = 0;
            CalendarId = 0;
            CreatedBy = "";
            ModifiedBy = "";
            UniqueCalendarName = "";
            Subject = "";
            WithPerson = "";
            Location = "";
            Notes = "";

            DateTime now = DateTime.Now;
            // Removes only the seconds component, not the sub-second part, so 10:41:37.250 becomes
            // 10:41:00.250.
            now = now.AddSeconds(-now.Second);

            // Begin and end share one value, so a new entry starts with zero length.
            TimeBegin = now;
            TimeEnd = now;
            DateCreate = now;
            DateModified = now;
            Status = SchedulerEntryStatus.NotStarted;
            Priority = AppointmentPriority.Normal;
            Category = "";
            Private = false;
            PROCESSOR = "";
            BusyStatus = BusyStatus.Busy;

            EmailAddress = "";
            WithPhone = false;
            Phone = "";
            AddressGUID = new Guid();
            LinkedAddress = "";
            LinkedAddressNew = "";
            UseAlarm = SchedulerUseAlarm.AlarmNotDefined;
            AlarmAllGroupMembers = false;
            AlarmUsers = "";
            AlarmTimespan = 0;
            // Must be assigned before ProxyTime, which is derived from it.
            TimeToAlarm = now;

            EntryType = EntryType.Appointment;

            AllDayEvent = false;
            APREC_ID = 0;
            ENTRYEXT_ID = 0;
            FOREIGNKEY = "";

            TaskPercentDone = 0;
            HasProxy = false;
            Proxy = "";
            GroupAsProxy = "";
            // Three minutes after the alarm time, so with now at 10:41 ProxyTime becomes 10:44.
            ProxyTime = TimeToAlarm.AddMinutes(3);

            Done = false;
            LOCKED = false;
            IdOfSequenceStart = "";
            RedialTimespan = 0;
            SequenceBegin = now;
            SequenceEnd = now;
            SequenceEnabled = false;
            SEQUENCE_TYPE = "000001002001000000000";
            SchedulerEntryType = SchedulerEntryType.Normal;
            RecurrenceInfo = "";
        }

        public int APREC_ID { get; set; }
        public Guid AddressGUID { get; set; }
        public bool AlarmAllGroupMembers { get; set; }
        public int AlarmTimespan { get; set; }
        public string AlarmUsers { get; set; }
        public bool AllDayEvent { get; set; }
        public IEnumerable<ISchedulerEntryAttachment> Attachments { get; set; }
        public BusyStatus BusyStatus { get; set; }
        public object CalendarId { get; set; }
        public string Category { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateCreate { get; set; }
        public DateTime DateModified { get; set; }
        public bool Done { get; set; }
        public int ENTRYEXT_ID { get; set; }
        public string EmailAddress { get; set; }
        public object EntryId { get; set; }
        public EntryType EntryType { get; set; }
        public string FOREIGNKEY { get; set; }
        public string GroupAsProxy { get; set; }
        public bool HasProxy { get; set; }
        public string IdOfSequenceStart { get; set; }
        public bool LOCKED { get; set; }
        public string LinkedAddress { get; set; }
        public string LinkedAddressNew { get; set; }
        public string Location { get; set; }
        public string ModifiedBy { get; set; }
        public string Notes { get; set; }
        public string PROCESSOR { get; set; }
        public string Phone { get; set; }
        public AppointmentPriority Priority { get; set; }
        public bool Private { get; set; }
        public string Proxy { get; set; }
        public DateTime ProxyTime { get; set; }

        public string RecurrenceInfo { get; set; }
        public int RedialTimespan { get; set; }
        public string SEQUENCE_TYPE { get; set; }
        public SchedulerEntryType SchedulerEntryType { get; set; }
        public DateTime SequenceBegin { get; set; }
        public bool SequenceEnabled { get; set; }
        public DateTime SequenceEnd { get; set; }
        public SchedulerEntryStatus Status { get; set; }
        public string Subject { get; set; }
        public int TaskPercentDone { get; set; }
        public DateTime TimeBegin { get; set; }
        public DateTime TimeEnd { get; set; }
        public DateTime TimeToAlarm { get; set; }
        public string UniqueCalendarName { get; set; }
        public SchedulerUseAlarm UseAlarm { get; set; }
        public string WithPerson { get; set; }
        public bool WithPhone { get; set; }
    }

    /// <summary>
    /// Plain ICalendar implementation; AfterConstruction does nothing, so values come only from the
    /// caller.
    /// </summary>
    public class CalendarDummy : ICalendar
    {
        public void AfterConstruction()
        {
        }

        public string CreatedBy { get; set; }
        public DateTime DateCreate { get; set; }
        public DateTime DateModified { get; set; }
        public string Description { get; set; }
        public object CalendarId { get; set; }

        public bool IsGroup { get; set; }

        public bool Shared { get; set; }

        /// <summary>
        /// Displays the description, for example when a list shows calendars; a null description
        /// yields null.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }

        public string UniqueCalendarName { get; set; }

        public System.Drawing.Color DisplayColor { get; set; }

        public SchedulerCalendarType CalendarType { get; set; }
    }

    /// <summary>
    /// Plain ICategory implementation with no initialisation of its own.
    /// </summary>
    public class CategoryDummy : ICategory
    {
        public void AfterConstruction()
        {
        }

        public object CalendarId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateCreate { get; set; }
        public DateTime DateModified { get; set; }
        public string Description { get; set; }
        public object CategoryId { get; set; }
        public string UniqueCalendarName { get; set; }
    }

    /// <summary>
    /// Public-field record pairing a date with a caption and its ImportantDayType.
    /// </summary>
    public class ImportantDay
    {
        public DateTime Date;
        public string Caption;
        public ImportantDayType EImportantDayType;
    }

    /// <summary>
    /// Groups occurrence indexes of one recurrence pattern, identified by its subject and resource
    /// id; the list is kept as passed, not copied.
    /// </summary>
    public class OccurrencesInPastToAlert
    {
        public string PatternSubject;
        public object PatternResourceId;

        public List<int> OcccurrenceIndexes;

        public OccurrencesInPastToAlert(string patternSubject, object patternResourceId, List<int> occcurrenceIndexes)
        {
            PatternSubject = patternSubject;
            PatternResourceId = patternResourceId;
            OcccurrenceIndexes = occcurrenceIndexes;
        }
    }

    /// <summary>
    /// Immutable pair of a display name and a minute count; both are set only through the
    /// constructor.
    /// </summary>
    public class ReminderEntry
    {
        private string _Name;
        private int _Minutes;

        public ReminderEntry(string name, int minutes)
        {
            _Name = name;
            _Minutes = minutes;
        }

        public string Name
        {
            get { return _Name; }
        }

        public int Minutes
        {
            get { return _Minutes; }
        }

        /// <summary>
        /// Returns only the name, so a list bound to these entries shows the name rather than the
        /// minutes.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }
    }

    /// <summary>
    /// Query criteria for scheduler entries, where every constructor argument is optional and is
    /// copied to the property of the same name.
    /// </summary>
    public class SchedulerEntryFilter : ISchedulerEntryFilter
    {
        /// <summary>
        /// Defaults are null for references and dates, -1 for Top, None for State, Normal for
        /// EntryType and false for the two flags; the properties stay settable after construction.
        /// </summary>
        public SchedulerEntryFilter(
            DateTime? olderThan = null,
            object calendarId = null,
            Guid? addressGuid = null,
            int top = -1,
            string subject = null,
            bool privateEntriesOnly = false,
            SchedulerEntryStatusFilterMask state = SchedulerEntryStatusFilterMask.None,
            DateTime? start = null,
            DateTime? end = null,
            SchedulerEntryType entryType = SchedulerEntryType.Normal,
            string alarmUser = null,
            DateTime? dateModifiedNewerThan = null,
            object patternId = null,
            bool dropIdentityMap = false
        )
        {
            Start = start;
            End = end;
            OlderThan = olderThan;
            CalendarId = calendarId;
            AddressGuid = addressGuid;
            Top = top;
            Subject = subject;
            PrivateEntriesOnly = privateEntriesOnly;
            State = state;
            EntryType = entryType;
            AlarmUser = alarmUser;
            DateModifiedNewerThan = dateModifiedNewerThan;
            PatternId = patternId;
            DropIdentityMap = dropIdentityMap;
        }

        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public DateTime? OlderThan { get; set; }
        public DateTime? DateModifiedNewerThan { get; set; }
        public object CalendarId { get; set; }
        public object PatternId { get; set; }
        public Guid? AddressGuid { get; set; }
        public int Top { get; set; }
        public string Subject { get; set; }
        public bool PrivateEntriesOnly { get; set; }
        public SchedulerEntryStatusFilterMask State { get; set; }
        public SchedulerEntryType EntryType { get; set; }
        public string AlarmUser { get; set; }
        public bool DropIdentityMap { get; set; }
    }
    /// <summary>
    /// Proxy-entry criteria by user, group and calendar name, each null unless given.
    /// </summary>
    public class SchedulerProxyEntryFilter : ISchedulerProxyEntryFilter
    {
        public SchedulerProxyEntryFilter(
            string userShortName = null,
            string groupShortName = null,
            string calendarUniqueName = null
            )
        {
            UserShortName = userShortName;
            GroupShortName = groupShortName;
            CalendarUniqueName = calendarUniqueName;
        }

        public string UserShortName { get; set; }

        public string GroupShortName { get; set; }

        public string CalendarUniqueName { get; set; }
    }
}
