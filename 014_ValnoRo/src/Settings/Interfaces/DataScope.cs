/*
 * Where settings data is stored; Undefined is 0 and is the type's default.
 */
namespace ValnoRo.Settings.Interfaces
{
	public enum DataScope
	{
		Undefined,
		Global,
		User,
		Group,
		Machine,
		Database,
		DatabaseUser,
		FileBased,
		MemoryBased,
		XdbFileBased
	}
}
