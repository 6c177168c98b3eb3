/*
 * Stores a change log for opportunities. Each LogEntry records who saved a change and when, and
 * owns LogDetail rows that name the changed field with its old and new text; the two classes are
 * joined through the "LogEntry-LogDetails" association. When a log entry is first saved without a
 * user, it takes the short user name of the default unit of work and the current local time.
 * Deleting an entry deletes its details first.
 */
using System;
using ValnoRo.Opportunity.Types;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    [Persistent("AP_OM_LOG_DETAIL")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class LogDetail : XPLiteObject
    {
        private Guid _oid;

        private LogEntry _logEntry;

        private ValnoRo.Opportunity.Types.FieldType _field;

        private string _oldValue;

        private string _newValue;

        public LogDetail(Session session) : base(session) { }

        [Key(true),
        Persistent("PK_LOG_DETAIL")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        /// <summary>
        /// Indexed so the details of one entry can be found by this foreign key column without a
        /// full scan.
        /// </summary>
        [Persistent("LNGENTRY_FK")]
        [Association("LogEntry-LogDetails")]
        [Indexed]
        public LogEntry LogEntry
        {
            get { return _logEntry; }
            set { SetPropertyValue<LogEntry>("LogEntry", ref _logEntry, value); }
        }


        [Persistent("FIELD_CHANGED")]
        public ValnoRo.Opportunity.Types.FieldType Field
        {
            get { return _field; }
            set { SetPropertyValue<ValnoRo.Opportunity.Types.FieldType>("Field", ref _field, value); }
        }

        [Persistent("OLD_VALUE")]
        public string OldValue
        {
            get { return _oldValue; }
            set { SetPropertyValue("OldValue", ref _oldValue, value); }
        }

        /// <summary>
        /// Carries no Persistent name, so XPO maps it to a column named after the property.
        /// </summary>
        public string NewValue
        {
            get { return _newValue; }
            set { SetPropertyValue("NewValue", ref _newValue, value); }
        }
    }

    [Persistent("AP_OM_LOG_ENTRY")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class LogEntry : XPLiteObject
    {
        private Guid _oid;

        private Opportunity _opportunity;

        private string _user;

        private DateTime _dateModified;

        public LogEntry(Session session) : base(session) { }

        protected override void OnDeleting()
        {
            // Details go first so no detail row is left pointing at the removed entry.
            this.Session.Delete(this.Details);
            base.OnDeleting();
        }

        protected override void OnSaving()
        {
            // User doubles as the marker for a first save: once it is set, later saves keep the
            // original user and date. A caller that sets User itself must also set DateModified,
            // which otherwise keeps its default value.
            if (User == null)
            {
                User = ValnoRo.GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.UserShortName;
                this.DateModified = System.DateTime.Now;
            }
            base.OnSaving();
        }

        [Key(true),
        Persistent("PK_LOG_ENTRY")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        [Persistent("OPPORTINUTY_FK")]
        [Association("Opportunity-LogEntry")]
        public Opportunity Opportunity
        {
            get { return _opportunity; }
            set { SetPropertyValue<Opportunity>("Opportunity", ref _opportunity, value); }
        }

        [Association("LogEntry-LogDetails")]
        public XPCollection<LogDetail> Details
        {
            get
            {
                return GetCollection<LogDetail>("Details");
            }
        }

        [Persistent("USER_NAME")]
        public string User
        {
            get { return _user; }
            set { SetPropertyValue("User", ref _user, value); }
        }

        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return _dateModified; }
            set { SetPropertyValue<DateTime>("DateModified", ref _dateModified, value); }
        }
    }
}
