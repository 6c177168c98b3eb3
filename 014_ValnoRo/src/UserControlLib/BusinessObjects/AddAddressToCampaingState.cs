using System.ComponentModel;

namespace ValnoRo.UserControlLib.BusinessObjects
{
	/// <summary>
	/// Result of adding an address to a campaign. The default, 0, means success.
	/// </summary>
	[DefaultValue(AddAddressToCampaingState.AddAddressToCampaingDone)]
	public enum AddAddressToCampaingState
	{
		/// <summary>
		/// Records is added to table
		/// </summary>
		AddAddressToCampaingDone = 0,

		/// <summary>
		/// Records not allowed to add to table
		/// </summary>
		AddAddressToCampaingNotAlloved = 1,

		/// <summary>
		/// Inactive records in table not allowed
		/// </summary>
		AddInactiveAddressToCampaingNotAlloved = 2,

		/// <summary>
		/// Inactive rocords on main and subrecord in table not allowed
		/// </summary>
		AddInactiveRecordToCampaingNotAlloved = 3,

		/// <summary>
		/// Parameter not valid
		/// </summary>
		NotValidParameter = 4
	}
}
