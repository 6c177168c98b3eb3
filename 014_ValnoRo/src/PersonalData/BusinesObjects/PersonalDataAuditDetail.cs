/*
 * Maps a child row of a PersonalDataAudit to the table PERSONALDATA_AUDIT_DETAIL, naming one
 * affected record by its string id and table id. It is the many side of the "Audit-AuditDetails"
 * association, whose aggregated parent collection saves and deletes these details together with
 * the audit entry.
 */
using DevExpress.Xpo;

namespace ValnoRo.PersonalData.BusinesObjects
{
    /// <summary>
    /// Details des Löschvorgangs
    /// </summary>
    [Persistent("PERSONALDATA_AUDIT_DETAIL")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class PersonalDataAuditDetail : XPLiteObject
    {
        #region Felder

        private int _fID;
        private PersonalDataAudit _fPersonalData;
        private string _fRecordID;
        private int _fTableID;

        #endregion

        #region Eigenschaften

        [Key(true)]
        [Persistent("ID")]
        public int ID
        {
            get { return _fID; }
            set { SetPropertyValue("ID", ref _fID, value); }
        }

        /// <summary>
        /// Setting this reference places the detail in the parent's
        /// PersonalDataAuditDetailsCollection; the association name must equal the one on the
        /// parent.
        /// </summary>
        [Persistent("PERSONALDATA_AUDIT")]
        [Association("Audit-AuditDetails")]
        public PersonalDataAudit PersonalDataAudit
        {
            get { return _fPersonalData; }
            set { SetPropertyValue("PersonalDataAudit", ref _fPersonalData, value); }
        }

        /// <summary>
        /// RECORDID is limited to 255 characters, while the parent's ModifiedRecordId is
        /// nvarchar(max), so very long ids fit only on the parent.
        /// </summary>
        [Size(255)]
        [Persistent("RECORDID")]
        public string RecordID
        {
            get { return _fRecordID; }
            set { SetPropertyValue("RecordID", ref _fRecordID, value); }
        }

        /// <summary>
        /// Tabellen ID
        /// </summary>
        [Persistent("TABLE_ID")]
        public int TableId
        {
            get { return _fTableID; }
            set { SetPropertyValue("TableId", ref _fTableID, value); }
        }

        #endregion

        #region Konstruktoren
        /// <summary>
        /// The Session-based constructor lets XPO create and load details in the same session as
        /// their parent.
        /// </summary>
        public PersonalDataAuditDetail(Session session) : base(session) { }
        #endregion
    }
}
