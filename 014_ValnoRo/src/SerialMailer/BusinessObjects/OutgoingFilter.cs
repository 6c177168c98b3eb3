using System;
using DevExpress.Xpo;

namespace ValnoRo.SerialMailer.BusinessObjects{
	/// <summary>
	/// Klasse, die alle Filterobjekte für die Suche nach Mailadressen 
	/// zusammenfasst.
	/// </summary>
	[Persistent("SERIALMAIL_OUTGOING_FILTER")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class OutgoingFilter : XPLiteObject
	{
		/// <summary>
		/// Fields back persisted columns and are set only through SetPropertyValue, so XPO tracks
		/// each change.
		/// </summary>
		private Guid _ID;
		private Outgoing _Outgoing;
		private string _HtmlTableID;
		private string _Criteria;

		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[Key(true), Persistent("FILTER_PK")]
		public Guid ID
		{
			get { return _ID; }
			// Key(true) makes XPO generate the Guid when the filter is first saved, so callers
			// need not set it.
			set { SetPropertyValue<Guid>("ID", ref _ID, value); }
		}

		/// <summary>
		/// Filter wird dem Outgoing zugeordnet.
		/// </summary>
		[Association("Outgoing-Filter"), Persistent("OUTGOING_FK")]
		public Outgoing Outgoing
		{
			get { return _Outgoing; }
			// Many filters can point to one Outgoing. This end of the "Outgoing-Filter"
			// association fills the Outgoing's filter collection.
			set { SetPropertyValue("Outgoing", ref _Outgoing, value); }
		}

		/// <summary>
		/// ID für die jeweilige HTML-Tabelle, bei Abruf der SQl-Daten
		/// bekommt diese Tabelle den Filter übergeben.
		/// </summary>
		[Persistent("HTML_TABLE_ID")]
		public string HtmlTableID
		{
			get { return _HtmlTableID; }
			// Links this filter to the HTML table that gets it when the SQL data is fetched.
			set{SetPropertyValue<string>("HtmlTableID", ref _HtmlTableID, value);}
		}
		
		/// <summary>
		/// Filter, der die zusätzlichen Filterkriterien enthält
		/// </summary>
		[Persistent("CRITERIA"), DbType("nvarchar(max)")]
		public string Criteria
		{
			get { return _Criteria; }
			// nvarchar(max) leaves the criteria text without a length limit, unlike the 255
			// columns elsewhere.
			set{SetPropertyValue<string>("Criteria", ref _Criteria, value);}
		}

		/// <summary>
		///  Konstruktor XPLiteObject
		/// </summary>
		public OutgoingFilter(Session session) : base(session) { }
	}
}
