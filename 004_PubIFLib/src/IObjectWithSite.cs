/*
 * Redeclares the standard COM IObjectWithSite interface under its well-known GUID. SetSite gives
 * the object its container. GetSite queries that site for riid and returns a raw pointer that the
 * caller must release.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("FC4801A3-2BA9-11CF-A229-00AA003D7352")]
    public interface IObjectWithSite
    {
        void SetSite([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkSite);
        void GetSite([In] ref System.Guid riid, [Out] out IntPtr ppvSite);
    }
}
