/*
 * Maps one audit entry for personal-data processing to the XPO table PERSONALDATA_AUDIT. Each
 * entry records when and by whom a change was made, which table, field and record ids it concerns,
 * the operation and area, the source and reason, and an optional transfer target and country.
 * PersonalDataAuditDetail rows attach through the aggregated "Audit-AuditDetails" collection, and
 * an entry can point to a PersonalDataDeletePlanItem. Every setter goes through XPO's
 * SetPropertyValue so the owning Session tracks the change, and instances must be built with that
 * Session.
 */
using ValnoRo.PersonalData.Classes;
using DevExpress.Xpo;
using System;

namespace ValnoRo.PersonalData.BusinesObjects
{
    /// <summary>
    /// Speichert Details des Löschvorgang für die Nachvollziehbarkeit
    /// </summary>
    [Persistent("PERSONALDATA_AUDIT")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class PersonalDataAudit : XPLiteObject
    {
        #region Felder

        /// <summary>
        /// Backing fields are written only through SetPropertyValue in the property setters;
        /// assigning them directly would skip XPO's change notification, and the value might not be
        /// saved.
        /// </summary>
        private DateTime _fDatemodified;
        private int _fFieldID;
        private int _fID;
        private string _fModifiedby;
        /// <summary>
        /// Backs ModifiedRecordId, which is stored as unbounded nvarchar(max) text rather than as
        /// an int like TableId and FieldId.
        /// </summary>
        private string _fModifiedId;
        private string _fReason;
        private AuditOperation _fAuditOperation;
        private AuditArea _fAuditArea;
        private string _fSource;
        private int _fTableID;
        private string _fTransferTarget;
        private PersonalDataDeletePlanItem _pbdDeletePlanItem;
        private string _fTransferTargetCountry;

        #endregion

        #region Eigenschaften


        /// <summary>
        /// Eindeutige ID
        /// </summary>
        [Key(true)]
        [Persistent("ID")]
        public int ID
        {
            get { return _fID; }
            // Key(true) has the database generate the ID when the object is saved, so a new entry
            // keeps the default 0 until it is committed.
            set { SetPropertyValue("ID", ref _fID, value); }
        }

        /// <summary>
        /// Modifikationsdatum
        /// </summary>
        [Persistent("DATEMODIFIED")]
        public DateTime DateModified
        {
            get { return _fDatemodified; }
            set { SetPropertyValue("DateModified", ref _fDatemodified, value); }
        }

        /// <summary>
        /// Modifikationsbenutzer
        /// </summary>
        [Size(50)]
        [Persistent("MODIFIEDBY")]
        public string ModifiedBy
        {
            get { return _fModifiedby; }
            // Size(50) maps MODIFIEDBY to a 50-character column, unlike the nvarchar(max) text
            // columns further down.
            set { SetPropertyValue("ModifiedBy", ref _fModifiedby, value); }
        }

        /// <summary>
        /// Tabellen ID
        /// </summary>
        [Persistent("TABLE_ID")]
        public int TableId
        {
            get { return _fTableID; }
            // Stored as a plain int rather than an XPO reference, so nothing here ties it to an
            // existing table definition, and 0 is the unset value.
            set { SetPropertyValue("TableId", ref _fTableID, value); }
        }

        /// <summary>
        /// FeldID
        /// </summary>
        [Persistent("FIELD_ID")]
        public int FieldId
        {
            get { return _fFieldID; }
            set { SetPropertyValue("FieldId", ref _fFieldID, value); }
        }

        /// <summary>
        /// ID des modifierte(n) Datensatz
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("MODIFIED_RECORD_ID")]
        public string ModifiedRecordId
        {
            get { return _fModifiedId; }
            // The record id is kept as free text, so ids of any form fit, but lookups must compare
            // strings.
            set { SetPropertyValue("ModifiedRecordId", ref _fModifiedId, value); }
        }

        /// <summary>
        /// Durchgeführte Operation
        /// </summary>
        [Persistent("AUDIT_OPERATION")]
        public AuditOperation AuditOperation
        {
            get { return _fAuditOperation; }
            // XPO persists the enum by its underlying integer value, so renumbering AuditOperation
            // members would change the meaning of rows already stored.
            set { SetPropertyValue("AuditOperation", ref _fAuditOperation, value); }
        }

        /// <summary>
        /// Verarbeitungsbereich, z.b Timerläufer
        /// </summary>
        [Persistent("AUDIT_AREA")]
        public AuditArea AuditArea
        {
            get { return _fAuditArea; }
            // Stored as an integer like AuditOperation, with the same dependence on the enum's
            // numbering.
            set { SetPropertyValue("AuditArea", ref _fAuditArea, value); }
        }

        /// <summary>
        /// Datenquelle
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("SOURCE")]
        public string Source
        {
            get { return _fSource; }
            set { SetPropertyValue("Source", ref _fSource, value); }
        }

        /// <summary>
        /// Grund der Maßnahme.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("REASON")]
        public string Reason
        {
            get { return _fReason; }
            set { SetPropertyValue("Reason", ref _fReason, value); }
        }

        /// <summary>
        /// Zieladresse(n), IP/Ländercode
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("TRANSFER_TARGET")]
        public string TransferTarget
        {
            get { return _fTransferTarget; }
            // Free text with no format check here; the summary says it may hold several addresses
            // or an IP or country code.
            set { SetPropertyValue("TransferTarget", ref _fTransferTarget, value); }
        }

        /// <summary>
        /// Zielland
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("TRANSFER_TARGET_COUNTRY")]
        public string TransferTargetCountry
        {
            get { return _fTransferTargetCountry; }
            set { SetPropertyValue("TransferTargetCountry", ref _fTransferTargetCountry, value); }
        }

        /// <summary>
        /// Feldinformationen
        /// </summary>
        [Association("Audit-AuditDetails", typeof(PersonalDataAuditDetail))]
        [Aggregated]
        public XPCollection<PersonalDataAuditDetail> PersonalDataAuditDetailsCollection => GetCollection<PersonalDataAuditDetail>("PersonalDataAuditDetailsCollection");
 

        /// <summary>
        /// Persistent names the foreign-key column, and Association links this reference to the
        /// collection on PersonalDataDeletePlanItem that carries the same association name; XPO
        /// needs both ends to use the identical name.
        /// </summary>
        [Persistent("PERSONALDATA_DELETE_PLAN_ITEM")]
        [Association("PbdDeleteItem_To_PersonalDataAudit")]
        public PersonalDataDeletePlanItem PbdDeletePlanItem
        {
            get => _pbdDeletePlanItem;
            set => SetPropertyValue("PbdDeletePlanItem", ref _pbdDeletePlanItem, value);
        }






        #endregion

        #region Konstruktoren
        /// <summary>
        /// XPO requires this Session constructor to create or load instances, and the object is
        /// saved through that session.
        /// </summary>
        public PersonalDataAudit(Session session) : base(session) { }
        #endregion
    }
}
