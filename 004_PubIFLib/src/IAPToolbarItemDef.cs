/*
 * Declares a dual COM interface that describes one toolbar item as returned by
 * IAPToolbarDef.GetToolbarItemDef: its text, command index, button style and combo box width.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("DDDB3DB3-D65B-46FD-8DF2-026A7CFFEF68")]
    public interface IAPToolbarItemDef
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetItemText();

        [DispId(3)]
        int GetItemCommandIndex();

        [DispId(4)]
        APUserInterfaceButtonStyle GetButtonStyle();

        [DispId(5)]
        int GetComboBoxWidth();
    }
}
