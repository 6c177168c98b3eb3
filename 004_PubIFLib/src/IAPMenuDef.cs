/*
 * Declares a dual COM interface, implemented outside managed code, that reads one menu entry: its
 * position string, menu text, reference command id, command index and reference offset. The DispId
 * values and the member order have to match the COM definition.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A9705913-0108-401B-B8BA-B40076351257")]
    public interface IAPMenuDef
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPosition();

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMenuText();

        [DispId(3)]
        int GetReferenceCommandId();

        [DispId(4)]
        int GetCommandIndex();

        [DispId(5)]
        int GetReferenceOffset();
    }
}
