/*
 * Persists a serial mail job and its attachments through DevExpress XPO. Outgoing maps to
 * SERIALMAIL_OUTGOING and holds subject, body, sending account, keyword texts, process options,
 * transfer fields and aggregated child collections. OutgoingAttachment maps to
 * SERIALMAIL_OUTGOING_ATTACHMENT and holds the file bytes with naming and type data, pointing back
 * to its Outgoing through OUTGOING_FK. Setters go through SetPropertyValue so the owning Session
 * sees each change. Both classes serve the IFormat and IAttachment interfaces by forwarding Save,
 * Delete and Reload to their XPO base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ValnoRo.Database.Schema;
using ValnoRo.Mailer.Types;
using ValnoRo.MailProcesses.BusinessObjects;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.Types;
using ValnoRo.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using AttachmentType = ValnoRo.SerialMailer.Interfaces.AttachmentType;
using CriteriaOperator = DevExpress.Data.Filtering.CriteriaOperator;
using Exception = System.Exception;
using IFormat = ValnoRo.SerialMailer.Interfaces.IFormat;
using Session = DevExpress.Xpo.Session;
using TableInfo = ValnoRo.Database.Schema.TableInfo;

namespace ValnoRo.SerialMailer.BusinessObjects
{
    #region Outgoing

    /// <summary>
    /// Serial Mail - Undo Log - Entry
    /// </summary>
    [Persistent("SERIALMAIL_OUTGOING")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Outgoing : XPLiteObject, IFormat
    {
        /// <summary>
        /// Backing fields for the mapped properties; in this class each is written only through
        /// SetPropertyValue in its setter, which stores the value and raises XPO's change
        /// notification, something a direct field write would skip.
        /// </summary>
        private bool _addMailContentToContact;
        private bool _addMailToContact;
        private string _body;
        private string _caption;
        private DateTime _dateCreate;
        private string _description;
        private bool _hidePopup;
        private Guid _id;
        private string _keywordAborted;
        private string _keywordAll;
        private string _keywordDateTime;
        private string _keywordDecline;
        private string _keywordDuplicate;
        private string _keywordInvalid;
        private string _keywordLockFlag;
        private string _keywordBlacklisted;
        private string _keywordSuccess;
        private Guid _mailAccount;
        private string _mailField1;
        private string _mailField2;
        private string _mailField3;
        private MailContentType _mailType;
        private string _membership;
        private bool _noDuplicateEMail;
        private StartType _startType;
        private StatusType _statusType;
        private string _subject;
        private bool _useContact;
        private bool _useMailWithoutAttachments;
        private string _criteria;
        private int _mailProcessId;
        private bool _assignToMailProcess;
        private SerialMailProcessOption _serialMailProcessOption;
        private SingleMailProcessOption _singleMailProcessOption;
        private CampaignMailProcessOption _campaignMailProcessOption;
        private int _tableInfoId;
        private string _routeToAddressString;
        private string _pbdExportReason;
        private string _pbdTransferTarget;
        private bool _pbdTransferPlanned;
        private string _pbdTransferTargetCountry;
        /// <summary>
        /// The Session passed in owns this object and carries out its loading, saving, deletion and
        /// reloading.
        /// </summary>
        public Outgoing(Session session)
            : base(session)
        {
        }

        [Persistent("ADD_MAIL_CONTENT_TO_CONTACT")]
        public bool AddMailContentToContact
        {
            get { return _addMailContentToContact; }
            set { SetPropertyValue("_AddMailContentToContact", ref _addMailContentToContact, value); }
        }

        [Persistent("ADD_MAIL_TO_CONTACT")]
        public bool AddMailToContact
        {
            get { return _addMailToContact; }
            set { SetPropertyValue("AddMailToContact", ref _addMailToContact, value); }
        }

        [Persistent("DATECREATE")]
        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { SetPropertyValue("DateCreate", ref _dateCreate, value); }
        }

        [Persistent("HIDEPOPUP")]
        public bool HidePopup
        {
            get { return _hidePopup; }
            set { SetPropertyValue("HidePopup", ref _hidePopup, value); }
        }

        /// <summary>
        /// Each Keyword property maps to its own column, limited to 255 characters by the Size
        /// attribute.
        /// </summary>
        [Persistent("KEYWORDABORTED")]
        [Size(255)]
        public string KeywordAborted
        {
            get { return _keywordAborted; }
            set { SetPropertyValue("KeywordAborted", ref _keywordAborted, value); }
        }

        [Persistent("KEYWORDALL")]
        [Size(255)]
        public string KeywordAll
        {
            get { return _keywordAll; }
            set { SetPropertyValue("KeywordAll", ref _keywordAll, value); }
        }

        [Persistent("KEYWORDDATETIME")]
        [Size(255)]
        public string KeywordDateTime
        {
            get { return _keywordDateTime; }
            set { SetPropertyValue("KeywordDateTime", ref _keywordDateTime, value); }
        }

        [Persistent("KEYWORDDECLINE")]
        [Size(255)]
        public string KeywordDecline
        {
            get { return _keywordDecline; }
            set { SetPropertyValue("KeywordDecline", ref _keywordDecline, value); }
        }

        /// <summary>
        /// The column is spelled KEYWORDUPLICATE, and direct SQL against the table must use that
        /// name as written.
        /// </summary>
        [Persistent("KEYWORDUPLICATE")]
        [Size(255)]
        public string KeywordDuplicate
        {
            get { return _keywordDuplicate; }
            set { SetPropertyValue("KeywordDuplicate", ref _keywordDuplicate, value); }
        }

        [Persistent("KEYWORDINVALID")]
        [Size(255)]
        public string KeywordInvalid
        {
            get { return _keywordInvalid; }
            set { SetPropertyValue("KeywordInvalid", ref _keywordInvalid, value); }
        }

        [Persistent("KEYWORDLOCKFLAG")]
        [Size(255)]
        public string KeywordLockFlag
        {
            get { return _keywordLockFlag; }
            set { SetPropertyValue("KeyWordLockFlag", ref _keywordLockFlag, value); }
        }

        [Persistent("KEYWORDBLACKLISTED")]
        [Size(255)]
        public string KeywordBlacklisted
        {
            get { return _keywordBlacklisted; }
            set { SetPropertyValue("KeyWordBlacklisted", ref _keywordBlacklisted, value); }
        }

        [Persistent("KEYWORDSUCCESS")]
        [Size(255)]
        public string KeywordSuccess
        {
            get { return _keywordSuccess; }
            set { SetPropertyValue("KeywordSuccess", ref _keywordSuccess, value); }
        }

        /// <summary>
        /// The account is kept as a bare Guid value, not an XPO reference, so XPO neither loads nor
        /// checks the account it points to, and an unset value is Guid.Empty.
        /// </summary>
        [Persistent("MAILACCOUNT")]
        public Guid MailAccount
        {
            get { return _mailAccount; }
            set { SetPropertyValue("MailAccount", ref _mailAccount, value); }
        }

        [Persistent("MAILFIELD1")]
        [Size(255)]
        public string MailField1
        {
            get { return _mailField1; }
            set { SetPropertyValue("MailField1", ref _mailField1, value); }
        }

        [Persistent("MAILFIELD2")]
        [Size(255)]
        public string MailField2
        {
            get { return _mailField2; }
            set { SetPropertyValue("MailField2", ref _mailField2, value); }
        }

        [Persistent("MAILFIELD3")]
        [Size(255)]
        public string MailField3
        {
            get { return _mailField3; }
            set { SetPropertyValue("MailField3", ref _mailField3, value); }
        }

        [Persistent("NO_DUPLICATE_EMAIL")]
        public bool NoDuplicateEMail
        {
            get { return _noDuplicateEMail; }
            set { SetPropertyValue("NoDuplicateEMail", ref _noDuplicateEMail, value); }
        }

        /// <summary>
        /// The StartType value is stored in the STARTEDBY column; XPO stores enums by their
        /// underlying integer.
        /// </summary>
        [Persistent("STARTEDBY")]
        public StartType StartBy
        {
            get { return _startType; }
            set { SetPropertyValue("StartBy", ref _startType, value); }
        }

        /// <summary>
        /// Status is stored in the column FLAG, not STATUS, which matters when querying the table
        /// directly.
        /// </summary>
        [Persistent("FLAG")]
        public StatusType Status
        {
            get { return _statusType; }
            set { SetPropertyValue("Status", ref _statusType, value); }
        }

        [Persistent("USECONTACT")]
        public bool UseContact
        {
            get { return _useContact; }
            set { SetPropertyValue("AddContact", ref _useContact, value); }
        }

        [Persistent("USE_MAIL_WITHOUT_ATTACHMENTS")]
        public bool UseMailWithoutAttachments
        {
            get { return _useMailWithoutAttachments; }
            set { SetPropertyValue("UseMailWithoutAttachments", ref _useMailWithoutAttachments, value); }
        }

        /// <summary>
        /// The ntext column lets the body grow past the 255-character limit used for most other
        /// strings here.
        /// </summary>
        [DbType("ntext")]
        [Persistent("BODY")]
        public string Body
        {
            get { return _body; }
            set { SetPropertyValue("Body", ref _body, value); }
        }

        [Persistent("CAPTION")]
        [Size(255)]
        public string Caption
        {
            get { return _caption; }
            set { SetPropertyValue("Caption", ref _caption, value); }
        }

        /// <summary>
        /// Description holds up to 2000 characters.
        /// </summary>
        [Persistent("DESCRIPTION")]
        [Size(2000)]
        public string Description
        {
            get { return _description; }
            set { SetPropertyValue("Description", ref _description, value); }
        }

        /// <summary>
        /// Key(true) makes XPO generate the Guid for ID, so callers need not set it before saving.
        /// </summary>
        [Persistent("OUTGOING_PK")]
        [Key(true)]
        public Guid ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
        }

        [Persistent("MAILTYPE")]
        public MailContentType MailType
        {
            get { return _mailType; }
            set { SetPropertyValue("MailType", ref _mailType, value); }
        }

        /// <summary>
        /// Each of the three mail process option kinds has its own column, so all three are stored
        /// on every row; note the column spelling SINGLEMAILPROCCESOPTION for the single option.
        /// </summary>
        [Persistent("SERIALMAILPROCESSOPTION")]
        public SerialMailProcessOption SerialMailProcessOption
        {
            get { return _serialMailProcessOption; }
            set { SetPropertyValue("SerialMailProcessOption", ref _serialMailProcessOption, value); }
        }

        [Persistent("SINGLEMAILPROCCESOPTION")]
        public SingleMailProcessOption SingleMailProcessOption
        {
            get { return _singleMailProcessOption; }
            set { SetPropertyValue("SingleMailProcessOption", ref _singleMailProcessOption, value); }
        }

        [Persistent("CAMPAIGNMAILPROCESSOPTION")]
        public CampaignMailProcessOption CampaignMailProcessOption
        {
            get { return _campaignMailProcessOption; }
            set { SetPropertyValue("CampaignMailProcessOption", ref _campaignMailProcessOption, value); }
        }

        /// <summary>
        /// Without a Size attribute this string gets XPO's default string column length.
        /// </summary>
        [Persistent("MEMBERSHIP")]
        public string Membership
        {
            get { return _membership; }
            set { SetPropertyValue("Membership", ref _membership, value); }
        }

        /// <summary>
        /// Delayed means XPO fetches the preview bytes only when this property is first read, not
        /// when the row is loaded.
        /// </summary>
        [DbType("image")]
        [Persistent("PREVIEW")]
        [Delayed]
        public byte[] Preview
        {
            get
            {
                // Any exception during the delayed load is logged at debug level and swallowed, so
                // the getter then returns an empty array instead of throwing.
                try
                {
                    return GetDelayedPropertyValue<byte[]>("Preview");
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Debug(this, ex);
                }

                return new byte[0];
            }
            set { SetDelayedPropertyValue("Preview", value); }
        }

        /// <summary>
        /// Also loaded only on first read, but with no try/catch, so a failing load here reaches
        /// the caller.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("SERIALIZED_CONTACT")]
        [Delayed]
        public string SerializedContact
        {
            get { return GetDelayedPropertyValue<string>("SerializedContact"); }
            set { SetDelayedPropertyValue("SerializedContact", value); }
        }

        [Persistent("ASSIGNTOMAILPROCESS")]
        public bool AssignToMailProcess
        {
            get { return _assignToMailProcess; }
            set { SetPropertyValue("AssignToMailProcess", ref _assignToMailProcess, value); }
        }

        /// <summary>
        /// Only the key is stored as a plain int; the MailProcess property resolves it to an object
        /// on demand.
        /// </summary>
        [Persistent("MAILPROCESS_FK")]
        public int MailProcessId
        {
            get { return _mailProcessId; }
            set { SetPropertyValue("MailProcess", ref _mailProcessId, value); }
        }

        [Persistent("SUBJECT")]
        [Size(255)]
        public string Subject
        {
            get { return _subject; }
            set { SetPropertyValue("Subject", ref _subject, value); }
        }

        /// <summary>
        /// With no Persistent attribute, XPO maps this to a column named after the property,
        /// Criteria, as nvarchar(max).
        /// </summary>
        [DbType("nvarchar(max)")]
        public string Criteria
        {
            get { return _criteria; }
            set { SetPropertyValue("Criteria", ref _criteria, value); }
        }

        /// <summary>
        /// A value of 0 makes the TableInfo property return TableInfo.Addresses; any other value is
        /// looked up by key in the Session.
        /// </summary>
        [Persistent("TABLEID")]
        public int TableInfoId
        {
            get { return _tableInfoId; }
            set { SetPropertyValue("DetailTableId", ref _tableInfoId, value); }
        }

        /// <summary>
        /// Holds the serialized RelationRoute; RouteToAddress below is the typed view over this
        /// string.
        /// </summary>
        [Persistent("RouteToAddress")]
        [DbType("nvarchar(max)")]
        public string RouteToAddressString
        {
            get { return _routeToAddressString; }
            set { SetPropertyValue("RouteToAddressString", ref _routeToAddressString, value); }
        }

        [Persistent("PBDEXPORTREASON")]
        [Size(255)]
        public string PbdExportReason
        {
            get { return _pbdExportReason; }
            set { SetPropertyValue("PbdExportReason", ref _pbdExportReason, value); }
        }

        [Persistent("PBDTRANSFERTARGET")]
        [Size(255)]
        public string PbdTransferTarget
        {
            get { return _pbdTransferTarget; }
            set { SetPropertyValue("PbdTransferTarget", ref _pbdTransferTarget, value); }
        }

        /// <summary>
        /// The country and planned-transfer columns are spelled PBDTRANSFERTARGETCOUTRY and
        /// PBDTRANSFERPlANNED, and SQL against the table must use those names.
        /// </summary>
        [Persistent("PBDTRANSFERTARGETCOUTRY")]
        [Size(255)]
        public string PbdTransferTargetCountry
        {
            get { return _pbdTransferTargetCountry; }
            set { SetPropertyValue("PbdTransferTargetCountry", ref _pbdTransferTargetCountry, value); }
        }

        [Persistent("PBDTRANSFERPlANNED")]
        public bool PbdTransferPlanned
        {
            get { return _pbdTransferPlanned; }
            set { SetPropertyValue("PbdTransferPlanned", ref _pbdTransferPlanned, value); }
        }

        /// <summary>
        /// The nvarchar(120) column caps the BCC address at 120 characters.
        /// </summary>
        private string _bccMailAddress;
        [Persistent("BCCMAILADDRESS")]
        [DbType("nvarchar(120)")]
        public string BccMailAddress
        {
            get { return _bccMailAddress; }
            set { SetPropertyValue("BccMailAddress", ref _bccMailAddress, value); }
        }

        /// <summary>
        /// Aggregated makes the entries part of this Outgoing, so XPO deletes them together with
        /// it; the association name must match the one on the entry class for XPO to link the two
        /// sides.
        /// </summary>
        [Association("Outgoing-Entry"), Aggregated]
        public XPCollection<OutgoingEntrys> Entrys
        {
            get { return GetCollection<OutgoingEntrys>("Entrys"); }
        }

        /// <summary>
        /// Pairs with OutgoingAttachment.Outgoing through the shared name "Outgoing-Attachments";
        /// attachments added here get this Outgoing as their owner.
        /// </summary>
        [Association("Outgoing-Attachments"), Aggregated]
        public XPCollection<OutgoingAttachment> Attachments
        {
            get { return GetCollection<OutgoingAttachment>("Attachments"); }
        }

        [Association("Outgoing-DataLinks"), Aggregated]
        public XPCollection<OutgoingDataLink> DataLinks
        {
            get { return GetCollection<OutgoingDataLink>("DataLinks"); }
        }

        [Association("Outgoing-Filter"), Aggregated]
        public XPCollection<OutgoingFilter> Filters
        {
            get { return GetCollection<OutgoingFilter>("Filters"); }
        }

        [Association("Outgoing-MailAddresses"), Aggregated]
        public XPCollection<OutgoingMailAddresses> MailAddresses
        {
            get { return GetCollection<OutgoingMailAddresses>("MailAddresses"); }
        }

        /// <summary>
        /// Builds a new list from a snapshot array on every read, so adding to or removing from the
        /// returned list leaves the persistent Attachments collection unchanged.
        /// </summary>
        [NonPersistent]
        [Delayed]
        List<IAttachment> IFormat.Attachments
        {
            get { return new List<IAttachment>(Attachments.ToArray()); }
        }

        [NonPersistent]
        public ValnoRo.MailProcesses.BusinessObjects.MailProcess MailProcess
        {
            // Looked up by key in the Session on every read, with no caching in this class.
            get { return Session.GetObjectByKey<MailProcess>(MailProcessId); }
        }

        /// <summary>
        /// Wird standardmäßig aus den Emailkontaktdaten genommen
        /// </summary>
        [NonPersistent]
        public TableInfo TableInfo => TableInfoId == 0 ? TableInfo.Addresses : Session.GetObjectByKey<TableInfo>(TableInfoId);

        /// <summary>
        /// Reading deserializes RouteToAddressString on each call; since only the string is stored,
        /// a changed route takes effect only when it is assigned back to this property.
        /// </summary>
        [NonPersistent]
        public RelationRoute RouteToAddress
        {
            get { return Serializer<RelationRoute>.LoadFromString(RouteToAddressString); }
            set
            {
                // Assigning null clears the stored string; any other route is stored as its
                // SaveToString text.
                RouteToAddressString = value == null ? null : value.SaveToString();
            }
        }

        /// <summary>
        /// The IFormat members forward to XPO's own Save, Delete and Reload, so callers using the
        /// interface get the same persistence, including deletion of aggregated children.
        /// </summary>
        void IFormat.Save()
        {
            base.Save();
        }

        void IFormat.Delete()
        {
            base.Delete();
        }

        void IFormat.Reload()
        {
            base.Reload();
        }
    }

    /// <summary>
    /// Serial Mail - Attachement
    /// </summary>
    [Persistent("SERIALMAIL_OUTGOING_ATTACHMENT")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class OutgoingAttachment : XPLiteObject, IAttachment
    {
        /// <summary>
        /// Backing fields, written in this class only through SetPropertyValue in the setters.
        /// </summary>
        private Guid _ID;
        private Outgoing _Outgoing;
        private byte[] _Stream;
        private string _Name;
        private string _Extension;
        private bool _embedded;
        private AttachmentType _attachmentType;
        private string _attachmentParameter;
        private string _fileNameFormat;
        public OutgoingAttachment(Session session) : base(session)
        {
        }

        /// <summary>
        /// Key(true) makes XPO generate the attachment's Guid key.
        /// </summary>
        [Key(true)]
        [Persistent("ATTACHMENT_PK")]
        public Guid ID
        {
            get { return _ID; }
            set { SetPropertyValue("ID", ref _ID, value); }
        }

        /// <summary>
        /// Formats the byte count with a unit: e.g. 500 bytes gives "500 Byte", 1536 gives "1.50
        /// KB" and 2097152 gives "2.00 MB", the F format using two decimals and the current
        /// culture's separator.
        /// </summary>
        [NonPersistent]
        public string Size
        {
            get
            {
                // Null data is reported as "0 Byte" instead of failing on Length.
                if (_Stream == null)
                    return "0 Byte";
                if (_Stream.Length < 1024)
                    return string.Format("{0} Byte", _Stream.Length);
                // 1048576 is 1024 × 1024, the point where the unit switches from KB to MB.
                if (_Stream.Length < 1048576)
                {
                    double kb = _Stream.Length / 1024.0;
                    return string.Format("{0:F} KB", kb);
                }
                double mb = _Stream.Length / 1048576.0;
                return string.Format("{0:F} MB", mb);
            }
        }

        /// <summary>
        /// The OUTGOING_FK column links the attachment to its Outgoing, and Outgoing.Attachments
        /// lists it through the same association name.
        /// </summary>
        [Association("Outgoing-Attachments")]
        [Persistent("OUTGOING_FK")]
        public Outgoing Outgoing
        {
            get { return _Outgoing; }
            set { SetPropertyValue("Outgoing", ref _Outgoing, value); }
        }

        /// <summary>
        /// Unlike Outgoing.Preview this column is not Delayed, so the file bytes load with each
        /// attachment row.
        /// </summary>
        [Persistent("STREAM"), DbType("image")]
        public byte[] Stream
        {
            get { return _Stream; }
            set { SetPropertyValue("Stream", ref _Stream, value); }
        }

        [Persistent("NAME")]
        [Size(255)]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }

        [Persistent("EXTENSION")]
        [Size(255)]
        public string Extension
        {
            get { return _Extension; }
            set { SetPropertyValue("Extension", ref _Extension, value); }
        }

        [Persistent("EMBEDDED")]
        public bool Embedded
        {
            get { return _embedded; }
            set { SetPropertyValue("Embedded", ref _embedded, value); }
        }

        /// <summary>
        /// No Persistent attribute, so the column takes the property name AttachmentType and stores
        /// the enum as int.
        /// </summary>
        [DbType("int")]
        public AttachmentType AttachmentType
        {
            get { return _attachmentType; }
            set { SetPropertyValue("AttachmentType", ref _attachmentType, value); }
        }

        [Persistent("ATTACHMENTPARAMETER"), DbType("nvarchar(max)")]
        public string AttachmentParameter
        {
            get { return _attachmentParameter; }
            set { SetPropertyValue("AttachmentParameter", ref _attachmentParameter, value); }
        }

        [Persistent("FILENAMEFORMAT")]
        [Size(255)]
        public string FileNameFormat
        {
            get { return _fileNameFormat; }
            set { SetPropertyValue("FileNameFormat", ref _fileNameFormat, value); }
        }

        /// <summary>
        /// Copies every content field from another attachment but leaves ID and Outgoing alone, so
        /// the copy keeps its own key and owner.
        /// </summary>
        public void CopyFrom(IAttachment attachment)
        {
            Embedded = attachment.Embedded;
            Extension = attachment.Extension;
            Name = attachment.Name;
            Stream = attachment.Stream;
            AttachmentType = attachment.AttachmentType;
            AttachmentParameter = attachment.AttachmentParameter;
            FileNameFormat = attachment.FileNameFormat;
        }

        /// <summary>
        /// Forward to XPO's Save and Delete, so callers using IAttachment persist or remove the row
        /// through this object's Session.
        /// </summary>
        void IAttachment.Save()
        {
            base.Save();
        }

        void IAttachment.Delete()
        {
            base.Delete();
        }
    }

    #endregion
}
