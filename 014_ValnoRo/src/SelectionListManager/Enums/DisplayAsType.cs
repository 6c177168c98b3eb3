/*
 * How a field is shown: Edit, DropList or EditDropList, with values 0 to 2.
 */
namespace ValnoRo.SelectionListManager.Enums
{
	public enum DisplayAsType
	{
		Edit,
		DropList,
		EditDropList
	}
}
