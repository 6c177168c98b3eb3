/*
 * Maps one row of the SERIALMAIL_OUTGOING_DATALINK table through XPO, linking an Outgoing record
 * to an address id and to a row identified by the TableID and RowID pair. Every setter goes
 * through SetPropertyValue, so the owning session tracks each change.
 */
using DevExpress.Xpo;
using System;

namespace ValnoRo.SerialMailer.BusinessObjects
{
    [Persistent("SERIALMAIL_OUTGOING_DATALINK")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class OutgoingDataLink : XPLiteObject
    {
        Guid _ID;
        /// <summary>
        /// Key(true) lets XPO generate the Guid when the object is first saved, so a new link needs
        /// no ID assigned by the caller.
        /// </summary>
        [Key(true)]
        [Persistent("DATALINK_PK")]
        public Guid ID
        {
            get { return _ID; }
            set { SetPropertyValue<Guid>("ID", ref _ID, value); }
        }
       
        /// <summary>
        /// Delayed means the Outgoing object is fetched only on first read of this property, not
        /// with the row itself.
        /// </summary>
        [Association("Outgoing-DataLinks")]
        [Persistent("OUTGOING_FK")]
        [Delayed]
        public Outgoing Outgoing
        {
            get { return GetDelayedPropertyValue<Outgoing>("Outgoing"); }
            set { SetDelayedPropertyValue<Outgoing>("Outgoing", value); }
        }

        int _AddressID;
        [Persistent("ADDRESSID")]
        public int AddressID
        {
            get { return _AddressID; }
            set
            {
                SetPropertyValue<int>("AddressID", ref _AddressID, value);
            }
        }

        int _RowID;
        [Persistent("ROWID")]
        public int RowID
        {
            get { return _RowID; }
            set
            {
                SetPropertyValue<int>(nameof(RowID), ref _RowID, value);
            }
        }
        int _TableID;
        [Persistent("TABLEID")]
        public int TableID
        {
            get { return _TableID; }
            set
            {
                SetPropertyValue<int>(nameof(TableID), ref _TableID, value);
            }
        }
        public OutgoingDataLink(Session session) : base(session) { }
    }
}
