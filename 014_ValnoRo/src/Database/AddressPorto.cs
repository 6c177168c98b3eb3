/*
 * Maps rows of the PortoAdressen table to objects through DevExpress XPO, each pairing a porto key
 * with an address ID, and tags the class for the addresses database.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using ValnoRo.Utilities;

namespace ValnoRo.Database
{
	[Persistent("PortoAdressen"), GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class AddressPorto : XPLiteObject
	{
		private int _ID;
		/// <summary>
		/// With Key(true), XPO generates the ID when a new row is saved.
		/// </summary>
		[Key(true)]
		public int ID
		{
			get { return _ID; }
			set { SetPropertyValue("ID", ref _ID, value); }
		}

		private string _PortoKey;
		/// <summary>
		/// Size(30) sets the stored column to at most 30 characters.
		/// </summary>
		[Size(30), Persistent("PortoKey")]
		public string PortoKey
		{
			get { return _PortoKey; }
			set { SetPropertyValue<string>("PortoKey", ref _PortoKey, value); }
		}

		private int _AddressID;
		[Persistent("AdrId")]
		public int AddressID
		{
			get { return _AddressID; }
			set { SetPropertyValue<int>("AdrId", ref _AddressID, value); }
		}

		public AddressPorto(Session session) : base(session) { }
	}
}
