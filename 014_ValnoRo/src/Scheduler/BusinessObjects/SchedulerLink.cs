using System;
using ValnoRo;
using DevExpress.Xpo;

namespace ValnoRo.Scheduler.BusinessObjects
{
    /// <remarks>
    /// Links database objects with scheduler entries
    /// </remarks>
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent("SCHEDULER_LINKS")]
    public class SchedulerLink : XPLiteObject
        , ValnoRo.Scheduler.Interfaces.ISchedulerLink
    {
        /// <summary>
        /// Mapped by XPO to the "ID" column through the ID property; the database generates it
        /// because the key is marked auto-increment.
        /// </summary>
        int _fId;
        int fTableId;
        int fLinkedDataID;
        System.Guid fLinkedDataGUID;
        int fLinkedDataMainID;
        string fTMProviderName;
        string fSchedulerEntryID;
        ValnoRo.Scheduler.Classes.SchedulerEntryType fSchedulerEntryType;
        ValnoRo.Scheduler.Classes.BusyStatus fBusyStatus;
        ValnoRo.Scheduler.Classes.AppointmentPriority fPriority;
        ValnoRo.Scheduler.Classes.SchedulerEntryStatus fStatus;
        bool fHasLinks;
        bool fPrivate;
        string fPatternID;
        ValnoRo.Scheduler.Classes.EntryType fEntryType;
        System.DateTime fStartTime;
        System.DateTime fEndTime;
        string fSubject;
        string fCategory;

        string fCalendarId;
        string fOwner;
        DateTime fDateCreate;
        DateTime fDateModified;
        string fCreatedBy;
        string fModifiedBy;

        /// <summary>
        /// Key(true) lets the database assign the ID when a new link is first saved, so a new
        /// object holds 0 until it is committed.
        /// </summary>
        [Key(true)]
        [Persistent("ID")]
        public int ID
        {
            get { return _fId; }
            // Every setter goes through SetPropertyValue so XPO sees the change, marks the object
            // as modified and writes it on the next save. Assigning the field directly would leave
            // it unsaved.
            set { SetPropertyValue<int>("ID", ref _fId, value); }
        }

        /// <summary>
        /// Defines the database table used for the item, that is linked with the scheduler entry
        /// </summary>
        [Persistent("TableId")]
        public int TableId
        {
            get { return fTableId; }
            // Together with LinkedDataID, LinkedDataGUID and LinkedDataMainID this names the
            // record on the database side of the link.
            set { SetPropertyValue<int>("TableId", ref fTableId, value); }
        }

        /// <summary>
        /// The id of the linked item (if link type is database)
        /// </summary>
        [Persistent("LinkedDataID")]
        public int LinkedDataID
        {
            get { return fLinkedDataID; }
            set { SetPropertyValue<int>("LinkedDataID", ref fLinkedDataID, value); }
        }

        /// <summary>
        /// The guid of the linked item (if link type is database)
        /// </summary>
        [Persistent("LinkedDataGUID")]
        public Guid LinkedDataGUID
        {
            get { return fLinkedDataGUID; }
            set { SetPropertyValue<Guid>("LinkedDataGUID", ref fLinkedDataGUID, value); }
        }

        /// <summary>
        /// MainId of the catalog, where LinkedDataId belongs to
        /// </summary>
        [Persistent("LinkedDataMainID")]
        public int LinkedDataMainID
        {
            get { return fLinkedDataMainID; }
            set { SetPropertyValue<int>("LinkedDataMainID", ref fLinkedDataMainID, value); }
        }

        /// <summary>
        /// Provider, that is used for the scheduler informations in TimeManager (Gardatra or Bexio or ...)
        /// </summary>
        [Size(255)]
        [Persistent("TMProviderName")]
        public string TMProviderName
        {
            get { return fTMProviderName; }
            set { SetPropertyValue<string>("TMProviderName", ref fTMProviderName, value); }
        }

        /// <summary>
        /// The id of the linked scheduler entry (can contain different types of identifiers, 
        /// depending on the scheduler component)
        /// </summary>
        [Size(500), Persistent("SchedulerEntryID")]
        public string SchedulerEntryID
        {
            get { return fSchedulerEntryID; }
            // Stored as text up to 500 characters because each scheduler component uses its own
            // identifier format. Compare it as an opaque string.
            set { SetPropertyValue<string>("SchedulerEntryID", ref fSchedulerEntryID, value); }
        }

        /// <summary>
        /// The type of the linked scheduler entry
        /// </summary>
        [Persistent("SchedulerEntryType")]
        public ValnoRo.Scheduler.Classes.SchedulerEntryType SchedulerEntryType
        {
            get { return fSchedulerEntryType; }
            set { SetPropertyValue<ValnoRo.Scheduler.Classes.SchedulerEntryType>("SchedulerEntryType", ref fSchedulerEntryType, value); }
        }

        /// <summary>
        /// Only used if SchedulerEntryType == appointment. Busy-status of the entry
        /// </summary>
        [Persistent("BusyStatus")]
        public ValnoRo.Scheduler.Classes.BusyStatus BusyStatus
        {
            get { return fBusyStatus; }
            set { SetPropertyValue<ValnoRo.Scheduler.Classes.BusyStatus>("BusyStatus", ref fBusyStatus, value); }
        }

        /// <summary>
        /// Only used if SchedulerEntryType == appointment. Busy-status of the entry correct cast to int
        /// </summary>
        [NonPersistent]
        public int BusyStatusInternal
        {
            // Read-only and not persisted, so it is never written to SCHEDULER_LINKS.
            get 
            {
                // Returns -1 for every entry whose EntryType is not Appointment, so callers can
                // tell "no busy status" apart from any real enum value. For example, an
                // appointment whose BusyStatus converts to 2 returns 2, and any other entry type
                // returns -1.
                if (EntryType == ValnoRo.Scheduler.Classes.EntryType.Appointment)
                    return (int)BusyStatus;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Only used if SchedulerEntryType == appointment and fSchedulerEntryType == AppointmentEntry. Priority of the entry
        /// </summary>
        [Persistent("Priority")]
        public ValnoRo.Scheduler.Classes.AppointmentPriority Priority
        {
            get { return fPriority; }
            set { SetPropertyValue<ValnoRo.Scheduler.Classes.AppointmentPriority>("Priority", ref fPriority, value); }
        }

        /// <summary>
        /// The status of the entry
        /// </summary>
        [Persistent("Status")]
        public ValnoRo.Scheduler.Classes.SchedulerEntryStatus Status
        {
            get { return fStatus; }
            set { SetPropertyValue<ValnoRo.Scheduler.Classes.SchedulerEntryStatus>("Status", ref fStatus, value); }
        }

        /// <summary>
        /// Indicates that the entry has additional links
        /// </summary>
        [Persistent("HasLinks")]
        public bool HasLinks
        {
            get { return fHasLinks; }
            set { SetPropertyValue<bool>("HasLinks", ref fHasLinks, value); }
        }

        /// <summary>
        /// Indicates that that the entry is private
        /// </summary>
        [Persistent("Private")]
        public bool Private
        {
            get { return fPrivate; }
            set { SetPropertyValue<bool>("Private", ref fPrivate, value); }
        }

        /// <summary>
        /// Only used for events. Indicates that the event belongs to a pattern with given id
        /// </summary>
        [Persistent("PatternID"), Size(500)]
        public string PatternID
        {
            // Sized to 500 to match SchedulerEntryID, since both hold identifiers supplied by the
            // scheduler component.
            get { return fPatternID; }
            set { SetPropertyValue<string>("PatternID", ref fPatternID, value); }
        }

        /// <summary>
        /// Entry Type
        /// </summary>
        [Persistent("EntryType")]
        public ValnoRo.Scheduler.Classes.EntryType EntryType
        {
            get { return fEntryType; }
            set { SetPropertyValue<ValnoRo.Scheduler.Classes.EntryType>("EntryType", ref fEntryType, value); }
        }

        /// <summary>
        /// Start of the entry
        /// </summary>
        [Persistent("StartTime")]
        public System.DateTime StartTime
        {
            get { return fStartTime; }
            set { SetPropertyValue<System.DateTime>("StartTime", ref fStartTime, value); }
        }

        /// <summary>
        /// End of the entry
        /// </summary>
        [Persistent("EndTime")]
        public System.DateTime EndTime
        {
            get { return fEndTime; }
            set { SetPropertyValue<System.DateTime>("EndTime", ref fEndTime, value); }
        }

        /// <summary>
        /// Subject of the entry
        /// </summary>
        [Persistent("Subject")]
        public string Subject
        {
            get { return fSubject; }
            set { SetPropertyValue<string>("Subject", ref fSubject, value); }
        }

        /// <summary>
        /// Category of the entry
        /// </summary>
        [Persistent("Category")]
        public string Category
        {
            get { return fCategory; }
            set { SetPropertyValue<string>("Category", ref fCategory, value); }
        }

        /// <summary>
        /// CalendarId of the entry
        /// </summary>
        [Persistent("CalendarId")]
        public string CalendarId
        {
            get { return fCalendarId; }
            set { SetPropertyValue<string>("CalendarId", ref fCalendarId, value); }
        }

        /// <summary>
        /// Owner of the entry
        /// </summary>
        [Persistent("Owner")]
        public string Owner
        {
            get { return fOwner; }
            set { SetPropertyValue<string>("Owner", ref fOwner, value);  }
        }

        /// <summary>
        /// XPO needs this session constructor to create and load instances. Without it the class
        /// cannot be materialised from the table.
        /// </summary>
        public SchedulerLink(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public override string ToString()
        {
            // Display format is "start-end subject: calendar". A null Subject or CalendarId prints
            // as empty text, not as an exception.
            return string.Format("{0}-{1} {2}: {3}", StartTime, EndTime, Subject, CalendarId);
        }

        #region Properties for Common Library

        /// <summary>
        /// These four audit columns are written only by their setters. Nothing in this class fills
        /// them when the link is created or changed.
        /// </summary>
        [Persistent("DateCreate")]
        public System.DateTime DateCreate
        {
            get { return fDateCreate; }
            set { SetPropertyValue<System.DateTime>("DateCreate", ref fDateCreate, value); }
        }
        [Persistent("DateModified")]
        public System.DateTime DateModified
        {
            get { return fDateModified; }
            set { SetPropertyValue<System.DateTime>("DateModified", ref fDateModified, value); }
        }
        [Persistent("CreatedBy")]
        public string CreatedBy
        {
            get { return fCreatedBy; }
            set { SetPropertyValue<string>("CreatedBy", ref fCreatedBy, value); }
        }
        [Persistent("ModifiedBy")]
        public string ModifiedBy
        {
            get { return fModifiedBy; }
            set { SetPropertyValue<string>("ModifiedBy", ref fModifiedBy, value); }
        }

        #endregion
    }
}
