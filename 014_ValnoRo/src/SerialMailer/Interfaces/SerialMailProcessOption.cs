/*
 * None is -1, so IgnoreProcess is 0 and is the type's default.
 */
namespace ValnoRo.SerialMailer.Interfaces
{
	public enum SerialMailProcessOption
	{
		None = -1,
		IgnoreProcess,
		AddForeachReciver,
		BlockSerialMailDelivery
	}
}
