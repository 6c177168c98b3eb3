/*
 * None is -1, so AddNew is 0 and is also the type's default.
 */
namespace ValnoRo.SerialMailer.Interfaces
{
	public enum CampaignMailProcessOption
	{
		None = -1,
		AddNew,
		AssignToDataLink,
		AddNewIfNoDataLink
	}
}
