/*
 * Maps one category row onto an XPO object implementing ICategory, tied to a calendar through
 * CALENDAR_ID. As in the other scheduler objects, the object-typed CategoryId and CalendarId and
 * the UniqueCalendarName string are views over the same fields as their mapped counterparts.
 */
using ValnoRo.Scheduler.Interfaces;
using DevExpress.Xpo;
using System;

namespace ValnoRo.Scheduler.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Appointment)]
    public class Categories : XPLiteObject, ICategory
    {
        private Int32 _fCategoryId;

        [Key(true)]
        [Persistent("ID")]
        public Int32 ID
        {
            get { return _fCategoryId; }
            set { SetPropertyValue("ID", ref _fCategoryId, value); }
        }

        /// <summary>
        /// Untyped view of the generated key; assigning anything other than a boxed Int32,
        /// including null, throws on the cast.
        /// </summary>
        [NonPersistent]
        public object CategoryId
        {
            get { return _fCategoryId; }
            set { SetPropertyValue("CategoryId", ref _fCategoryId, (Int32)value); }
        }

        private string fCREATEDBY;
        [Size(20)]
        [Persistent("CREATEDBY")]
        public string CreatedBy
        {
            get { return fCREATEDBY; }
            set { SetPropertyValue<string>("CreatedBy", ref fCREATEDBY, value); }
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

        private Int32 fCALENDAR_ID;
        [Persistent("CALENDAR_ID")]
        public Int32 CalendarId_Old
        {
            get { return fCALENDAR_ID; }
            set { SetPropertyValue<Int32>("CalendarId_Old", ref fCALENDAR_ID, value); }
        }

        /// <summary>
        /// Shares fCALENDAR_ID with CalendarId_Old and notifies under that name, so both properties
        /// always hold the same value.
        /// </summary>
        [NonPersistent]
        public object CalendarId
        {
            get { return fCALENDAR_ID; }
            set { SetPropertyValue<Int32>("CalendarId_Old", ref fCALENDAR_ID, (Int32)value); }
        }

        private string fDESCRIPTION;
        [Size(255)]
        [Persistent("DESCRIPTION")]
        public string Description
        {
            get { return fDESCRIPTION; }
            set { SetPropertyValue<string>("Description", ref fDESCRIPTION, value); }
        }

        private string fOWNER;
        /// <summary>
        /// Here OWNER is limited to 20 characters, while the calendar and appointment tables allow
        /// 255, and UniqueCalendarName writes to this same column.
        /// </summary>
        [Size(20)]
        [Persistent("OWNER")]
        public string Owner
        {
            get { return fOWNER; }
            set { SetPropertyValue<string>("Owner", ref fOWNER, value); }
        }

        [NonPersistent]
        public string UniqueCalendarName
        {
            get { return fOWNER; }
            set { SetPropertyValue<string>("Owner", ref fOWNER, value); }
        }

        public Categories(Session session) : base(session) { }

        /// <summary>
        /// Returns the raw stored description, which is null if it was never set.
        /// </summary>
        public override string ToString()
        {
            return fDESCRIPTION;
        }
    }
}
