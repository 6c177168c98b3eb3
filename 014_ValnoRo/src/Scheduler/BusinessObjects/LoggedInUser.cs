/*
 * Maps one row of the table "TM_GroupASProxy" in the database tagged as the appointment database
 * to an XPO object that must be created with a Session. Every setter goes through
 * SetPropertyValue, which records the change with that session so it is written when the session
 * saves and commits, and notifies listeners of the change. ID is marked [Key(true)], so XPO
 * generates the key value when the row is first saved. The other properties are plain values with
 * no checks, defaults or logic of their own.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.BusinessObjects
{
    /// <summary>
    /// Logged In User
    /// </summary>
    [ValnoRo.GardatraDatabase(GardatraDatabaseType.Appointment)]
    [Persistent("TM_GroupASProxy")]
    public class LoggedInUser : XPBaseObject
    {
        int _ID;
        string _User;
        string _CalendarId;
        /// <summary>
        /// Mapped to nvarchar(max), so unlike the other string columns this value has no length
        /// limit in the database.
        /// </summary>
        string _UserGroups;
        bool _UserLoggedIn;
        object _AsProxySelectedCalendarId;
        SelectionState _SelectionStateProp;
        DateTime _TimeStamp;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session"></param>
        public LoggedInUser(Session session) : base(session) { }

        /// <summary>
        /// ID
        /// </summary>
        [Key(true)]
        public int ID
        {
            get { return _ID; }
            set { SetPropertyValue("ID", ref _ID, value); }
        }
        
        /// <summary>
        /// User
        /// </summary>
        public string User
        {
            get { return _User; }
            set { SetPropertyValue("User", ref _User, value); }
        }
        
        /// <summary>
        /// CalendarId
        /// </summary>
        public string CalendarId
        {
            get { return _CalendarId; }
            set { SetPropertyValue("CalendarId", ref _CalendarId, value); }
        }
        
        /// <summary>
        /// UserGroups
        /// </summary>
        [DbType("nvarchar(max)")]
        public string UserGroups
        {
            get { return _UserGroups; }
            set { SetPropertyValue("UserGroups", ref _UserGroups, value); }
        }
        
        /// <summary>
        /// UserLoggedIn
        /// </summary>
        public bool UserLoggedIn
        {
            get { return _UserLoggedIn; }
            set { SetPropertyValue("UserLoggedIn", ref _UserLoggedIn, value); }
        }

        /// <summary>
        /// AsProxySelectedCalendarId
        /// </summary>
        public object AsProxySelectedCalendarId
        {
            get { return _AsProxySelectedCalendarId; }
            // Typed as object, so callers must cast the value back to whatever type they stored.
            set { SetPropertyValue<object>("AsProxySelectedCalendarId", ref _AsProxySelectedCalendarId, value); }
        }
        
        /// <summary>
        /// SelectionStateProp
        /// </summary>
        public SelectionState SelectionStateProp
        {
            get { return _SelectionStateProp; }
            set { SetPropertyValue<SelectionState>("SelectionStateProp", ref _SelectionStateProp, value); }
        }

        /// <summary>
        /// TimeStamp
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            // Never set automatically; an object that was never assigned a value keeps
            // DateTime.MinValue.
            set { SetPropertyValue("TimeStamp", ref _TimeStamp, value); }
        }
    }    
}
