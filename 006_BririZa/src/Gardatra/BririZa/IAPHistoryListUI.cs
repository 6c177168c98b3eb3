/*
 * COM contract for showing a history list dialog; it takes no input and returns nothing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace  Gardatra.BririZa
{
	/// <summary>
	/// COM Interface IAPHistoryListUI
	/// </summary>
	[Guid("7B7E42DA-83D7-476E-B81B-1E493CDB58C6")] [ComVisible(true)]
	public interface IAPHistoryListUI
	{
		void ShowDialog();
	}
}
