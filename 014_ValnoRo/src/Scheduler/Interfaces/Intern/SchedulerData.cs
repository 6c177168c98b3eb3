using ValnoRo.Scheduler.Classes;
using System;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public class SchedulerData
    {
        private DateTime _Begin;
        private DateTime _End;
        private string _Subject;
        private string _Category;
        private string _AddressGUID = "";
        private SchedulerDataType _DataType;

        private object _ID;
        private object _UserData;
        private SchedulerDataStatus _status;
        private SchedulerDataPriority _priority;

        private int _Index;
        private string _dataLinks = "";

        private string _uniqueCalendarName;
        private BusyStatus _busyStatus;
        private bool _IsCached;
        private SchedulerEntryType _entryType;
        private bool _private;

        private DateTime _dateCreate;
        private DateTime _dateModified;
        private string _createdBy;
        private string _modifiedBy;

        /// <summary>
        /// The defaults give a zero-length appointment at the current time with the subject "tmp".
        /// </summary>
        public SchedulerData()
        {
            _Begin = DateTime.Now;
            _End = DateTime.Now;
            _Subject = "tmp";
            _Category = "";
            _DataType = SchedulerDataType.Appointment;
            _ID = 0;
            _UserData = null;
            _status = SchedulerDataStatus.NotStarted;
            _priority = SchedulerDataPriority.Normal;
            _AddressGUID = "";
            _Index = 0;
            _dataLinks = "";
            _uniqueCalendarName = "";
            _busyStatus = BusyStatus.Free;
            _IsCached = false;
            _entryType = SchedulerEntryType.Normal;
            _private = false;
            _dateCreate = DateTime.Now;
            _dateModified = DateTime.Now;
            _createdBy = "";
            _modifiedBy = "";
        }

        /// <summary>
        /// This constructor leaves the strings AddressGUID, DataLinks, UniqueCalendarName,
        /// CreatedBy and ModifiedBy at the field initialisers: "" for the first two and null for
        /// the others. DateCreate, DateModified and BusyStatus keep their default values.
        /// </summary>
        public SchedulerData(object id, DateTime begin, DateTime end, string subject, string category, SchedulerDataType dataType,
                             SchedulerDataStatus dataStatus, SchedulerDataPriority dataPriority, bool isPrivate, bool cached = false)
        {
            _Begin = begin;
            _End = end;
            _Subject = subject;
            _Category = category;
            _DataType = dataType;
            _ID = id;
            _status = dataStatus;
            _priority = dataPriority;
            _IsCached = cached;
            _entryType = SchedulerEntryType.Normal;
            _private = isPrivate;
        }

        /// <summary>
        /// Gets and sets when the data entry was created.
        /// </summary>
        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { _dateCreate = value; }
        }

        /// <summary>
        /// Gets and sets when the data entry was last modified.
        /// </summary>
        public DateTime DateModified
        {
            get { return _dateModified; }
            set { _dateModified = value; }
        }

        /// <summary>
        /// Gets and sets the name of the user who modified the data entry.
        /// </summary>
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }

        /// <summary>
        /// Gets and sets the name of the user who created the data entry.
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        /// <summary>
        /// Gets or sets the SchedulerEntryType of the data.
        /// </summary>
        public SchedulerEntryType EntryType
        {
            get { return _entryType; }
            set { _entryType = value; }
        }

        /// <summary>
        /// Read-only, so it can only be set through the constructor's cached argument.
        /// </summary>
        public bool IsCached
        {
            get { return _IsCached; }
        }

        /// <summary>
        /// Gets or sets the index of the data in the visable list.
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        /// <summary>
        /// Gets or sets the guid of the adressbook record the data was linked to.
        /// </summary>
        public string AddressGUID
        {
            get { return _AddressGUID; }
            set { _AddressGUID = value; }
        }

        /// <summary>
        /// Gets or sets the SchedulerDataType of the data.
        /// </summary>
        public SchedulerDataType DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        public object UserData
        {
            get { return _UserData; }
            set { _UserData = value; }
        }

        /// <summary>
        /// Gets or sets the id of the data.
        /// </summary>
        public object ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Gets or sets the begin time of the data.
        /// </summary>
        public DateTime Begin
        {
            get { return _Begin; }
            set { _Begin = value; }
        }

        /// <summary>
        /// Gets or sets the end time of the data.
        /// </summary>
        public DateTime End
        {
            get { return _End; }
            set { _End = value; }
        }

        /// <summary>
        /// Gets or sets the subject of the data.
        /// </summary>
        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }

        /// <summary>
        /// Gets or sets the categories of the data. Will be seperated by ";".
        /// </summary>
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        /// <summary>
        /// Gets or sets the status of the data.
        /// </summary>
        public SchedulerDataStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Gets or sets the priority of the data.
        /// </summary>
        public SchedulerDataPriority Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        /// <summary>
        /// Gets or sets the datalinks of the data.
        /// </summary>
        public string DataLinks
        {
            get { return _dataLinks; }
            set { _dataLinks = value; }
        }

        /// <summary>
        /// Gets or sets the unique name of the calendar.
        /// </summary>
        public string UniqueCalendarName
        {
            get { return _uniqueCalendarName; }
            set { _uniqueCalendarName = value; }
        }

        /// <summary>
        /// Gets or sets the busy status.
        /// </summary>
        public BusyStatus BusyStatus
        {
            get { return _busyStatus; }
            set { _busyStatus = value; }
        }

        /// <summary>
        /// Gets or sets if the task is private.
        /// </summary>
        public bool Private
        {
            get { return _private; }
            set { _private = value; }
        }

        /// <summary>
        /// A zero-length entry shows only its start. If both ends fall on midnight, the entry shows
        /// dates only, for example "05.03 - 06.03 : Subject" depending on the culture. Any other
        /// entry shows both dates with their times.
        /// </summary>
        public override string ToString()
        {
            if (Begin == End)
            {
                return string.Format("{0:g} : {1}", Begin, Subject);
            }

            // Seconds are not checked, so 00:00:30 still counts as midnight here.
            if (Begin.Hour == 0 && Begin.Minute == 0 && End.Hour == 0 && End.Minute == 0)
            {
                return string.Format("{0:d} - {1:d} : {2}", Begin, End, Subject);
            }

            return string.Format("{0:g} - {1:g} : {2}", Begin, End, Subject);
        }
    }

    public class TestCom
    {
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public TestCom()
        {
        }
    }
}
