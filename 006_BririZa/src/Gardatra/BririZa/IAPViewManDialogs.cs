/*
 * COM contract opening contacts or documents dialogs from a table handle and main record id, each
 * returning bool.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.BririZa
{
	/// <summary>
	/// COM Interface IAPViewManDialogs
	/// </summary>
	[Guid("53750353-822E-4DC8-B8F9-2F74EB603BC7")] 
		[ComVisible(true)]
	public interface IAPViewManDialogs
	{
		bool ShowContactsDialog(int tableHandle, int nMainId);
		bool ShowDocumentsDialog(int tableHandle, int nMainId);
	}
}
