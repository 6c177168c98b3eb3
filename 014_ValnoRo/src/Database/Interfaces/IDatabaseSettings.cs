/*
 * Groups the group, efficiency and hierarchy settings behind read-only properties.
 */
namespace ValnoRo.Database.Interfaces {
	public interface IDatabaseSettings {
		IGroupSettings GroupSettings { get; }
		IEfficencySettings EfficiencySettings { get; }
		IHierarchySettings HierarchySettings { get; }


    }


}
