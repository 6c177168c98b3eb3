/*
 * Persists one received message with its dates, addresses, subject, body, state and folder, and
 * owns two child collections, its recipients and its record links. New instances are stamped with
 * the creation time and the New state. Deleting a message deletes its children first.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// Class to represents recieved SMTP/PI Mails, which usually will be temporarely persisted, 
    /// until the mail data will be matched with appropriate database records
    /// </summary>
    [Persistent("MESSAGING_MESSAGES")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraMessage : XPLiteObject
    {
        /// <summary>
        /// Backing fields are named after the table columns, while the properties and their change
        /// notifications use the C# property names.
        /// </summary>
        private Guid fID;
        private DateTime fSENDDATE;

        /// <summary>
        /// Key(true) lets XPO generate the Guid key when the message is saved.
        /// </summary>
        [Key(true)]
        public Guid ID
        {
            get
            {
                return fID;
            }
            set
            {
                SetPropertyValue<Guid>("ID", ref fID, value);
            }
        }

        public DateTime SendDate
        {
            get
            {
                return fSENDDATE;
            }
            set
            {
                SetPropertyValue<DateTime>("SendDate", ref fSENDDATE, value);
            }
        }

        private DateTime fCREATEDATE;

        public DateTime CreationDate
        {
            get
            {
                return fCREATEDATE;
            }
            set
            {
                SetPropertyValue<DateTime>("CreationDate", ref fCREATEDATE, value);
            }
        }

        private string fSUBJECT;
        /// <summary>
        /// The Size attributes set the column lengths: 200 for Subject, 100 for Sender and
        /// Receiver, 255 for SmtpReceivers.
        /// </summary>
        [Size(200)]
        public string Subject
        {
            get
            {
                return fSUBJECT;
            }
            set
            {
                SetPropertyValue<string>("Subject", ref fSUBJECT, value);
            }
        }

        private string fBODY;
        /// <summary>
        /// The body is stored as nvarchar(max), so message text has no fixed length limit.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string Body
        {
            get
            {
                return fBODY;
            }
            set
            {
                SetPropertyValue<string>("Body", ref fBODY, value);
            }
        }

        private string fSENDER;
        [Size(100)]
        public string Sender
        {
            get
            {
                return fSENDER;
            }
            set
            {
                SetPropertyValue<string>("Sender", ref fSENDER, value);
            }
        }

        private string fRECEIVER;
        [Size(100)]
        public string Receiver
        {
            get
            {
                return fRECEIVER;
            }
            set
            {
                SetPropertyValue<string>("Receiver", ref fRECEIVER, value);
            }
        }

        /// <summary>
        /// Starts as GardatraMessageState.New through AfterConstruction; nothing in this class
        /// changes it later.
        /// </summary>
        private GardatraMessageState _State;
        public GardatraMessageState State
        {
            get
            {
                return _State;
            }
            set
            {
                SetPropertyValue<GardatraMessageState>("State", ref _State, value);
            }
        }

        private string fSmtpReceivers;
        [Size(255)]
        public string SmtpReceivers
        {
            get { return fSmtpReceivers; }
            set { SetPropertyValue<string>("SmtpReceivers", ref fSmtpReceivers, value); }
        }

        /// <summary>
        /// Only the folder's Guid is stored; there is no association to a folder object here.
        /// </summary>
        private Guid _FolderID;
        public Guid FolderID
        {
            get
            {
                return _FolderID;
            }
            set
            {
                SetPropertyValue<Guid>("FolderID", ref _FolderID, value);
            }
        }

        /// <summary>
        /// Aggregated ownership of the recipients; the "Message-Recipient" name matches the Message
        /// reference on GardatraMessageRecipient.
        /// </summary>
        [Association("Message-Recipient"), Aggregated]
        public XPCollection<GardatraMessageRecipient> Recipients
        {
            get
            {
                return GetCollection<GardatraMessageRecipient>("Recipients");
            }
        }

        /// <summary>
        /// The "Message-Link" association pairs this collection with GardatraMessageLink.Message.
        /// </summary>
        [Association("Message-Link"), Aggregated]
        public XPCollection<GardatraMessageLink> Links
        {
            get
            {
                return GetCollection<GardatraMessageLink>("Links");
            }
        }

        public GardatraMessage(Session session) : base(session) { }

        /// <summary>
        /// Binds to XPO's Session.DefaultSession, so a message built this way lives in the default
        /// session rather than in a caller-supplied unit of work.
        /// </summary>
        public GardatraMessage() : base(Session.DefaultSession) { }

        /// <summary>
        /// Adds nothing to base.OnSaving; the override only forwards the call.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        protected override void OnDeleting()
        {
            // Recipients and links are deleted explicitly before the base delete runs, so no child
            // row is left pointing at the removed message.
            Session.Delete(this.Recipients);
            Session.Delete(this.Links);
            base.OnDeleting();
        }

        /// <summary>
        /// Runs only for newly constructed objects, not for objects loaded from the database, so
        /// CreationDate records when this object was created in memory.
        /// </summary>
        public override void AfterConstruction()
        {
            this.CreationDate = DateTime.Now;
            this.State = GardatraMessageState.New;
            base.AfterConstruction();
        }
    }
}
