using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using ValnoRo.Database.Schema;
using ValnoRo.Mailer.Types;
using DevExpress.Xpo;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.Utilities;

namespace ValnoRo.SerialMailer.BusinessObjects
{
	/// <summary>
	/// Klasse zur Speicherung einzelner Formate.
	/// </summary>
	[Persistent("SERIALMAIL_FORMAT")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Format : XPLiteObject, IFormat
	{
		/// <summary>
		/// Plain fields load with the row. Body, Preview and SerializedContact are read on first
		/// access only.
		/// </summary>
		private Guid _ID;
		private string _Caption;
        private string _Subject;
		private string _Description;
		private MailContentType _MailType;
		private string _Membership;
		private DateTime _DateModified;
		private DateTime _DateCreate;
		private string _CreateBy;
		private string _ModifiedBy;

		/// <summary>
		/// Holds Body for Delayed("_formatBody", true). The true flag means Body is written only
		/// when it was changed, so saving other fields does not rewrite the large text.
		/// </summary>
		private readonly XPDelayedProperty _formatBody = new XPDelayedProperty();
        private Guid _DefaultMailAccount;

        private bool _IsGroup;

	    private string _ContactType;
        private bool _assignToMailProcess;
        private bool _allowForOutlookAddin;
	    private int _mailProcessId;
        private SerialMailProcessOption _serialMailProcessOption;
        private SingleMailProcessOption _singleMailProcessOption;
        private CampaignMailProcessOption _campaignMailProcessOption;
        private int _tableInfoId;
        private string _bccMailAddress;
        private string _routeToAddressString;

		/// <summary>
		/// ID
		/// </summary>
		[Key(true), Persistent("FORMAT_PK")]
		public Guid ID { get { return _ID; } set { SetPropertyValue<Guid>("ID", ref _ID, value); } }

		/// <summary>
		/// set the default mail account. if the account doesnt exist,
		/// all current mail accounts will be used
		/// </summary>
		[Persistent("DEFAULTMAILACCOUNT")]
		public Guid DefaultMailAccount { get { return _DefaultMailAccount; } set { SetPropertyValue("DefaultMailAccount", ref _DefaultMailAccount, value); } }

        /// <summary>
        /// serializes and desieralizes teh current sender address
        /// </summary>
	    [DbType("nvarchar(max)"), Persistent("SERIALIZED_CONTACT"), Delayed()]
	    public string SerializedContact
	    {
	        // The column is read on first access only, so format lists do not load the sender
	        // data.
	        get { return GetDelayedPropertyValue<string>("SerializedContact"); }
	        set { SetDelayedPropertyValue("SerializedContact", value); }
	    }

        /// <summary>
        /// Assigns this format to the mail process. The Mail process will not be shown in the application then, it indicates, that it is ready to be send.
        /// </summary>
	    [Persistent("ASSIGNTOMAILPROCESS")]
        public bool AssignToMailProcess { get { return _assignToMailProcess; } set { SetPropertyValue("AssignToMailProcess", ref _assignToMailProcess, value); } }
        
        /// <summary>
        /// if set in the outlook plugin, this format will be available in the send to plugin.
        /// </summary>
        [Persistent("ALLOWFOROUTLOOKADDIN"), ColumnDefaultValue(false)]
        public bool AllowForOutlookAddin { get { return _allowForOutlookAddin; } set { SetPropertyValue("AllowForOutlookAddin", ref _allowForOutlookAddin, value); } }

        /// <summary>
        /// The Mail process which is assigned to thix format. check its status for work timing
        /// </summary>
        [NonPersistent]
	    public MailProcesses.BusinessObjects.MailProcess MailProcess => Session.GetObjectByKey<MailProcesses.BusinessObjects.MailProcess>(MailProcessId);

        /// <summary>
        /// The id of the process. is replaced by the actual mail process every time, this mailformat is saved from within the application
        /// </summary>
        [Persistent("MAILPROCESS_FK")]
	    public int MailProcessId { get { return _mailProcessId; } set { SetPropertyValue(nameof(MailProcess), ref _mailProcessId, value); } }

		/// <summary>
		/// Name des Formats.
		/// </summary>
		[Persistent("CAPTION"), Size(255)]
		public string Caption
		{
			get
			{
				return _Caption;
			}
			set
			{
				SetPropertyValue<string>("Caption", ref _Caption, value);
			}
		}

		/// <summary>
		/// Alle dem Format zugeordneten Attachments.
		/// </summary>
		[Association("Format-Attachments"), Aggregated, Delayed()]
		public XPCollection<FormatAttachment> Attachments
		{
			get
			{
				// Aggregated means attachments belong to the format. They are deleted with it and
				// saved with it.
				return GetCollection<FormatAttachment>("Attachments");
			}
		}

		/// <summary>
		/// Mailbody des Formats.
		/// </summary>
		[Persistent("BODY"), DbType("nvarchar(max)"), Delayed("_formatBody", true)]
		public string Body
		{
			get
			{
			    // First access loads the body from the database. Later reads use the held value.
			    return (string)_formatBody.Value;
			}
			set
			{
				_formatBody.Value = value;
			}
		}

		/// <summary>
		/// Mailbetreff des Formats.
		/// </summary>
		[Persistent("SUBJECT"), Size(255)]
		public string Subject
		{
			get
			{
				return _Subject;
			}
			set
			{
				SetPropertyValue<string>("Subject", ref _Subject, value);
			}
		}

		/// <summary>
		/// Beschreibung des Formats.
		/// </summary>
		[Persistent("DESCRIPTION"), Size(2000)]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				SetPropertyValue<string>("Description", ref _Description, value);
			}
		}

		/// <summary>
		/// Membershipinformationen zu diesem Format, normal nicht nutzerspezifisch.
		/// </summary>
		[Persistent("MEMBERSHIP")]
		public string Membership
		{
			get
			{
				return _Membership;
			}
			set
			{
				SetPropertyValue<string>("Membership", ref _Membership, value);
			}
		}

	    [Persistent("CONTACTTYPE")]
	    public string ContactType
	    {
	        get
	        {
	            return _ContactType;
	        }
	        set
	        {
	            SetPropertyValue<string>("ContactType", ref _ContactType, value);
	        }
	    }

	    /// <summary>
        /// Zeigt an, ob dieses Objekt eine Group repräsentiert oder ein einzelnes Format
        /// </summary>
        [Persistent("ISGROUP")]
	    public bool IsGroup
	    {
	        get
	        {
	            return _IsGroup;
	        }
	        set
	        {
	            SetPropertyValue<bool>("IsGroup", ref _IsGroup, value);
	        }
	    }

		/// <summary>
		/// Vorschaubild des Formats.
		/// </summary>
		[Persistent("PREVIEW"), DbType("image"), Delayed()]
		public byte[] Preview
		{
			get
			{
				return GetDelayedPropertyValue<byte[]>("Preview");
			}
			set
			{
				SetDelayedPropertyValue<byte[]>("Preview", value);
			}
		}

		/// <summary>
		/// Datum der letzten Änderung.
		/// </summary>
		[Persistent("DATEMODIFIED")]
		public DateTime DateModified
		{
			get
			{
				return _DateModified;
			}
			set
			{
				SetPropertyValue<DateTime>("DateModified", ref _DateModified, value);
			}
		}

		/// <summary>
		/// Datum der Erstellung.
		/// </summary>
		[Persistent("DATECREATE")]
		public DateTime DateCreate
		{
			get
			{
				return _DateCreate;
			}
			set
			{
				SetPropertyValue<DateTime>("DateCreate", ref _DateCreate, value);
			}
		}

		/// <summary>
		/// Ersteller des Formats.
		/// </summary>
		[Persistent("CREATEDBY"), Size(255)]
		public string CreateBy
		{
			get
			{
				return _CreateBy;
			}
			set
			{
				SetPropertyValue<string>("CreateBy", ref _CreateBy, value);
			}
		}

		/// <summary>
		/// Letzter Ändernder des Formats.
		/// </summary>
		[Persistent("MODIFIEDBY"), Size(255)]
		public string ModifiedBy
		{
			get
			{
				return _ModifiedBy;
			}
			set
			{
				SetPropertyValue<string>("ModifiedBy", ref _ModifiedBy, value);
			}
		}

		/// <summary>
		/// Typ der Mail
		/// </summary>
		[Persistent("MAILTYPE")]
		public MailContentType MailType
		{
			get
			{
				return _MailType;
			}
			set
			{
				SetPropertyValue<MailContentType>("MailType", ref _MailType, value);
			}
		}

        /// <summary>
        /// Type of the Serial mail Process
        /// </summary>
        [Persistent("SERIALMAILPROCESSOPTION")]
        public SerialMailProcessOption SerialMailProcessOption
        {
            get { return _serialMailProcessOption; }
            set { SetPropertyValue(nameof(SerialMailProcessOption), ref _serialMailProcessOption, value); }
        }


        /// <summary>
        /// TYPE of the single mail process
        /// </summary>
        [Persistent("SINGLEMAILPROCCESOPTION")]
        public SingleMailProcessOption SingleMailProcessOption
        {
            get { return _singleMailProcessOption; }
            set { SetPropertyValue(nameof(SingleMailProcessOption), ref _singleMailProcessOption, value); }
        }



        /// <summary>
        /// TYPE of the single mail process
        /// </summary>
        [Persistent("CAMPAIGNMAILPROCESSOPTION")]
        public CampaignMailProcessOption CampaignMailProcessOption
        {
            get { return _campaignMailProcessOption; }
            set { SetPropertyValue(nameof(CampaignMailProcessOption), ref _campaignMailProcessOption, value); }
        }



        /// <summary>
        /// A stored id of 0 maps to TableInfo.Addresses, so a format without a table still works on
        /// addresses.
        /// </summary>
        [NonPersistent]
        public TableInfo TableInfo => TableInfoId != 0
            ? Session.GetObjectByKey<TableInfo>(TableInfoId)
            : TableInfo.Addresses;


	    /// <summary>
	    /// The getter never returns 0. An unset id reads as the Addresses table id, matching the
	    /// TableInfo fallback.
	    /// </summary>
	    [Persistent("TABLEID")]
	    public int TableInfoId { get { return _tableInfoId == 0 ? TableInfo.Addresses.ID : _tableInfoId; } set { SetPropertyValue("DetailTableId", ref _tableInfoId, value); } }

        #region IFormat Member

        /// <summary>
        /// IAttachment Member Kovertierung der in der Datenbank vorhandenen Attachments,
        /// für die Shared Library / Mailfabrik-Dienst.
        /// </summary>
        [NonPersistent(), Delayed()]
        List<IAttachment> IFormat.Attachments
        {
            get
            {
                // This builds a new list on each call. Adding to it or removing from it does not
                // change Attachments, so use the XPCollection for changes.
                return new List<IAttachment>(this.Attachments.ToArray());
            }
        }
        
        /// <summary>
        /// Speicherung der Datenbank.
        /// </summary>
        void IFormat.Save()
        {
            // Hands the interface call to XPO's Save.
            this.Save();
        }

		/// <summary>
		/// Löschung des Objektes aus der Datenbank.
		/// </summary>
		void IFormat.Delete()
		{
			this.Delete();
		}

		/// <summary>
		/// Wiederladen des Objektes aus der Datenbank.
		/// </summary>
		void IFormat.Reload()
		{
			// Reload throws away unsaved changes and reads the stored values again.
			this.Reload();
		}
		#endregion

		/// <summary>
		/// Konstruktor XPLiteObject.
		/// </summary>
		public Format(Session session) : base(session) { }

		/// <summary>
		///  ToString
		/// </summary>
		public override string ToString()
		{
			// Returns null if Caption was never set.
			return Caption;
		}

        /// <summary>
        /// XmlExport to format the addresses properly. This only applies if the route to address is set to address, otherwise every addres is an individua; address. where concatenated addresses should be split.
        /// </summary>
        [Persistent("RouteToAddress"), DbType("nvarchar(max)")]
	    public string RouteToAddressString
	    {
	        // Holds RouteToAddress as text. Write RouteToAddress and this column follows.
	        get { return _routeToAddressString; }
	        set { SetPropertyValue(nameof(RouteToAddressString), ref _routeToAddressString, value); }
	    }

        /// <summary>
        /// The way the address part of every concatenated address string will be split. if nonw is set, here, there is no further splitting, unless otherwise set in a command assembly
        /// (if all string concatination commands are removed, then, the format will be set accordingly in key mappings.) actually, this is done in strings assembly.
        /// </summary>
        [NonPersistent]
        public RelationRoute RouteToAddress
	    {
	        // Deserializes again on every read, so each call gives a new object. Changes to that
	        // object are lost unless it is assigned back.
	        get { return Serializer<RelationRoute>.LoadFromString(RouteToAddressString); }
	        // Assigning null clears the stored string.
	        set => RouteToAddressString = value?.SaveToString();
	    }


	    /// <summary>
	    /// Column capped at 120 characters, so a longer address list does not fit.
	    /// </summary>
	    [Persistent("BCCMAILADDRESS"), DbType("nvarchar(120)")]
        public string BccMailAddress
	    {
	        get
	        {
	            return _bccMailAddress;
	        }
	        set
	        {
	            SetPropertyValue(nameof(BccMailAddress), ref _bccMailAddress, value);
	        }
	    }
    }
}
