/*
 * Caches one calendar folder per row of SCHEDULER_FOLDER_CACHE. The row holds the calendar ID and
 * display name, the user short name and provider it belongs to, a time stamp, a data type and a
 * default flag. Unlike the other cache classes, its properties carry no Persistent names, so their
 * property names serve as column names. A private ValueConverter declared here translates between
 * SchedulerDataType and an int storage value.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using ValnoRo.Scheduler.Interfaces.Intern;
namespace ValnoRo.Scheduler.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent(("SCHEDULER_FOLDER_CACHE"))]
    public class SchedulerFolderCache : XPLiteObject
    {
        #region CTOR
        public SchedulerFolderCache(Session session)
            : base(session)
        {
        }
        #endregion

        #region Properties
        private int fID;
        /// <summary>
        /// Key(true) has the int key generated on the first save, and the column is named ID after
        /// the property.
        /// </summary>
        [Key(true)]
        public int ID
        {
            get { return fID; }
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }

        private string fCalendarId;
        /// <summary>
        /// Calendar IDs are stored without a length limit, while the display name is cut off at 255
        /// characters and user and provider at 50.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string CalendarId
        {
            get { return fCalendarId; }
            set { SetPropertyValue<string>("CalendarId", ref fCalendarId, value); }
        }

        private string fCalendarDisplayName;
        [Size(255)]
        public string CalendarDisplayName
        {
            get { return fCalendarDisplayName; }
            set { SetPropertyValue<string>("CalendarDisplayName", ref fCalendarDisplayName, value); }
        }

        private string fUserShortName;
        [Size(50)]
        public string UserShortName
        {
            get { return fUserShortName; }
            set { SetPropertyValue<string>("UserShortName", ref fUserShortName, value); }
        }

        private string fProvider;
        [Size(50)]
        public string Provider
        {
            get { return fProvider; }
            set { SetPropertyValue<string>("Provider", ref fProvider, value); }
        }

        private DateTime fTimeStamp;
        public DateTime TimeStamp
        {
            get { return fTimeStamp; }
            set { SetPropertyValue<DateTime>("TimeStamp", ref fTimeStamp, value); }
        }

        /// <summary>
        /// XPO calls ConvertToStorageType when writing and ConvertFromStorageType when reading, and
        /// StorageType tells it the column holds an int.
        /// </summary>
        private class DataTypeValueConverter : ValueConverter
        {
            public override object ConvertFromStorageType(object value)
            {
                try
                {
                    // A null read from the column becomes Appointment, and any other value is
                    // unboxed as the enum without checking that it names a defined member.
                    return value == null ? SchedulerDataType.Appointment : (SchedulerDataType)value;
                }
                catch (ArgumentException)
                {
                    return SchedulerDataType.Appointment;
                }
            }

            public override object ConvertToStorageType(object value)
            {
                // A null becomes 0 in storage, and any other value is stored as the enum's
                // underlying int.
                return value == null ? 0 : (int)value;
            }

            public override Type StorageType
            {
                get { return typeof(int); }
            }
        }

        [ValueConverter(typeof(DataTypeValueConverter))]
        private SchedulerDataType fDataType;
        public SchedulerDataType DataType
        {
            get { return fDataType; }
            set { SetPropertyValue<SchedulerDataType>("DataType", ref fDataType, value); }
        }

        private bool fIsDefault;
        public bool IsDefault
        {
            get { return fIsDefault; }
            set { SetPropertyValue<bool>("IsDefault", ref fIsDefault, value); }
        }
        #endregion
    }
}
