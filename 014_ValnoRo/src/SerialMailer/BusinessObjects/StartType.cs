/*
 * Two start kinds: Default (0), which is also the type's default, and System (1).
 */
namespace ValnoRo.SerialMailer.BusinessObjects
{
	public enum StartType
	{
		Default,
		System
	}
}
