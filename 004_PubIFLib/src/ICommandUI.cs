/*
 * Declares an IUnknown-based COM interface that is handed to OnCommandUI. A handler uses it to set
 * a command's enabled state, check value, radio state and text.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("F152C00C-A6E3-43EB-85FD-77EE3A396D2B")]
    public interface ICommandUI
    {
        void Enable([In] bool bEnable);
        void SetCheck([In] int nCheck);
        void SetRadio([In] bool bOn);
        void SetText([In, MarshalAs(UnmanagedType.BStr)] string lpszText);
    }
}
