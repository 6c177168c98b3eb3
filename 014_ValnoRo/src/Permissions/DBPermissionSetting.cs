/*
 * Keys passed to GetDatabaseSetting, valued 0 to 4 by position.
 */
namespace ValnoRo.Permissions
{
	public enum DBPermissionSetting
	{
		PermissionsActive,
        TablePermissionsActive,
        ForeignGroupPermissionsActive,
        FunctionPermissionsActive,
        RoleFilterPlugin
	}
}
