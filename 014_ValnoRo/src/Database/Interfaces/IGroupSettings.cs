/*
 * Read-only flags for group addresses, foreign-group visibility and private addresses, plus the
 * user group count.
 */
using ValnoRo.Database.Classes;

namespace ValnoRo.Database.Interfaces {
	public interface IGroupSettings {
		bool GroupAddressesEnabled { get; }
		int UserGroupCount { get; }
		bool ForeignGroupAddressesReadOnly { get; }
		bool ShowForeignGroupContacts { get; }
		bool PrivateAddressesEnabled { get; }

    }

}
