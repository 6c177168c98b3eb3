/*
 * Defines two XPO-persisted classes for the Addresses database: a notification event with its
 * scheduling settings, and actions tied to it through an aggregated association. New objects get a
 * fresh Guid key and creation time in AfterConstruction. An event stamps DateModified whenever it
 * is saved and deletes its actions before itself. Free-form settings are kept as serialized
 * strings, which callers convert through the Get/Set…DataObject pairs. GetNextExecution turns the
 * interval settings and start time into the next run time used by the event broker.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.Xpo;
using ValnoRo.NotificationService.Interfaces;
using System;
using System.Linq;
using ValnoRo.Database.Schema;
using ValnoRo.Utilities;

namespace ValnoRo.NotificationService
{
    /// <summary>
    /// Provides a container for the NotificationAction Type and Data
    /// </summary>
    [Persistent("NOTIFICATION_ACTIONS"), OptimisticLocking, GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraNotificationAction : XPLiteObject
    {
        /// <summary>
        /// Binds to XPO's default session. The other constructor lets a caller pass a specific
        /// session, such as a unit of work.
        /// </summary>
        public GardatraNotificationAction() : base(DevExpress.Xpo.Session.DefaultSession)
        {
        }

        public GardatraNotificationAction(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls this only for newly created objects, so rows loaded from the database keep
        /// their stored key and creation time.
        /// </summary>
        public override void AfterConstruction()
        {
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            base.AfterConstruction();
        }

        private Guid fID;
        [Key(true)]
        public Guid ID
        {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }

        private NotificationActionType fActionType;
        [DbType("int")]//This is to change the column type from int16 to int32. The NotificationActionType is an int32 but the database is converting to int16
        public NotificationActionType ActionType
        {
            get { return fActionType; }
            set { SetPropertyValue("ActionType", ref fActionType, value); }
        }

        private DateTime fCREATEDATE;
        public DateTime DateCreate
        {
            get { return fCREATEDATE; }
            set { SetPropertyValue("DateCreate", ref fCREATEDATE, value); }
        }

        private GardatraNotificationEvent _Event;
        [Association("NotificationEvent-NotificationAction"), Persistent("EVENT_FK")]
        public GardatraNotificationEvent Event
        {
            get { return _Event; }
            set { SetPropertyValue("Event", ref _Event, value); }
        }

        private string _ActionData;
        /// <summary>
        /// Do not use the Actiondata directly. use the GetActionDataObject method to return a strongly typed ActionData object instance
        /// The reason for this is that we cannot use a generic property because xpo cannot persist dynamically generated classes
        /// </summary>
        [Persistent("ACTION_DATA"), DbType("nvarchar(max)")]
        public string ActionData
        {
            get
            {
                // Writes the field directly rather than through SetPropertyValue. An empty column
                // therefore reads back as a serialized empty ActionDataItem, never as an empty
                // string.
                if (string.IsNullOrEmpty(_ActionData))
                {
                    var cn = new ActionDataItem();
                    _ActionData = cn.SaveToString();
                }
                return _ActionData;
            }
            set
            {
                SetPropertyValue("ActionData", ref _ActionData, value);
            }
        }

        /// <summary>
        /// If deserialization throws, the error is logged and an empty ActionDataItem is returned,
        /// so callers always get an object. The stored string is left unchanged.
        /// </summary>
        public ActionDataItem GetActionDataObject()
        {
            var strData = ActionData;
            if (string.IsNullOrEmpty(strData))
            {
                return new ActionDataItem();
            }
            try
            {
                return ActionDataItem.LoadFromString(strData);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
                return new ActionDataItem();
            }
        }

        /// <summary>
        /// Passing null stores an empty string, which the ActionData getter replaces with a
        /// serialized empty item on the next read. A null input therefore reads back as an empty
        /// object.
        /// </summary>
        public void SetActionDataObject(ActionDataItem data)
        {
            if (data == null)
            {
                ActionData = string.Empty;
                return;
            }
            ActionData = data.SaveToString();
        }
    }

    /// <summary>
    /// Represents a notification Event
    /// </summary>
    [Persistent("NOTIFICATION_EVENTS"), OptimisticLocking, GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraNotificationEvent : XPLiteObject
    {
        public GardatraNotificationEvent() : base(DevExpress.Xpo.Session.DefaultSession)
        {
        }

        public GardatraNotificationEvent(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// StartDate defaults to the creation time, so the time of day used by GetNextExecution
        /// starts out as the moment the event was created.
        /// </summary>
        public override void AfterConstruction()
        {
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            StartDate = DateTime.Now;
            base.AfterConstruction();
        }

        private Guid fID;
        [Key(true)]
        public Guid ID
        {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }

        private string fName;
        [Size(255)]
        public string Name
        {
            get { return fName; }
            set { SetPropertyValue("Name", ref fName, value); }
        }

        private string fDescription;
        [DbType("nvarchar(max)")]
        public string Description
        {
            get { return fDescription; }
            set { SetPropertyValue("Description", ref fDescription, value); }
        }

        private DateTime fCREATEDATE;
        public DateTime DateCreate
        {
            get { return fCREATEDATE; }
            set { SetPropertyValue("DateCreate", ref fCREATEDATE, value); }
        }

        private DateTime fLastModified;
        public DateTime DateModified
        {
            get { return fLastModified; }
            set { SetPropertyValue("DateModified", ref fLastModified, value); }
        }

        private string fRecordType;
        /// <summary>
        /// The data that triggers the notification eg. Table or view or resource type
        /// </summary>
        [Size(50)]
        public string RecordType
        {
            get { return fRecordType; }
            set { SetPropertyValue("RecordType", ref fRecordType, value); }
        }

        private string fSqlWhereStatement;
        /// <summary>
        /// The sql wherstatement to be used to get the data to execute
        /// </summary>
        [DbType("nvarchar(max)")]
        public string SqlWhereStatement
        {
            get { return fSqlWhereStatement; }
            set { SetPropertyValue("SqlWhereStatement", ref fSqlWhereStatement, value); }
        }

        private string fDesignerData;
        /// <summary>
        /// Any other data that we need to store with the whole event
        /// </summary>
        [DbType("nvarchar(max)")]
        public string DesignerData
        {
            get { return fDesignerData; }
            set { SetPropertyValue("DesignerData", ref fDesignerData, value); }
        }

        private DateTime fStartDate;
        public DateTime StartDate
        {
            get { return fStartDate; }
            set { SetPropertyValue("StartDate", ref fStartDate, value); }
        }

        private bool fIsActive;
        public bool IsActive
        {
            get { return fIsActive; }
            set { SetPropertyValue("IsActive", ref fIsActive, value); }
        }

        /// <summary>
        /// Aggregated marks the actions as parts of the event. OnDeleting below also removes them
        /// explicitly.
        /// </summary>
        [Aggregated, Association("NotificationEvent-NotificationAction")]
        public XPCollection<GardatraNotificationAction> Actions
        {
            get
            {
                return GetCollection<GardatraNotificationAction>("Actions");
            }
        }

        private IntervalType fIntervalType;
        public IntervalType IntervalType
        {
            get { return fIntervalType; }
            set { SetPropertyValue("IntervalType", ref fIntervalType, value); }
        }

        /// <summary>
        /// Multiplier for IntervalType: the number of minutes, hours, days or weeks that
        /// GetNextExecution adds.
        /// </summary>
        private int fIntervalIteration;
        public int IntervalIteration
        {
            get { return fIntervalIteration; }
            set { SetPropertyValue("IntervalIteration", ref fIntervalIteration, value); }
        }

        private string _EventData;
        /// <summary>
        /// Do not use the EventData Directly. 
        /// Use the GetEventDataObject Method to return a strongly typed EventDataItem object instance
        /// </summary>
        [Persistent("EVENT_DATA"), DbType("nvarchar(max)")]
        public string EventData
        {
            get
            {
                // Uses the same default as ActionData: an empty column is replaced in memory by a
                // serialized empty EventDataItem.
                if (string.IsNullOrEmpty(_EventData))
                {
                    var cn = new EventDataItem();
                    _EventData = cn.SaveToString();
                }
                return _EventData;
            }
            set
            {
                SetPropertyValue("EventData", ref _EventData, value);
            }
        }

        /// <summary>
        /// If the stored text cannot be deserialized, the error is logged and an empty
        /// EventDataItem is returned.
        /// </summary>
        public EventDataItem GetEventDataObject()
        {
            var strData = EventData;
            if (string.IsNullOrEmpty(strData))
            {
                return new EventDataItem();
            }
            try
            {
                return EventDataItem.LoadFromString(strData);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
                return new EventDataItem();
            }
        }

        public void SetEventDataObject(EventDataItem data)
        {
            if (data == null)
            {
                EventData = string.Empty;
                return;
            }
            EventData = data.SaveToString();
        }

        /// <summary>
        /// Runs before each save of this event, so DateModified holds the time it was last
        /// persisted.
        /// </summary>
        protected override void OnSaving()
        {
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        /// <summary>
        /// Deletes the actions in the same session before the event itself is deleted, so no action
        /// row is left referring to a removed event.
        /// </summary>
        protected override void OnDeleting()
        {
            Session.Delete(Actions);
            base.OnDeleting();
        }

        /// <summary>
        /// Computes the next run from the current clock, not from the last run. The date and the
        /// larger time units come from now plus the interval, and the smaller units come from
        /// StartDate. Any interval type other than the four handled returns DateTime.MinValue,
        /// which the broker treats as no further run.
        /// </summary>
        public DateTime GetNextExecution()
        {
            DateTime nextExcecutionTime = DateTime.MinValue;
            switch (IntervalType)
            {
                //Minute
                case IntervalType.Minute:
                    // Minutes: with IntervalIteration 5 and now at 10:04:50, the result is 10:09
                    // with StartDate's seconds, e.g. 10:09:20 if StartDate's seconds are 20.
                    var retry = DateTime.Now.AddMinutes(IntervalIteration);
                    nextExcecutionTime = new DateTime(retry.Year, retry.Month, retry.Day, retry.Hour, retry.Minute, StartDate.Second);
                    break;
                // Hourly
                case IntervalType.Hourly:
                    // Hourly: with IntervalIteration 2, now at 14:37 and StartDate at 08:15:30,
                    // the result is 16:15:30 today.
                    var dateTenHours = DateTime.Now.AddHours(IntervalIteration);
                    nextExcecutionTime = new DateTime(dateTenHours.Year,
                                                             dateTenHours.Month,
                                                             dateTenHours.Day,
                                                             dateTenHours.Hour,
                                                             StartDate.Minute,
                                                             StartDate.Second);
                    break;
                //Daily
                case IntervalType.Daily:
                    // Daily: counting starts from today's midnight, so with IntervalIteration 1
                    // the result is tomorrow at StartDate's hour, minute and second. This holds
                    // even if that time today has not yet come.
                    var now = DateTime.Now;
                    var today = now.Date;
                    var tomorrow = today.AddDays(IntervalIteration);
                    nextExcecutionTime =
                        new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, StartDate.Hour, StartDate.Minute,
                                     StartDate.Second);
                    break;
                // Weekly
                case IntervalType.Weekly:
                    // Weekly: IntervalIteration counts weeks, so 2 means 14 days from now, again
                    // at StartDate's time of day.
                    var next7th_day = DateTime.Now.AddDays(7 * IntervalIteration );
                    nextExcecutionTime = new DateTime(next7th_day.Year, next7th_day.Month, next7th_day.Day, StartDate.Hour,
                                              StartDate.Minute,
                                              StartDate.Second);
                    break;
            }
            return nextExcecutionTime;
        }
    }
}
