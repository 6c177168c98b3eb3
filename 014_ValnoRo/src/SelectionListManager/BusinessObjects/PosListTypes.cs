/*
 * Constant string markers used by selection lists, grouped in a struct that has no fields.
 */
namespace ValnoRo.SelectionListManager.BusinessObjects
{
	public struct PosListTypes
	{
		public const string PosListDepends = "$POS_LIST";
		public const string PosListFieldcontent = "$FIELD_CONTENT";
		public const string PosListEmpty = "$Empty$";
	}
}
