/*
 * Send states from None (0, the type's default) to Schedule (4).
 */
namespace ValnoRo.SerialMailer.BusinessObjects
{
	public enum StatusType
	{
		None,
		Sending,
		Failure,
		Aborted,
		Schedule
	}
}
