/*
 * Persists one recipient of a stored message, as a name and a send type, in MESSAGING_RECIPIENTS,
 * tied to its owning GardatraMessage through the "Message-Recipient" association.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// Class represents a recipient of a message
    /// </summary>
    [Persistent("MESSAGING_RECIPIENTS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraMessageRecipient : XPLiteObject
    {
        private Guid fID;

        /// <summary>
        /// Key(true) means XPO assigns the Guid key when the recipient is saved.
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

        private string fNAME;
        /// <summary>
        /// The recipient name is limited to 100 characters.
        /// </summary>
        [Size(100)]
        public string Name
        {
            get
            {
                return fNAME;
            }
            set
            {
                SetPropertyValue<string>("Name", ref fNAME, value);
            }
        }

        /// <summary>
        /// The send type is stored as the enum's value.
        /// </summary>
        private GardatraMessageSendType _SendType;
        public GardatraMessageSendType SendType
        {
            get
            {
                return _SendType;
            }
            set
            {
                SetPropertyValue<GardatraMessageSendType>("SendType", ref _SendType, value);
            }
        }

        private GardatraMessage _GardatraMessageBase;
        /// <summary>
        /// The owning message's key is stored in the MESSAGE_FK column; setting this reference also
        /// adds the recipient to that message's Recipients collection, because the two sides form
        /// one association.
        /// </summary>
        [Association("Message-Recipient"), Persistent("MESSAGE_FK")]
        public GardatraMessage Message
        {
            get
            {
                return _GardatraMessageBase;
            }
            set
            {
                SetPropertyValue<GardatraMessage>("Message", ref _GardatraMessageBase, value);
            }
        }

        /// <summary>
        /// Creates the recipient in an explicit session, which must be the session of the message
        /// it is linked to.
        /// </summary>
        public GardatraMessageRecipient(Session session) : base(session) { }

        /// <summary>
        /// Uses the default session, like GardatraMessage, so both must share it when linked.
        /// </summary>
        public GardatraMessageRecipient() : base(Session.DefaultSession) { }

        /// <summary>
        /// Adds nothing to base construction, so Name and SendType start at their defaults.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
