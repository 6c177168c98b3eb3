/*
 * Maps one calendar row onto an XPO object that implements ICalendar. Typed and untyped properties
 * share backing fields, as the CalendarId view over ID and UniqueCalendarName over OWNER show.
 * Description is normalised when it is written, and a nested value converter stores DisplayColor
 * as a nullable 32-bit ARGB integer.
 */
using ValnoRo.Scheduler.Interfaces;
using DevExpress.Xpo;
using System;
using System.Drawing;

namespace ValnoRo.Scheduler.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Appointment)]
    public class Calendars : XPLiteObject, ICalendar
    {
        private Int32 _fId;

        [Key(AutoGenerate = true)]
        [Persistent("ID")]
        public Int32 ID
        {
            get { return _fId; }
            set { SetPropertyValue("ID", ref _fId, value); }
        }

        /// <summary>
        /// Untyped view of ID for the interface; the setter needs a boxed Int32, since null or
        /// another boxed type throws on the cast.
        /// </summary>
        [NonPersistent]
        public object CalendarId
        {
            get { return _fId; }
            set
            {
                SetPropertyValue("CalendarId", ref _fId, (Int32)value);
            }
        }

        private string fCREATEDBY;
        [Size(255)]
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

        private string fDESCRIPTION;
        [Size(255)]
        [Persistent("DESCRIPTION")]
        public string Description
        {
            get { return fDESCRIPTION; }
            set
            {
                // A null description from any source, including a null column loaded from the
                // database, is replaced by a fixed marker text; otherwise every "_[r]" is removed,
                // so "Team_[r]" is stored as "Team".
                var temp = value == null ? "WRONG_DESCRIPTION_VALUE_IN_DB" : value.Replace("_[r]", "");
                SetPropertyValue<string>("Description", ref fDESCRIPTION, temp);
            }
        }

        private bool fISGROUP;
        [Persistent("ISGROUP")]
        public bool IsGroup
        {
            get { return fISGROUP; }
            set { SetPropertyValue<bool>("IsGroup", ref fISGROUP, value); }
        }

        private string fOWNER;
        [Size(255)]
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

        private bool fSHARED;
        [Persistent("SHARED")]
        public bool Shared
        {
            get { return fSHARED; }
            set { SetPropertyValue<bool>("Shared", ref fSHARED, value); }
        }

        private Color fDISPLAYCOLOR;
        [ValueConverter(typeof(ColorValueConverter))]
        [Persistent("DISPLAYCOLOR")]
        public Color DisplayColor
        {
            get { return fDISPLAYCOLOR; }
            set { SetPropertyValue<Color>("DisplayColor", ref fDISPLAYCOLOR, value); }
        }

        /// <summary>
        /// Converts between Color and an Int32 column. Color.Empty goes to database NULL, and NULL
        /// comes back as Color.Empty. A color built with FromArgb(0) is not Empty, so it is stored
        /// as 0.
        /// </summary>
        private class ColorValueConverter : DevExpress.Xpo.Metadata.ValueConverter
        {
            public override object ConvertFromStorageType(object value)
            {
                Color returnValue = Color.Empty;
                if (value != null)
                {
                    // The restored color is built from its ARGB value alone: Color.Red is stored
                    // as -65536 and read back as an unnamed color with the same ARGB value, which
                    // does not compare equal to Color.Red with ==.
                    returnValue = Color.FromArgb((int)value);
                }
                return returnValue;
            }
            public override object ConvertToStorageType(object value)
            {
                object returnValue = null;
                if (value != null && (Color)value != Color.Empty)
                {
                    returnValue = ((Color)value).ToArgb();
                }
                return returnValue;
            }
            public override Type StorageType { get { return typeof(Int32); } }
        }

        private Classes.SchedulerCalendarType fCalendarType;
        [Persistent("CALENDARTYPE")]
        public Classes.SchedulerCalendarType CalendarType
        {
            get { return fCalendarType; }
            set { SetPropertyValue<Classes.SchedulerCalendarType>("CalendarType", ref fCalendarType, value); }
        }

        public Calendars(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// For group calendars the stored description is returned as it is; for other calendars
        /// "_[r]" is also stripped here.
        /// </summary>
        public override string ToString()
        {
            string FriendlyName = "";
            if (IsGroup)
                FriendlyName = string.Format("{0}", Description);
            else
                FriendlyName = Description.Replace("_[r]", "");
            return FriendlyName;
        }
    }
}
