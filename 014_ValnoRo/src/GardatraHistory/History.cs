/*
 * Maps two XPO persistent classes onto change-history tables. Logs holds one row per change
 * transaction, with its table id, time, user and machine, and LogsDetail holds the per-column old
 * and new values belonging to it. The two are linked through the "Log-Details" association, and
 * the detail's LogEntry is stored in a TID column matching the Logs key column, so Logs.Details
 * loads every detail whose TID equals the transaction's TID. Each class also has a NonPersistent
 * flag that lives only in memory.
 */
using DevExpress.Xpo;

namespace ValnoRo.GardatraHistory
{
    /// <summary>
    /// Mapped to table History_ResultDetail; the GardatraDatabase attribute tags the class with the
    /// Addresses database type.
    /// </summary>
    [Persistent("History_ResultDetail")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class LogsDetail : XPLiteObject
    {
        private System.Guid fID;
        private int fObjectId;
        private int fAddressId;
        private int fColumnId;
        private string fUserName;
        private string fOldValue;
        private string fNewValue;
        private bool fFieldChanged;

        /// <summary>
        /// Key(true) makes XPO generate this Guid when the object is first saved.
        /// </summary>
        [Key(true)]
        public System.Guid ID
        {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }

        /// <summary>
        /// Many side of the Log-Details association, stored in column TID, the same name as the
        /// Logs key column, so it holds the owning transaction's Guid.
        /// </summary>
        [Persistent("TID")]
        [Association("Log-Details")]
        public Logs LogEntry;

        [Persistent("OBJECTID")]
        public int ObjectId
        {
            get { return fObjectId; }
            set { SetPropertyValue("ObjectId", ref fObjectId, value); }
        }

        [Persistent("ADDRESSID")]
        public int AddressId
        {
            get { return fAddressId; }
            set { SetPropertyValue("AddressId", ref fAddressId, value); }
        }

        [Persistent("COLUMNID")]
        public int ColumnId
        {
            get { return fColumnId; }
            set { SetPropertyValue("ColumnId", ref fColumnId, value); }
        }

        /// <summary>
        /// Size(50) sets the database column length for this string.
        /// </summary>
        [Size(50)]
        [Persistent("USERNAME")]
        public string UserName
        {
            get { return fUserName; }
            set { SetPropertyValue("UserName", ref fUserName, value); }
        }

        /// <summary>
        /// Size(255) sets the column length; the old and new values are held as text whatever the
        /// column they describe.
        /// </summary>
        [Size(255)]
        [Persistent("OLDVALUE")]
        public string OldValue
        {
            get { return fOldValue; }
            set { SetPropertyValue("OldValue", ref fOldValue, value); }
        }

        [Size(255)]
        [Persistent("NEWVALUE")]
        public string NewValue
        {
            get { return fNewValue; }
            set { SetPropertyValue("NewValue", ref fNewValue, value); }
        }

        /// <summary>
        /// Not mapped to a column and set without SetPropertyValue, so changing it is neither saved
        /// nor tracked as a modification of the object.
        /// </summary>
        [NonPersistent]
        public bool FieldChanged
        {
            get { return fFieldChanged; }
            set { fFieldChanged = value; }
        }

        public LogsDetail(Session session) : base(session)
        { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }

    [Persistent("History_Result")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Logs : XPLiteObject
    {
        private System.Guid fTransactionID;
        private int fTableID;
        private System.DateTime fDateChanged;
        private string fNtUser;
        private string fMachineName;
        private bool fTableChanged;
        /// <summary>
        /// One side of Log-Details: GetCollection returns the detail rows whose LogEntry points at
        /// this object.
        /// </summary>
        [Association("Log-Details")]
        public XPCollection<LogsDetail> Details
        {
            get { return GetCollection<LogsDetail>("Details"); }
        }

        /// <summary>
        /// Primary key stored in column TID and generated by XPO on first save; LogsDetail.LogEntry
        /// refers to it.
        /// </summary>
        [Key(true)]
        [Persistent("TID")]
        public System.Guid TransactionID
        {
            get { return fTransactionID; }
            set { SetPropertyValue("TransactionID", ref fTransactionID, value); }
        }

        [Persistent("TABLEID")]
        public int TableID
        {
            get { return fTableID; }
            set { SetPropertyValue("TableID", ref fTableID, value); }
        }

        [Persistent("CHANGETIME")]
        public System.DateTime DateChanged
        {
            get { return fDateChanged; }
            set { SetPropertyValue("DateChanged", ref fDateChanged, value); }
        }

        [Size(255)]
        [Persistent("NTUSER")]
        public string NtUser
        {
            get { return fNtUser; }
            set { SetPropertyValue("NtUser", ref fNtUser, value); }
        }

        [Size(255)]
        [Persistent("MACHINENAME")]
        public string MachineName
        {
            get { return fMachineName; }
            set { SetPropertyValue("MachineName", ref fMachineName, value); }
        }

        /// <summary>
        /// In-memory flag only, like LogsDetail.FieldChanged; it is never written to
        /// History_Result.
        /// </summary>
        [NonPersistent]
        public bool TableChanged
        {
            get { return fTableChanged; }
            set { fTableChanged = value; }
        }

        public Logs(Session session) : base(session)
        { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
