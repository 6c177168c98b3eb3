/*
 * Persists one link from a stored message to a data record, as a caption, a link type and a link
 * string, in the MESSAGING_LINKS table. Each link belongs to exactly one GardatraMessage through
 * the "Message-Link" association.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// Class represents a reference to a Gardatra-Data Record
    /// </summary>
    [Persistent("MESSAGING_LINKS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class GardatraMessageLink : XPLiteObject
    {
        private Guid fID;

        /// <summary>
        /// Key(true) has XPO generate the Guid key on first save.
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

        private string fCAPTION;
        [Size(200)]
        public string Caption
        {
            get
            {
                return fCAPTION;
            }
            set
            {
                SetPropertyValue<string>("Caption", ref fCAPTION, value);
            }
        }

        private GardatraMessageLinkType _LinkType;
        public GardatraMessageLinkType LinkType
        {
            get
            {
                return _LinkType;
            }
            set
            {
                SetPropertyValue<GardatraMessageLinkType>("LinkType", ref _LinkType, value);
            }
        }

        private string fLINK;
        /// <summary>
        /// The link string is limited to 255 characters by the column size.
        /// </summary>
        [Size(255)]
        public string Link
        {
            get
            {
                return fLINK;
            }
            set
            {
                SetPropertyValue<string>("Link", ref fLINK, value);
            }
        }

        private GardatraMessage _GardatraMessageBase;
        /// <summary>
        /// Persistent("MESSAGE_FK") stores the owning message's key in the MESSAGE_FK column, and
        /// the association name must match the Links collection on GardatraMessage.
        /// </summary>
        [Association("Message-Link"), Persistent("MESSAGE_FK")]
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
        /// Instances can only be created through a session; unlike GardatraMessage there is no
        /// default-session constructor.
        /// </summary>
        public GardatraMessageLink(Session session) : base(session) { }

        /// <summary>
        /// Adds no initialization of its own beyond the base class.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
