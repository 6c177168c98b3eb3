/*
 * COM contract with three void calls that open dialogs for editing links of one address, listing
 * links, or configuring them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace  Gardatra.BririZa
{
  /// <summary>
	/// COM Interface IAPAdrLinkDialogs
	/// </summary>
	[Guid("589AC00C-5DC4-4b6e-B235-F56150DBF948")] 
		[ComVisible(true)]
  public interface IAPAdrLinkDialogs
  {
    void DisplayEditLinkAdrDlg(int sourceAdrId);
    void DisplayAdrLinksDlg();
    void DisplayConfigLinksDlg();
  }
}
