using System;
using DevExpress.Xpo;

namespace ValnoRo.SerialMailer.BusinessObjects
{
	/// <summary>
	/// Klasse zur klaren Trennung der Mailadressen von ausgewählten 
	/// Addresses und Mailadressen ohne Addressref, welche über den 
	/// Assistenten hinzugefügt wurden.
	/// </summary>
	[Persistent("SERIALMAIL_OUTGOING_MAILADDRESSES")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class OutgoingMailAddresses : XPLiteObject
	{
		/// <summary>
		/// Each row holds one extra address with no address record, kept apart from addresses of
		/// selected records.
		/// </summary>
		private Guid _ID;
		private Outgoing _Outgoing;
		private string _MailAddress;

		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[Key(true), Persistent("MAILADDRESS_PK")]
		public Guid ID
		{
			get { return _ID; }
			// Key(true) makes XPO generate the Guid on first save.
			set { SetPropertyValue<Guid>("ID", ref _ID, value); }
		}

		/// <summary>
		/// Dieser Entry wird dem Outgoing zugeordnet Mailadressen
		/// </summary>
		[Association("Outgoing-MailAddresses"), Persistent("OUTGOING_FK")]
		public Outgoing Outgoing
		{
			get { return _Outgoing; }
			// Must name an Outgoing. Only then does the address show up in that mailing's
			// "Outgoing-MailAddresses" collection.
			set { SetPropertyValue("Outgoing", ref _Outgoing, value); }
		}

		/// <summary>
		/// Zuzuordnende Mailadresse
		/// </summary>
		[Persistent("MAILADDRESS")]
		public string MailAddress
		{
			get { return _MailAddress; }
			// Stored as entered, with no format check or duplicate check in this class.
			set { SetPropertyValue("MailAddress", ref _MailAddress, value); }
		}

		/// <summary>
		///  Konstruktor XPLiteObject
		/// </summary>
		public OutgoingMailAddresses(Session session) : base(session) { }
	}
}
