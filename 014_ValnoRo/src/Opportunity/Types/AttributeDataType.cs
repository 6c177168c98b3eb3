/*
 * Lists attribute data kinds, with values by position from Text at 0 to DropDownEdit at 5.
 */
namespace ValnoRo.Opportunity.Types
{
	public enum AttributeDataType
	{
		Text,
		Number,
		Date,
		Bool,
		DropDown,
		DropDownEdit
	}
}
