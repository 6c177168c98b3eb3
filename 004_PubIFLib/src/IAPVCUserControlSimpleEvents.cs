/*
 * Declares a dual COM interface through which a client adds or removes an _IAPVCUserControlEvents
 * sink. The sink crosses as a COM interface pointer, so the object handed in must expose that
 * interface to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("B301375A-2167-4661-AAB9-2E0767A5063D")]
    public interface IAPVCUserControlSimpleEvents
    {
        [DispId(1)]
        void SubscribeEvent([In, MarshalAs(UnmanagedType.Interface)] _IAPVCUserControlEvents Sink);

        [DispId(2)]
        void UnSubscribeEvent([In, MarshalAs(UnmanagedType.Interface)] _IAPVCUserControlEvents Sink);
    }
}
