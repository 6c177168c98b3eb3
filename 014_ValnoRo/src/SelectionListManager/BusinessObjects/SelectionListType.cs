/*
 * Kinds of selection list, numbered 0 to 9; None is 0 and so is the type's default.
 */
namespace ValnoRo.SelectionListManager.BusinessObjects
{
	public enum SelectionListType
	{
		None = 0,
		UserList = 1,
		DependencyUserList = 2,
		Autotext = 3,
		Salutations = 4,
		Zips = 5,
		Ges = 6,
		Symbols = 7,
		FieldContent = 8,
		UserNames = 9
	}
}
