/*
 * Pairs a permission definition with its resulting right value as an int.
 */
namespace ValnoRo.Permissions.Interfaces
{
	public interface IEffectivePermission
	{
		IPermissionDefinition PermitionDefinition { get; }

		int EffectiveRightValue { get; } // properties
	}
}
