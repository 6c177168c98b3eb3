/*
 * Declares an IUnknown-based COM interface of set-only properties that describe a command's UI
 * through resources. It takes a resource handle or DLL name with string, icon and tooltip ids,
 * plus disable flags, a well-known name, a preferred command id, a picture type, a mask color, a
 * menu position and a background call frequency. Unlike ICommandUIPropsExternInit, text and icons
 * are referenced by id rather than supplied as strings or streams.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("38E8C00C-4071-4116-A5B8-E1B8A2C9858C")]
    public interface ICommandUIPropsInit
    {
        [DispId(1610678272)]
        int HRessource { set; }

        [DispId(1610678273)]
        string RessourceDLL
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(1610678274)]
        int StringID { set; }

        [DispId(1610678275)]
        int IconID { set; }

        [DispId(1610678276)]
        int dFlagsDisable { set; }

        [DispId(1610678277)]
        int ToolTipID { set; }

        [DispId(1610678278)]
        string WellKnownName
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(1610678279)]
        int PreferedCmdID { set; }

        [DispId(1610678280)]
        EnumPictureType PictureType { set; }

        [DispId(1610678281)]
        uint MaskColor { set; }

        [DispId(1610678282)]
        IMenuPos MenuPos
        {
            [param: In, MarshalAs(UnmanagedType.Interface)] set;
        }

        [DispId(1610678283)]
        int BackgroundCallFrequency { set; }
    }
}
