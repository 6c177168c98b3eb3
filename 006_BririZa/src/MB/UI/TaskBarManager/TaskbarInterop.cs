using System;
using System.Runtime.InteropServices;

namespace MB.UI.TaskBarManager
{
    /// <summary>
    /// The Windows taskbar coclass (shell32 CLSID_TaskbarList). Where COM activation or the shell
    /// object does not exist, creating it throws, and TaskBarManager reports no support.
    /// </summary>
    [ComImport]
    [Guid("56FDF344-FD6D-11d0-958A-006097C9A090")]
    [ClassInterface(ClassInterfaceType.None)]
    internal class TaskbarList
    {
    }

    /// <summary>
    /// A thumbnail toolbar button as ThumbBarAddButtons/ThumbBarUpdateButtons take it (shobjidl.h).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct THUMBBUTTON
    {
        [MarshalAs(UnmanagedType.U4)]
        public THBMASK dwMask;
        public uint iId;
        public uint iBitmap;
        public IntPtr hIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szTip;
        [MarshalAs(UnmanagedType.U4)]
        public THBFLAGS dwFlags;
    }

}
