/*
 * Maps an XPO object to a security row in the Appointment database and implements ISecurity. The
 * record stores who created it, when it was created and modified, a calendar id, a description,
 * and group and writable flags. The integer key and the calendar id are each also exposed as an
 * object-typed property over the same backing field. Writing through either the int property or
 * the object property changes the same stored value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using System.ComponentModel.DataAnnotations;
using ValnoRo.Scheduler.Interfaces;

#region Using XPO

namespace ValnoRo.Scheduler.BusinessObjects {
	[ GardatraDatabase(GardatraDatabaseType.Appointment) ]
	public class Security : XPLiteObject, ISecurity {
        int _fId;
        string fCREATEDBY;
        System.DateTime fDATECREATE;
        System.DateTime fDATEMODIFIED;
        int fCALENDAR_ID;
        string fDESCRIPTION;
        bool fISGROUP;
        bool fWRITEABLE;
        string fWriteableForCalendar;
		/// <summary>
		/// Key(true) has XPO generate the integer key on insert, and the value is stored in the ID
		/// column.
		/// </summary>
		[ 
		DevExpress.Xpo.KeyAttribute(true),
		PersistentAttribute("ID")
		]
		public int ID {
			get {
                return _fId;
			}
			set {
				SetPropertyValue ("ID", ref _fId, value);
			}
        }

        /// <summary>
        /// This property is not persisted and shares _fId with ID, so reading or writing it reads
        /// or writes the key. Convert.ToInt32 accepts any value it can convert, such as a boxed
        /// long or the string "12". A string such as "abc" throws FormatException. The change is
        /// reported under the name SecurityId, not ID.
        /// </summary>
        [NonPersistent]
        public object SecurityId {
            get { 
                return _fId; 
            }
            set { 
                SetPropertyValue("SecurityId", ref _fId, Convert.ToInt32(value)); 
            }
        }

        [ 
		PersistentAttribute("CREATEDBY"),
        Size(255)
		]
        public string CreatedBy {
            get {
                return fCREATEDBY;
            }
            set {
                SetPropertyValue("CreatedBy", ref fCREATEDBY, value);
            }
        }
        [ 
		PersistentAttribute("DATECREATE")
		]
        public System.DateTime DateCreate {
            get {
                return fDATECREATE;
            }
            set {
                SetPropertyValue("DateCreate", ref fDATECREATE, value);
            }
        }
        [ 
		PersistentAttribute("DATEMODIFIED")
		]
        public System.DateTime DateModified {
            get {
                return fDATEMODIFIED;
            }
            set {
                SetPropertyValue("DateModified", ref fDATEMODIFIED, value);
            }
        }

        /// <summary>
        /// This property holds the value stored in the CALENDAR_ID column. CalendarId reads and
        /// writes the same field.
        /// </summary>
        [
        PersistentAttribute("CALENDAR_ID")
        ]
        public int CalendarId_Old {
            get
            {
                return fCALENDAR_ID;
            }
            set
            {
                SetPropertyValue("CalendarId_Old", ref fCALENDAR_ID, value);
            }
        }

        /// <summary>
        /// This property is not persisted and wraps fCALENDAR_ID as object. The setter unboxes with
        /// an (int) cast, so it accepts only a boxed int. A boxed long or a string throws
        /// InvalidCastException, and null throws NullReferenceException. The change is reported
        /// under CalendarId_Old.
        /// </summary>
        [NonPersistent]
        public object CalendarId {
            get { 
                return fCALENDAR_ID; 
            }
            set { 
                SetPropertyValue("CalendarId_Old", ref fCALENDAR_ID, (int)value); 
            }
        }

        [
		PersistentAttribute("DESCRIPTION"),
        Size(255)
		]
        public string Description {
            get {
                return fDESCRIPTION;
            }
            set {
                SetPropertyValue("Description", ref fDESCRIPTION, value);
            }
        }
        [ 
		PersistentAttribute("ISGROUP")
		]
        public bool IsGroup {
            get {
                return fISGROUP;
            }
            set {
                SetPropertyValue("IsGroup", ref fISGROUP, value);
            }
        }
        [ 
		PersistentAttribute("WRITEABLE")
		]
        public bool Writable {
            get {
                return fWRITEABLE;
            }
            set {
                SetPropertyValue("Writable", ref fWRITEABLE, value);
            }
        }
        /// <summary>
        /// This property has no Size attribute, so the column uses XPO's default string length,
        /// unlike the Size(255) columns above.
        /// </summary>
        [ 
		PersistentAttribute("WRITEABLE_FOR_CALENDAR")
		]
        public string WriteableForCalendar {
            get {
                return fWriteableForCalendar;
            }
            set {
                SetPropertyValue("WriteableForCalendar", ref fWriteableForCalendar, value);
            }
        }

        public Security(DevExpress.Xpo.Session session) : base(session) { }

		/// <summary>
		/// This override adds no defaults, so every field of a new record keeps its CLR default
		/// until it is set.
		/// </summary>
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
	}
}
#endregion
