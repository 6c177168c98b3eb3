/*
 * Defines a mail account record persisted by the DevExpress XPO library, one row per account
 * holding server, addresses, login data, port, grouping, interval and security settings. Every
 * setter goes through SetPropertyValue, so the owning session sees each change and writes it when
 * the object is saved. The password column passes through a value converter on its way to and from
 * the database. IMailAccount is served by the persisted properties plus explicit members that
 * forward delete, reload and save to the inherited XPO methods, while ToString lets a subscriber
 * replace the default text.
 */
using System;

using DevExpress.Xpo;

namespace ValnoRo.MailAccounts.BusinessObjects
{
    /// <summary>
    /// Persisted through XPO to the MAILACCOUNT_ACCOUNTS table. The GardatraDatabase attribute places
    /// this class in the system database rather than a per-tenant one.
    /// </summary>
    [Persistent("MAILACCOUNT_ACCOUNTS")]
    [GardatraDatabase(GardatraDatabaseType.System)]
    public class MailAccount : XPLiteObject, Interfaces.IMailAccount
    {
        /// <summary>
        /// XPO calls this constructor when it loads rows, and new accounts also need a session,
        /// which determines where Save writes them.
        /// </summary>
        public MailAccount(Session session) : base(session) { }

        Guid _ID;
        /// <summary>
        /// Key(true) makes XPO generate the Guid itself when a new object is first saved, so
        /// callers need not set ID.
        /// </summary>
        [Key(true)]
        [Persistent("ACCOUNT_PK")]
        public Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // SetPropertyValue assigns the field and raises the change notification only when
                // the new value differs from the old one.
                this.SetPropertyValue<Guid>("ID", ref this._ID, value);
            }
        }

        String _Server;
        [Persistent("SERVER")]
        [Size(255)]
        public String Server
        {
            get
            {
                return _Server;
            }
            set
            {
                this.SetPropertyValue<String>("Server", ref this._Server, value);
            }
        }

        String _Organisation;
        [Persistent("ORGANISATION")]
        [Size(255)]
        public String Organisation
        {
            get
            {
                return _Organisation;
            }
            set
            {
                this.SetPropertyValue<String>("Organisation", ref this._Organisation, value);
            }
        }

       /// <summary>
       /// When any handler is attached, ToString returns the handler's text instead of
       /// EMailAddress.
       /// </summary>
       public event Interfaces.ToStringCalledEventHandler OnToString;

        Boolean _Authentifikation;
        [Persistent("AUTHENTIFIKATION")]
        [Size(255)]
        public Boolean Authentifikation
        {
            get
            {
                return _Authentifikation;
            }
            set
            {
                this.SetPropertyValue<Boolean>("Authentifikation", ref this._Authentifikation, value);
            }
        }

        String _EMailAddress;
        [Persistent("EMAILADDRESS")]
        [Size(255)]
        public String EMailAddress
        {
            get
            {
                return _EMailAddress;
            }
            set
            {
                this.SetPropertyValue<String>("EMailAddress", ref this._EMailAddress, value);
            }
        }

        String _ResponseEmailAddress;
        [Persistent("RESPONSEEMAILADDRESS")]
        [Size(255)]
        public String ResponseEmailAddress
        {
            get
            {
                return _ResponseEmailAddress;
            }
            set
            {
                this.SetPropertyValue<String>("ResponseEmailAddress", ref this._ResponseEmailAddress, value);
            }
        }

        String _UserName;
        [Persistent("USERNAME")]
        [Size(255)]
        public String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                this.SetPropertyValue<String>("UserName", ref this._UserName, value);
            }
        }

        /// <summary>
        /// Not persisted and never settable. Every instance of this class reports GardatraSmtp,
        /// whatever is stored in the row.
        /// </summary>
        public Enums.MailAccountType AccountType
        {
            get { return Enums.MailAccountType.GardatraSmtp; }
        }

        String _LoginName;
        [Persistent("LOGINNAME")]
        [Size(255)]
        public String LoginName
        {
            get
            {
                return _LoginName;
            }
            set
            {
                this.SetPropertyValue<String>("LoginName", ref this._LoginName, value);
            }
        }

        String _Password;
        /// <summary>
        /// The converter type runs between this property and the PASSWORD column on every load and
        /// save, and nvarchar(max) leaves the stored text unbounded, unlike the 255-character
        /// columns around it.
        /// </summary>
        [ValueConverter(typeof(Utilities.EncryptConverter<String>))]
        [Persistent("PASSWORD")]
        [DbType("nvarchar(max)")]
        public String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                this.SetPropertyValue<String>("Password", ref this._Password, value);
            }
        }

        String _Membership;
        /// <summary>
        /// Without a Size attribute, XPO maps this string to its default column length of 100
        /// characters.
        /// </summary>
        [Persistent("MEMBERSHIP")]
        public String Membership
        {
            get
            {
                return _Membership;
            }
            set
            {
                this.SetPropertyValue<String>("Membership", ref this._Membership, value);
            }
        }

        Boolean _IsGroup;
        [Persistent("ISGROUP")]
        public Boolean IsGroup
        {
            get
            {
                return _IsGroup;
            }
            set
            {
                this.SetPropertyValue<Boolean>("IsGroup", ref this._IsGroup, value);
            }
        }

        /// <summary>
        /// Port, GroupSize and Interval are 0 on a new object until they are set.
        /// </summary>
        int _Port;
        [Persistent("PORT")]
        public int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                this.SetPropertyValue<int>("Port", ref this._Port, value);
            }
        }

        int _GroupSize;
        [Persistent("GROUPSIZE")]
        public int GroupSize
        {
            get
            {
                return _GroupSize;
            }
            set
            {
                this.SetPropertyValue<int>("GroupSize", ref this._GroupSize, value);
            }
        }

        int _Interval;
        [Persistent("INTERVAL")]
        public int Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                this.SetPropertyValue<int>("Interval", ref this._Interval, value);
            }
        }

        bool _IsDefault;
        [Persistent("ISDEFAULT")]
        public bool IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                // nameof keeps the notified name in step with the property if it is renamed.
                SetPropertyValue(nameof(IsDefault), ref _IsDefault, value);
            }
        }
        bool _EnableSSL;
        [Persistent("ENABLESSL")]
        public bool EnableSSL
        {
            get
            {
                return _EnableSSL;
            }
            set
            {
                SetPropertyValue(nameof(EnableSSL), ref _EnableSSL, value);
            }
        }

        int _TlsMode;
        [Persistent("TLSMODE")]
        public int TlsMode
        {
            get
            {
                return _TlsMode;
            }
            set
            {
                SetPropertyValue("TLSMODE", ref _TlsMode, value);
            }
        }

        int _SecurityProcotcol;
        [Persistent("SECURITYPROTOCOL")]
        public int SecurityProtocol
        {
            get
            {
                return _SecurityProcotcol;
            }
            set
            {
                SetPropertyValue("SECURITYPROTOCOL", ref _SecurityProcotcol, value);
            }
        }

        #region IMailAccount Members

        /// <summary>
        /// With several subscribers, the delegate call returns only the last handler's string; with
        /// none, the result is EMailAddress, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            if (OnToString != null)
            {
                return OnToString(this);
            }
            return EMailAddress;
        }

        /// <summary>
        /// Explicit implementations route interface calls to the inherited XPO members, so code
        /// holding only an IMailAccount can check deletion state, delete, reload or save the
        /// account.
        /// </summary>
        bool Interfaces.IMailAccount.IsDeleted
        {
            get { return base.IsDeleted; }
        }

        void Interfaces.IMailAccount.Delete()
        {
            base.Delete();
        }

        void Interfaces.IMailAccount.Reload()
        {
            // Refreshes the property values from the stored row in the session's database.
            base.Reload();
        }

        void Interfaces.IMailAccount.Save()
        {
            // Writes the object through its session; for a new account this is the point at which
            // the ID is generated.
            base.Save();
        }

        #endregion


    }
}
