using System.Runtime.InteropServices;

namespace APViewManagerModuleLib
{
	/// <summary>
	/// Handler delegates of _IAPViewManagerEvents, one per event method with the same parameters.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IAPViewManagerEvents_SetStatusBarTextEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrText);

	[ComVisible(false)]
	public delegate void _IAPViewManagerEvents_SplitterMovedEventHandler();

	[ComVisible(false)]
	public delegate void _IAPViewManagerEvents_TabChangedEventHandler([ComAliasName("stdole.OLE_HANDLE")] int Handle);

	[ComVisible(false)]
	public delegate void _IAPViewManagerEvents_OnIdleEventHandler([In] int Count, out bool pVal);

	[ComVisible(false)]
	public delegate void _IAPViewManagerEvents_TableChangedEventHandler([ComAliasName("stdole.OLE_HANDLE")] int Handle);
}
