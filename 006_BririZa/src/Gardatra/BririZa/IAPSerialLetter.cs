/*
 * COM contract with a single call that opens the serial letter wizard.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.BririZa
{
	/// <summary>
	/// COM Interface IAPSerialLetter
	/// </summary>
	[Guid("408AC00C-AD67-4ce5-833A-FDDE5205C0F4")] 
		[ComVisible(true)]
	public interface IAPSerialLetter
	{
		void DisplaySerialLetterWizard();
	}
}
