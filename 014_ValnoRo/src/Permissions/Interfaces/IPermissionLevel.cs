/*
 * One selectable level of a permission: a name, a caption and an int value.
 */
namespace ValnoRo.Permissions.Interfaces
{
	public interface IPermissionLevel
	{
		string Caption { get; set; }

		string Name { get; set; }

		int Value { get; set; }
	}
}
