/*
 * None is -1, so Ask is 0 and AddNewIfNotSelected is 3.
 */
namespace ValnoRo.SerialMailer.Interfaces
{
	public enum SingleMailProcessOption
	{
		None = -1,
		Ask,
		AddNew,
		AssignToSelected,
		AddNewIfNotSelected
	}
}
