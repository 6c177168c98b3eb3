/*
 * The answer returned by IXpoBridge.CheckCreationOptions, one of GoOn, Change, Edit or Cancel,
 * numbered 0 to 3.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("360A5EDC-FCA4-4B4C-8DC1-EB54507905BE")]
    public enum CheckCreationOptionsResults
    {
        GoOn = 0,
        Change = 1,
        Edit = 2,
        Cancel = 3
    }
}
