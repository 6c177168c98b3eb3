/*
 * Keeps one cached scheduler entry as a row of SCHEDULER_ENTRY_CACHE through XPO. The row holds
 * audit fields, the provider name and entry ID of the source, start and end time, subject,
 * category, calendar, owner and flags. Its links to other data are child SchedulerEntryCacheLink
 * rows in an aggregated one-to-many association, so XPO saves and deletes them together with the
 * entry. BusyStatusInternal derives a number from EntryType and BusyStatus on each read without
 * storing it. ToString gives a short text of time range, subject and calendar.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DevExpress.Xpo;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Intern;

namespace ValnoRo.Scheduler.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent(("SCHEDULER_ENTRY_CACHE"))]
    public class SchedulerEntryCache : XPLiteObject
    {
        int _fId;
        /// <summary>
        /// Key(true) makes XPO have the int key generated on the first save, so new objects start
        /// with ID 0 until then.
        /// </summary>
        [Key(true)]
        [Persistent("ID")]
        public int ID
        {
            get { return _fId; }
            set { SetPropertyValue<int>("ID", ref _fId, value); }
        }

        string fCREATEDBY;
        /// <summary>
        /// The column holds at most 20 characters, and ModifiedBy below has the same limit.
        /// </summary>
        [Size(20)]
        [Persistent("CreatedBy")]
        public string CreatedBy
        {
            get { return fCREATEDBY; }
            set { SetPropertyValue<string>("CreatedBy", ref fCREATEDBY, value); }
        }

        string fMODIFIEDBY;
        [Size(20)]
        [Persistent("ModifiedBy")]
        public string ModifiedBy
        {
            get { return fMODIFIEDBY; }
            set { SetPropertyValue<string>("ModifiedBy", ref fMODIFIEDBY, value); }
        }

        DateTime fDATECREATE;
        [Persistent("DateCreate")]
        public DateTime DateCreate
        {
            get { return fDATECREATE; }
            set { SetPropertyValue<DateTime>("DateCreate", ref fDATECREATE, value); }
        }

        DateTime fDATEMODIFIED;
        [Persistent("DateModified")]
        public DateTime DateModified
        {
            get { return fDATEMODIFIED; }
            set { SetPropertyValue<DateTime>("DateModified", ref fDATEMODIFIED, value); }
        }

        string fTMProviderName;
        [Size(255)]
        [Persistent("TMProviderName")]
        public string TMProviderName
        {
            get { return fTMProviderName; }
            set { SetPropertyValue<string>("TMProviderName", ref fTMProviderName, value); }
        }

        string fSchedulerEntryID;
        /// <summary>
        /// Stored as nvarchar(max), so the entry ID has no column length limit, unlike the
        /// 255-character provider name.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("SchedulerEntryID")]
        public string SchedulerEntryID
        {
            get { return fSchedulerEntryID; }
            set { SetPropertyValue<string>("SchedulerEntryID", ref fSchedulerEntryID, value); }
        }

        SchedulerEntryType fSchedulerEntryType;
        [Persistent("SchedulerEntryType")]
        public SchedulerEntryType SchedulerEntryType
        {
            get { return fSchedulerEntryType; }
            set { SetPropertyValue<SchedulerEntryType>("SchedulerEntryType", ref fSchedulerEntryType, value); }
        }

        BusyStatus fBusyStatus;
        [Persistent("BusyStatus")]
        public BusyStatus BusyStatus
        {
            get { return fBusyStatus; }
            set { SetPropertyValue<BusyStatus>("BusyStatus", ref fBusyStatus, value); }
        }

        /// <summary>
        /// Not stored; it is computed again on every read from EntryType and BusyStatus.
        /// </summary>
        [NonPersistent]
        public int BusyStatusInternal
        {
            get
            {
                // Only appointments report their busy status: an appointment whose BusyStatus has
                // the underlying value 2 yields 2, and an entry of any other EntryType yields -1
                // whatever BusyStatus holds.
                if (EntryType == EntryType.Appointment)
                    return (int)BusyStatus;
                else
                    return -1;
            }
        }

        AppointmentPriority fPriority;
        [Persistent("Priority")]
        public AppointmentPriority Priority
        {
            get { return fPriority; }
            set { SetPropertyValue<AppointmentPriority>("Priority", ref fPriority, value); }
        }

        SchedulerEntryStatus fStatus;
        [Persistent("Status")]
        public SchedulerEntryStatus Status
        {
            get { return fStatus; }
            set { SetPropertyValue<SchedulerEntryStatus>("Status", ref fStatus, value); }
        }

        EntryType fEntryType;
        [Persistent("EntryType")]
        public EntryType EntryType
        {
            get { return fEntryType; }
            set { SetPropertyValue<EntryType>("EntryType", ref fEntryType, value); }
        }

        DateTime fStartTime;
        [Persistent("StartTime")]
        public DateTime StartTime
        {
            get { return fStartTime; }
            set { SetPropertyValue<DateTime>("StartTime", ref fStartTime, value); }
        }

        DateTime fEndTime;
        [Persistent("EndTime")]
        public DateTime EndTime
        {
            get { return fEndTime; }
            set { SetPropertyValue<DateTime>("EndTime", ref fEndTime, value); }
        }

        string fSubject;
        [Persistent("Subject")]
        [DbType("nvarchar(max)")]
        public string Subject
        {
            get { return fSubject; }
            set { SetPropertyValue<string>("Subject", ref fSubject, value); }
        }

        string fCategory;
        /// <summary>
        /// With no Size or DbType attribute, this string and Owner get XPO's default column size,
        /// unlike Subject and CalendarId.
        /// </summary>
        [Persistent("Category")]
        public string Category
        {
            get { return fCategory; }
            set { SetPropertyValue<string>("Category", ref fCategory, value); }
        }

        string fCalendarId;
        [Persistent("CalendarId")]
        [DbType("nvarchar(max)")]
        public string CalendarId
        {
            get { return fCalendarId; }
            set { SetPropertyValue<string>("CalendarId", ref fCalendarId, value); }
        }

        string fOwner;
        [Persistent("Owner")]
        public string Owner
        {
            get { return fOwner; }
            set { SetPropertyValue<string>("Owner", ref fOwner, value); }
        }

        bool fHasLinks;
        [Persistent("HasLinks")]
        public bool HasLinks
        {
            get { return fHasLinks; }
            set { SetPropertyValue<bool>("HasLinks", ref fHasLinks, value); }
        }

        bool fPrivate;
        [Persistent("Private")]
        public bool Private
        {
            get { return fPrivate; }
            set { SetPropertyValue<bool>("Private", ref fPrivate, value); }
        }

        /// <summary>
        /// Aggregated makes the links part of this entry, so they are saved and deleted with it.
        /// The association name must match the one on SchedulerEntryCacheLink.CacheID, or XPO
        /// cannot pair the two ends.
        /// </summary>
        [Association("SchedulerEntryCache-SchedulerEntryCacheLink"), Aggregated]
        public XPCollection<SchedulerEntryCacheLink> SchedulerEntryCacheLinks
        {
            // The string passed to GetCollection must equal the property name, or XPO cannot find
            // the association member.
            get { return GetCollection<SchedulerEntryCacheLink>("SchedulerEntryCacheLinks"); }
        }

        public SchedulerEntryCache(Session session) : base(session) { }

        /// <summary>
        /// Runs only for newly created objects, not for loaded ones. It sets no defaults, so
        /// numbers, flags and dates start at their type defaults.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public override string ToString()
        {
            // For an entry from 09:00 to 10:00 with subject "Call" in calendar "C1", this gives
            // start and end in the current culture's format, then " Call: C1".
            return string.Format("{0}-{1} {2}: {3}", StartTime, EndTime, Subject, CalendarId);
        }
    }
}
