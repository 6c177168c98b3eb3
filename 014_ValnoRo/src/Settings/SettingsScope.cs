/*
 * Settings levels from System (0, the type's default) to Global (5).
 */
namespace ValnoRo.Settings
{
	public enum SettingsScope
	{
		System,
		Database,
		DatabaseUser,
		User,
		Group,
		Global
	}
}
