/*
 * Declares an IUnknown-based COM interface through which a host reads a control's size limits and
 * vertical-expanding flag and writes its colors and font descriptors. Size values are read-only
 * and appearance values are write-only, so the two directions cannot be swapped without changing
 * the COM contract.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C164F63F-24AF-4990-8682-AB206F131A98")]
    public interface IVcAppearance
    {
        [DispId(1)]
        int MinimumWidth { get; }

        [DispId(2)]
        int MinimumHeight { get; }

        [DispId(3)]
        int MaximumWidth { get; }

        [DispId(4)]
        int MaximumHeight { get; }

        /// <summary>
        /// ComAliasName exports the uint as OLE_COLOR, so the value follows OLE color encoding,
        /// which can also carry a system color index.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR")]
        [DispId(5)]
        uint BackgroundColor
        {
            [param: In, ComAliasName("stdole.OLE_COLOR")] set;
        }

        [ComAliasName("stdole.OLE_COLOR")]
        [DispId(6)]
        uint ForegroundColor
        {
            [param: In, ComAliasName("stdole.OLE_COLOR")] set;
        }

        [DispId(7)]
        bool VerticalExpanding { get; }

        [DispId(8)]
        string FontDescriptor
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(9)]
        string LabelFontDescriptor
        {
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// The dispatch id jumps from 9 to 22. Keep the ids as given, because closing the gap would
        /// change the exported ids.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR")]
        [DispId(22)]
        uint LabelForegroundColor
        {
            [param: In, ComAliasName("stdole.OLE_COLOR")] set;
        }
    }
}
