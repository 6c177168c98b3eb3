/*
 * Keys passed to IPermissionController.GetSystemSetting, valued 0 to 5 by position.
 */
namespace ValnoRo.Permissions
{
	public enum SystemPermSetting
	{
		PermissionsActive,
        PermissionsOnFunctionsActive,
        PermissionsOnCommandsActive,
		SystemPassword,
		SystemPasswordActive,
		CheckUserPasswordForSystemPassword
	}
}
