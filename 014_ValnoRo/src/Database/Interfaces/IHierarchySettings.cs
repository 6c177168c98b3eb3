/*
 * Read-only hierarchy display flags, except HierarchyActive, which also has a setter.
 */
namespace ValnoRo.Database.Interfaces {

	public interface IHierarchySettings {
		bool ShowAllAdditionalDataOnMainAddress { get; }
		bool ShowAllContactsOnMainAddress { get; }
		bool ShowAllHierarchyDataOnSubContacts { get; }
		bool ShowAllHierarchyDataOnSubAdditional { get; }
		bool HierarchyActive { get; set; }

    }
}
