/*
 * Win32 message ids WM_COMMAND and WM_NCCALCSIZE, with their standard values.
 */
namespace ValnoRo.UserControlLib.BusinessObjects
{
	public enum Win32Const
	{
		WM_COMMAND = 0x00000111,
		WM_NCCALCSIZE = 0x00000083
	}
}
