/*
 * Maps one row of the appointment table onto a DevExpress XPO persistent object that also
 * implements the scheduler's ISchedulerEntry contract. Every setter goes through SetPropertyValue,
 * which stores the value, raises change notification under the given name and lets the owning
 * Session track the object as modified. Several interface-facing members (EntryId, CalendarId,
 * UniqueCalendarName, Attachments) are non-persistent views over the same backing fields as mapped
 * properties, so writing either name changes the same column. Attachments live in an aggregated
 * one-to-many collection that the Attachments setter rebuilds wholesale. AfterConstruction seeds
 * every field with a default when a new appointment is created.
 */
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Scheduler.BusinessObjects
{
    /// <summary>
    /// The base class is XPLiteObject, so the row is identified only by the Id key below and the
    /// class adds no extra service columns of its own.
    /// </summary>
    [GardatraDatabase(GardatraDatabaseType.Appointment)]
    public class Appointments : XPLiteObject, ISchedulerEntry
    {
        #region properties

        #region "real" appointment attributes

        private Int32 fID;
        [Key(true)]
        [Persistent("ID")]
        public Int32 Id
        {
            get { return fID; }
            set { SetPropertyValue<Int32>("Id", ref fID, value); }
        }

        /// <summary>
        /// EntryId is an untyped view of the same key field for the interface; the setter unboxes
        /// with (Int32), so it must receive a boxed Int32, since null or a boxed long throws
        /// instead of converting.
        /// </summary>
        [NonPersistent]
        public object EntryId
        {
            get { return fID; }
            set { SetPropertyValue<Int32>("EntryId", ref fID, (Int32)value); }
        }

        private Int32 fCALENDAR_ID;
        [Persistent("CALENDAR_ID")]
        public Int32 CalendarId_Old
        {
            get { return fCALENDAR_ID; }
            set { SetPropertyValue<Int32>("CalendarId_Old", ref fCALENDAR_ID, value); }
        }

        /// <summary>
        /// Shares fCALENDAR_ID with CalendarId_Old and raises its change notification under the
        /// name CalendarId_Old, so listeners see one property change no matter which of the two was
        /// written; the same boxed-Int32 rule as EntryId applies.
        /// </summary>
        [NonPersistent]
        public object CalendarId
        {
            get { return fCALENDAR_ID; }
            set { SetPropertyValue<Int32>("CalendarId_Old", ref fCALENDAR_ID, (Int32)value); }
        }

        private string fCREATEDBY;
        [Size(20)]
        [Persistent("CREATEDBY")]
        public string CreatedBy
        {
            get { return fCREATEDBY; }
            set { SetPropertyValue<string>("CreatedBy", ref fCREATEDBY, value); }
        }

        private string fMODIFIEDBY;
        [Size(20)]
        [Persistent("MODIFIEDBY")]
        public string ModifiedBy
        {
            get { return fMODIFIEDBY; }
            set { SetPropertyValue<string>("ModifiedBy", ref fMODIFIEDBY, value); }
        }

        private string fOWNER;
        [Size(255)]
        [Persistent("OWNER")]
        // in der datenbank muss owner = eigner kalender oder username sein
        public string Owner
        {
            get { return fOWNER; }
            set { SetPropertyValue<string>("Owner", ref fOWNER, value); }
        }

        /// <summary>
        /// Interface view of fOWNER: reading or writing UniqueCalendarName reads or writes the
        /// OWNER column and notifies as Owner.
        /// </summary>
        [NonPersistent]
        public string UniqueCalendarName
        {
            get { return fOWNER; }
            set { SetPropertyValue<string>("Owner", ref fOWNER, value); }
        }

        private string fSUBJECT;
        [Size(255)]
        [Persistent("SUBJECT")]
        public string Subject
        {
            get { return fSUBJECT; }
            set { SetPropertyValue<string>("Subject", ref fSUBJECT, value); }
        }

        private string fWITH_PERSON;
        [Size(255)]
        [Persistent("WITH_PERSON")]
        public string WithPerson
        {
            get { return fWITH_PERSON; }
            set { SetPropertyValue<string>("WithPerson", ref fWITH_PERSON, value); }
        }

        private string fLOCATION;
        [Size(255)]
        [Persistent("LOCATION")]
        public string Location
        {
            get { return fLOCATION; }
            set { SetPropertyValue<string>("Location", ref fLOCATION, value); }
        }

        private string fNOTES1;
        /// <summary>
        /// nvarchar(max) lifts the length limit that Size imposes on the other text columns, so
        /// notes of any length are stored.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("NOTES1")]
        public string Notes
        {
            get { return fNOTES1; }
            set { SetPropertyValue<string>("Notes", ref fNOTES1, value); }
        }

        private DateTime fTIME_BEGIN;
        [Persistent("TIME_BEGIN")]
        public DateTime TimeBegin
        {
            get { return fTIME_BEGIN; }
            set { SetPropertyValue<DateTime>("TimeBegin", ref fTIME_BEGIN, value); }
        }

        private DateTime fTIME_END;
        [Persistent("TIME_END")]
        public DateTime TimeEnd
        {
            get { return fTIME_END; }
            set { SetPropertyValue<DateTime>("TimeEnd", ref fTIME_END, value); }
        }

        private DateTime fDATECREATE;
        [Persistent("DATECREATE")]
        public DateTime DateCreate
        {
            get { return fDATECREATE; }
            set { SetPropertyValue<DateTime>("DateCreate", ref fDATECREATE, value); }
        }

        private DateTime fDATEMODIFIED;
        [Persistent("DATEMODIFIED")]
        public DateTime DateModified
        {
            get { return fDATEMODIFIED; }
            set { SetPropertyValue<DateTime>("DateModified", ref fDATEMODIFIED, value); }
        }

        /// <summary>
        /// Aggregated makes the attachments part of the appointment, so XPO deletes them together
        /// with it; Delayed loads the collection only when it is first read.
        /// </summary>
        [Association("Appointment-Attachment"), Aggregated, Delayed]
        public XPCollection<AppointmentAttachment> AppointmentAttachments { get { return GetCollection<AppointmentAttachment>("AppointmentAttachments"); } }

        /// <summary>
        /// Exposes the typed XPO collection as the interface's attachment sequence; the getter
        /// returns the live collection, so changes made through it affect the stored attachments.
        /// </summary>
        [NonPersistent]
        public IEnumerable<ISchedulerEntryAttachment> Attachments
        {
            get { return AppointmentAttachments; }
            set
            {
                // ToList takes a snapshot first because removing items from the XPCollection while
                // enumerating it directly would invalidate the enumeration; each old attachment is
                // unlinked and then deleted, not just detached.
                AppointmentAttachments.ToList().ForEach((attachment) =>
                {
                    AppointmentAttachments.Remove(attachment);
                    attachment.Delete();
                });
                // Assigning null therefore clears all attachments and adds none; an empty sequence
                // has the same result.
                if (value != null)
                {
                    // Each incoming attachment is copied into a new AppointmentAttachment bound to
                    // this object's Session, taking only Extension, Name and Stream; the passed-in
                    // objects themselves are never added to the collection.
                    foreach (var attachment in value.Select((attachment) => new AppointmentAttachment(Session) { Extension = attachment.Extension, Name = attachment.Name, Stream = attachment.Stream }))
                    {
                        AppointmentAttachments.Add(attachment);
                    }
                }
            }
        }
        #endregion

        #region "real" event attributes

        private SchedulerEntryStatus fSTATUS;
        [Persistent("STATUS")]
        public SchedulerEntryStatus Status
        {
            get { return fSTATUS; }
            set { SetPropertyValue<SchedulerEntryStatus>("Status", ref fSTATUS, value); }
        }

        private string fCATEGORY;
        [Size(255)]
        [Persistent("CATEGORY")]
        public string Category
        {
            get { return fCATEGORY; }
            set { SetPropertyValue<string>("Category", ref fCATEGORY, value); }
        }

        private AppointmentPriority fPRIORITY;
        [Persistent("PRIORITY")]
        public AppointmentPriority Priority
        {
            get { return fPRIORITY; }
            set { SetPropertyValue<AppointmentPriority>("Priority", ref fPRIORITY, value); }
        }

        private BusyStatus fBUSYSTATUS;
        [Persistent("BUSYSTATUS")]
        public BusyStatus BusyStatus
        {
            get { return fBUSYSTATUS; }
            set { SetPropertyValue<BusyStatus>("BusyStatus", ref fBUSYSTATUS, value); }
        }

        private bool fPRIVATEFLAG;
        [Persistent("PRIVATEFLAG")]
        public bool Private
        {
            get { return fPRIVATEFLAG; }
            set { SetPropertyValue<bool>("Private", ref fPRIVATEFLAG, value); }
        }

        private string fPROCESSOR;
        [Size(255)]
        [Persistent("PROCESSOR")]
        public string PROCESSOR
        {
            get { return fPROCESSOR; }
            set { SetPropertyValue<string>("PROCESSOR", ref fPROCESSOR, value); }
        }

        /// <summary>
        /// The setter does not clamp, so any Int32 is stored as given, including values below 0 or
        /// above 100.
        /// </summary>
        private Int32 fTaskPercentDone;
        [Persistent("TaskPercentDone")]
        public Int32 TaskPercentDone
        {
            get { return fTaskPercentDone; }
            set { SetPropertyValue<Int32>("TaskPercentDone", ref fTaskPercentDone, value); }
        }

        private string fEMAIL1;
        [Size(50)]
        [Persistent("EMAIL1")]
        public string EmailAddress
        {
            get { return fEMAIL1; }
            set { SetPropertyValue<string>("EmailAddress", ref fEMAIL1, value); }
        }

        private string fPHONE1;
        [Size(50)]
        [Persistent("PHONE1")]
        public string Phone
        {
            get { return fPHONE1; }
            set { SetPropertyValue<string>("Phone", ref fPHONE1, value); }
        }

        private bool fWITH_PHONE;
        [Persistent("WITH_PHONE")]
        public bool WithPhone
        {
            get { return fWITH_PHONE; }
            // The change notification name here is WITH_PHONE, not the property name WithPhone, so
            // a listener keyed on property names receives that string.
            set { SetPropertyValue<bool>("WITH_PHONE", ref fWITH_PHONE, value); }
        }

        private System.Guid fGUID;
        [Persistent("GUID")]
        public System.Guid AddressGUID
        {
            get { return fGUID; }
            set { SetPropertyValue<System.Guid>("AddressGUID", ref fGUID, value); }
        }

        private string fADRESS;
        /// <summary>
        /// No Size attribute is given, so XPO maps this string with its default string column size
        /// of 100.
        /// </summary>
        [Persistent("ADRESS")]
        public string LinkedAddress
        {
            get { return fADRESS; }
            set { SetPropertyValue<string>("LinkedAddress", ref fADRESS, value); }
        }

        private string fLinkedEntrys;
        /// <summary>
        /// LinkedAddressNew is stored in the LinkedEntrys column as nvarchar(max), unlike
        /// LinkedAddress, which uses the default size.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("LinkedEntrys")]
        public string LinkedAddressNew
        {
            get { return fLinkedEntrys; }
            set { SetPropertyValue<string>("LinkedAddressNew", ref fLinkedEntrys, value); }
        }

        private SchedulerUseAlarm fUSE_ALARM;
        [Persistent("USE_ALARM")]
        public SchedulerUseAlarm UseAlarm
        {
            get { return fUSE_ALARM; }
            set { SetPropertyValue<SchedulerUseAlarm>("UseAlarm", ref fUSE_ALARM, value); }
        }

        private bool fALARM_ALL_GROUPMEMBERS;
        [Persistent("ALARM_ALL_GROUPMEMBERS")]
        public bool AlarmAllGroupMembers
        {
            get { return fALARM_ALL_GROUPMEMBERS; }
            set { SetPropertyValue<bool>("AlarmAllGroupMembers", ref fALARM_ALL_GROUPMEMBERS, value); }
        }

        private DateTime fALARM_TIME;
        [Persistent("ALARM_TIME")]
        public DateTime TimeToAlarm
        {
            get { return fALARM_TIME; }
            set { SetPropertyValue<DateTime>("TimeToAlarm", ref fALARM_TIME, value); }
        }

        private Int32 fALARM_TIMESPAN;
        [Persistent("ALARM_TIMESPAN")]
        public Int32 AlarmTimespan
        {
            get { return fALARM_TIMESPAN; }
            set { SetPropertyValue<Int32>("AlarmTimespan", ref fALARM_TIMESPAN, value); }
        }

        private string fALARM_USERS;
        /// <summary>
        /// Like LinkedAddress, this has no Size attribute and gets XPO's default string column
        /// size.
        /// </summary>
        [Persistent("ALARM_USERS")]
        public string AlarmUsers
        {
            get { return fALARM_USERS; }
            set { SetPropertyValue<string>("AlarmUsers", ref fALARM_USERS, value); }
        }

        private EntryType fENTRYTYPE;
        [Persistent("ENTRYTYPE")]
        public EntryType EntryType
        {
            get { return fENTRYTYPE; }
            set { SetPropertyValue<EntryType>("EntryType", ref fENTRYTYPE, value); }
        }

        private bool fALLDAYEVENT;
        [Persistent("ALLDAYEVENT")]
        public bool AllDayEvent
        {
            get { return fALLDAYEVENT; }
            set { SetPropertyValue<bool>("AllDayEvent", ref fALLDAYEVENT, value); }
        }

        private Int32 fAPREC_ID;
        [Persistent("APREC_ID")]
        public Int32 APREC_ID
        {
            get { return fAPREC_ID; }
            set { SetPropertyValue<Int32>("APREC_ID", ref fAPREC_ID, value); }
        }

        private Int32 fENTRYEXT_ID;
        [Persistent("ENTRYEXT_ID")]
        public Int32 ENTRYEXT_ID
        {
            get { return fENTRYEXT_ID; }
            set { SetPropertyValue<Int32>("ENTRYEXT_ID", ref fENTRYEXT_ID, value); }
        }


        #endregion

        #region these ones may be "real" attributes

        private string fFOREIGNKEY;
        [Size(255)]
        [Persistent("FOREIGNKEY")]
        public string FOREIGNKEY
        {
            get { return fFOREIGNKEY; }
            set { SetPropertyValue<string>("FOREIGNKEY", ref fFOREIGNKEY, value); }
        }

        private bool fHASPROXY;
        [Persistent("HASPROXY")]
        public bool HasProxy
        {
            get { return fHASPROXY; }
            set { SetPropertyValue<bool>("HasProxy", ref fHASPROXY, value); }
        }


        private string fPROXY;
        [Size(255)]
        [Persistent("PROXY")]
        public string Proxy
        {
            get { return fPROXY; }
            set { SetPropertyValue<string>("Proxy", ref fPROXY, value); }
        }

        private string fPROXY_GROUP;
        [Size(255)]
        [Persistent("PROXY_GROUP")]
        public string GroupAsProxy
        {
            get { return fPROXY_GROUP; }
            set { SetPropertyValue<string>("GroupAsProxy", ref fPROXY_GROUP, value); }
        }

        private DateTime fPROXY_TIME;
        [Persistent("PROXY_TIME")]
        public DateTime ProxyTime
        {
            get { return fPROXY_TIME; }
            set { SetPropertyValue<DateTime>("ProxyTime", ref fPROXY_TIME, value); }
        }

        private bool fDONE;
        [Persistent("DONE")]
        public bool Done
        {
            get { return fDONE; }
            set { SetPropertyValue<bool>("Done", ref fDONE, value); }
        }

        private bool fLOCKED;
        [Persistent("LOCKED")]
        public bool LOCKED
        {
            get { return fLOCKED; }
            set { SetPropertyValue<bool>("LOCKED", ref fLOCKED, value); }
        }

        /// <summary>
        /// The column name ORIGINALUSER differs from the property name IdOfSequenceStart; queries
        /// written against the database must use the column name, and values are limited to 20
        /// characters.
        /// </summary>
        private string fORIGINALUSER;//ORIGINALUSER ist STARTUSER!!!
        [Size(20)]
        [Persistent("ORIGINALUSER")]
        public string IdOfSequenceStart
        {
            get { return fORIGINALUSER; }
            set { SetPropertyValue<string>("IdOfSequenceStart", ref fORIGINALUSER, value); }
        }

        private Int32 fREDIAL_TIMESPAN;
        [Persistent("REDIAL_TIMESPAN")]
        public Int32 RedialTimespan
        {
            get { return fREDIAL_TIMESPAN; }
            set { SetPropertyValue<Int32>("RedialTimespan", ref fREDIAL_TIMESPAN, value); }
        }

        private DateTime fSEQ_BEGIN;
        [Persistent("SEQ_BEGIN")]
        public DateTime SequenceBegin
        {
            get { return fSEQ_BEGIN; }
            set { SetPropertyValue<DateTime>("SequenceBegin", ref fSEQ_BEGIN, value); }
        }

        private DateTime fSEQ_END;
        [Persistent("SEQ_END")]
        public DateTime SequenceEnd
        {
            get { return fSEQ_END; }
            set { SetPropertyValue<DateTime>("SequenceEnd", ref fSEQ_END, value); }
        }

        private bool fSEQUENCE_ENABLED;
        [Persistent("SEQUENCE_ENABLED")]
        public bool SequenceEnabled
        {
            get { return fSEQUENCE_ENABLED; }
            set { SetPropertyValue<bool>("SequenceEnabled", ref fSEQUENCE_ENABLED, value); }
        }

        private string fSEQUENCE_TYPE;
        [Size(255)]
        [Persistent("SEQUENCE_TYPE")]
        public string SEQUENCE_TYPE
        {
            get { return fSEQUENCE_TYPE; }
            set { SetPropertyValue<string>("SEQUENCE_TYPE", ref fSEQUENCE_TYPE, value); }
        }

        #endregion

        #region non database schduler specific attributes

        private SchedulerEntryType _fSchedulerEntryType;
        /// <summary>
        /// Although grouped with the scheduler-specific members, this value is persisted, in the
        /// column AppointmentType.
        /// </summary>
        [Persistent("AppointmentType")]
        public SchedulerEntryType SchedulerEntryType
        {
            get { return _fSchedulerEntryType; }
            set
            {
                SetPropertyValue<SchedulerEntryType>("SchedulerEntryType", ref _fSchedulerEntryType, value);
            }
        }

        private string fRecurrenceInfo;
        /// <summary>
        /// The recurrence description is kept as unbounded text and is stored exactly as assigned.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("RecurrenceInfo")]
        public string RecurrenceInfo
        {
            get { return fRecurrenceInfo; }
            set { SetPropertyValue<string>("RecurrenceInfo", ref fRecurrenceInfo, value); }
        }

        #endregion

        #endregion

        #region constructor & overrides
        /// <summary>
        /// XPO needs this constructor to create or load the object inside a given Session; the
        /// object belongs to that Session for its lifetime.
        /// </summary>
        public Appointments(Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only when a new object is created in code, not when an
        /// existing row is loaded, so these defaults never overwrite stored data.
        /// </summary>
        public override void AfterConstruction()
        {
            // Writes 0 into the key field through the EntryId view; the generated key replaces it
            // on save.
            EntryId = 0;
            CalendarId = 0;
            // Text fields start as empty strings rather than null, so code reading a fresh
            // appointment can call string methods without a null check.
            CreatedBy = "";
            Owner = "";
            Subject = "";
            WithPerson = "";
            Location = "";
            Notes = "";

            // Drops the seconds but keeps the milliseconds: 10:15:42.350 becomes 10:15:00.350, and
            // every time field below starts at that same instant.
            DateTime tempnow = DateTime.Now;
            tempnow = tempnow.AddSeconds(-tempnow.Second);

            TimeBegin = tempnow;
            TimeEnd = tempnow;
            DateCreate = tempnow;
            DateModified = tempnow;
            // A new entry starts not started, at the lowest priority, public and without phone
            // contact.
            Status = SchedulerEntryStatus.NotStarted;
            Priority = AppointmentPriority.VeryLow;
            Category = "";
            Private = false;
            PROCESSOR = "";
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
            // The alarm time starts at the same truncated instant, with no alarm users and a zero
            // timespan.
            TimeToAlarm = tempnow;

            EntryType = EntryType.Appointment;
            AllDayEvent = false;
            APREC_ID = 0;
            ENTRYEXT_ID = 0;

            FOREIGNKEY = "";
            TaskPercentDone = 0;

            HasProxy = false;
            Proxy = "";
            GroupAsProxy = "";
            // This line depends on TimeToAlarm already being set above; moving it earlier would
            // base ProxyTime on an unset DateTime. With the example above it becomes 10:18:00.350.
            ProxyTime = TimeToAlarm.AddMinutes(3);
            Done = false;
            LOCKED = false;
            IdOfSequenceStart = "";
            RedialTimespan = 0;
            SequenceBegin = tempnow;
            SequenceEnd = tempnow;
            SequenceEnabled = false;
            // Default sequence type, written as a fixed literal and stored verbatim in
            // SEQUENCE_TYPE.
            SEQUENCE_TYPE = "000001002001000000000";
            SchedulerEntryType = SchedulerEntryType.Normal;
            RecurrenceInfo = "";

            // The base call runs last, after all defaults have been assigned.
            base.AfterConstruction();
        }
        #endregion
    }
}
