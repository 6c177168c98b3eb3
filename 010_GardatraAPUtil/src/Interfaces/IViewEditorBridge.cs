/*
 * Declares a COM contract that checks whether the main application is running and reloads an
 * edited view by file name.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("FC2EACA2-93C4-4344-A219-07C9288FA8B5")]
    public interface IViewEditorBridge
    {
        bool IsGardatraRunning();
        bool ReloadEditedView(string viewFileName);
    }
}
