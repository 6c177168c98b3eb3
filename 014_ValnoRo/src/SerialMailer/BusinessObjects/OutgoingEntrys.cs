using System;
using DevExpress.Xpo;

namespace ValnoRo.SerialMailer.BusinessObjects
{
	/// <summary>
	/// Speichert alle Objekte des Typs OutgoingEntry, fasst somit
	/// Dataset selbst nur ein Abbild von allen Datensätzen, die hier
	/// gespeichert wurden.
	/// </summary>
	[Persistent("SERIALMAIL_OUTGOING_ENTRY")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class OutgoingEntrys : XPLiteObject
	{
	    /// <summary>
	    /// One row per selected record of an Outgoing, so the mailing can be rebuilt from these
	    /// rows.
	    /// </summary>
	    private Guid _id;
	    private int _entryID;
		private Outgoing _Outgoing;

	    public OutgoingEntrys(Session session) : base(session)
	    {
	    }

		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[Key(true), Persistent("ENTRY_PK")]
		public Guid ID 
		{
			get => _id;
		    // Key(true) makes XPO generate the Guid on first save.
		    set => SetPropertyValue(nameof(ID), ref _id, value);
		}

		/// <summary>
		/// Der Outgoing ist die gemeinsame Instanz, um die Entry-Daten
		/// wiederfinden zu können.
		/// </summary>
		[Association("Outgoing-Entry"), Persistent("OUTGOING_FK")]
		public Outgoing Outgoing 
		{
			get =>  _Outgoing;
		    // Rows are found again through this "Outgoing-Entry" association.
		    set => SetPropertyValue(nameof(Outgoing), ref _Outgoing, value);
		}

		/// <summary>
		/// Enthält die ID dieses jeweiligen Datensatzes in der 
		/// jeweiligen Datenbanktabelle.
		/// </summary>
		[Persistent("ENTRYID")]
		public int EntryID
		{
            get => _entryID; 
		    // This is the record's int id in its own source table, not a key in this table. The
		    // same id can occur under different Outgoings.
		    set => SetPropertyValue(nameof(EntryID), ref _entryID, value);
		}

		/// <summary>
		/// Mailadresse
		/// </summary>
		[Persistent("MAILADDRESS")]
        [Delayed]
		public string MailAddress
		{
            // Delayed means the column is read on first access, not when the row loads. Lists of
            // entries therefore skip the address until it is used.
            get => GetDelayedPropertyValue<string>(nameof(MailAddress));
            set => SetDelayedPropertyValue(nameof(MailAddress), value); 
		}

        [Persistent("IGNORELOCKFLAG")]
        [Delayed]
        public bool IgnoreLockFlag
        {
            // Also delayed. It reads as false when the column holds no value.
            get => GetDelayedPropertyValue<bool>(nameof(IgnoreLockFlag));
            set => SetDelayedPropertyValue(nameof(IgnoreLockFlag), value);
        }
	}
}
