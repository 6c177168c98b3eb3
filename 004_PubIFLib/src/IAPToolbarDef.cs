/*
 * Declares a dual COM interface that reads a toolbar's name and active flag. Its items are counted
 * by GetItemCount and fetched by index as IAPToolbarItemDef.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("CAACBBF1-D71A-42F1-A424-31A09DD1CBCA")]
    public interface IAPToolbarDef
    {
        [DispId(1)]
        int GetItemCount();

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPToolbarItemDef GetToolbarItemDef([In] int ItemIndex);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();

        /// <summary>
        /// The dispatch id jumps from 3 to 8. Late-bound callers look members up by these ids, so
        /// do not renumber them.
        /// </summary>
        [DispId(8)]
        bool GetActive();
    }
}
