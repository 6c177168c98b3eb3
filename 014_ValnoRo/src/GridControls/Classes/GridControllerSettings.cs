using ValnoRo;

namespace ValnoRo.GridControls.Classes
{
	/// <summary>
	/// small helper class that holds grid controller settings such as hierarchy and group settings to
	/// be used (we pass them without using constructors, because we have too many of them and the constructor would
	/// every time get new cases!
	/// </summary>
	public sealed class GridControllerSettings
	{
		/// <summary>
		/// Plain property bag with no validation; every flag defaults to false and UserGroupCount
		/// to 0.
		/// </summary>
		public bool ShowAllAdditionalDataOnMainAddress { get; set; }
		public bool ShowAllContactsOnMainAddress { get; set; }
		public bool ShowAllHierarchyDataOnSubContacts { get; set; }
		public bool ShowAllHierarchyDataOnSubAdditional { get; set; }
		public bool HierarchyActive { get; set; }               // Hierarchy oder nicht.

		public bool GroupAddressesEnabled { get; set; }

		public int UserGroupCount { get; set; }

		public bool ForeignGroupAddressesReadOnly { get; set; }

		public bool ShowForeignGroupContacts { get; set; }

		public bool PrivateAddressesEnabled { get; set; }

		public bool DisableDataLoadingPanel { get; set; }
	}
}
