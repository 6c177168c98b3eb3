/*
 * COM contract opening a vCard dialog, which returns a bool, and a web search configuration
 * dialog.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.BririZa
{
	/// <summary>
	/// COM Interface IAPVcardDialogs
	/// </summary>
	[Guid("8E6DC00C-1747-480c-A3B0-3D24028165B3")] 
		[ComVisible(true)]
	public interface IAPVcardDialogs
	{
		bool DisplayVcardDlg();
		void DisplayWebSerachConfig();
	}
}
