/*
 * Declares a dual COM interface at the root of a user interface description. Commands, toolbars
 * and menus are each exposed as a count plus an indexed getter that returns the matching
 * definition interface. Toolbars lead on through IAPToolbarDef to their items, so a caller walks
 * the whole tree by pairing each count with its getter.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0ADADEEE-E493-4C92-AAA7-AA63DE806D95")]
    public interface IAPUserInterfaceDef
    {
        [DispId(1)]
        int GetCommandCount();

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPCommandDef GetCommandDef([In] int CommandIndex);

        [DispId(3)]
        int GetToolbarCount();

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPToolbarDef GetToolbarDef([In] int ToolbarIndex);

        [DispId(5)]
        int GetMenuCount();

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPMenuDef GetMenuDef([In] int MenuIndex);
    }
}
