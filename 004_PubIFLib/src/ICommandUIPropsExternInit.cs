/*
 * Declares an IUnknown-based COM interface of set-only properties that describe a command's UI
 * from values supplied directly. These are the menu and status strings, an icon stream and index,
 * disable flags, a well-known name, a preferred command id, an IMenuPos position and a background
 * call frequency. There are no getters, so every value is write-only from the managed side.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("5373C00C-ECCF-4AA5-967C-1B5FBAE2F967")]
    public interface ICommandUIPropsExternInit
    {
        [DispId(1610678272)]
        string MenuString
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(1610678273)]
        object IconStream
        {
            // The icon stream crosses as an untyped IUnknown pointer, so any COM object can be
            // assigned here.
            [param: In, MarshalAs(UnmanagedType.IUnknown)] set;
        }

        [DispId(1610678274)]
        int IconStreamIndex { set; }

        [DispId(1610678275)]
        int dFlagsDisable { set; }

        [DispId(1610678276)]
        string StatusString
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(1610678277)]
        string WellKnownName
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(1610678278)]
        int PreferedCmdID { set; }

        [DispId(1610678279)]
        IMenuPos MenuPos
        {
            [param: In, MarshalAs(UnmanagedType.Interface)] set;
        }

        [DispId(1610678280)]
        int BackgroundCallFrequency { set; }
    }
}
