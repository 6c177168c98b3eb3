/*
 * Declares the COM contract for a native grid control, covering capability queries, write-only
 * colour and header-font settings, column definition, filtering and querying, data-source binding,
 * key handling and identification. Events reach a _IAPVCTableControlEvents sink that is registered
 * with SubscribeEvent and removed with UnSubscribeEvent. Members are called by vtable position, so
 * their declaration order must not change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport, Guid("49AEFA9F-7D40-4818-B7A3-AF5CC87E07AF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcTableControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TableOptionSupported([In] APVCTableControlSupports eQuestion);
        /// <summary>
        /// OLE_COLOR is carried as a 32-bit unsigned value, and these setter-only properties cannot
        /// be read back through this interface.
        /// </summary>
        [DispId(2), ComAliasName("stdole.OLE_COLOR")]
        uint AlternateColor { [param: In, ComAliasName("stdole.OLE_COLOR")] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3), ComAliasName("stdole.OLE_COLOR")]
        uint QueriedRecordColor { [param: In, ComAliasName("stdole.OLE_COLOR")] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4), ComAliasName("stdole.OLE_COLOR")]
        uint SelectionColor { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(5), ComAliasName("stdole.OLE_COLOR")]
        uint ReadOnlyColor { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(6), ComAliasName("stdole.OLE_COLOR")]
        uint SortColumnColor { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(7)]
        string HeaderFontDescriptor { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ColumnsNeeded();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginColumnUpdate();
        /// <summary>
        /// AddColumn and RemoveColumn return a bool retval, so a rejected column shows up as false,
        /// while a failing HRESULT from the native call throws instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddColumn([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string LogicalColumnName, [In, MarshalAs(UnmanagedType.BStr)] string Alignment, [In, MarshalAs(UnmanagedType.BStr)] string HeaderCaption, [In] int ColumnWidth, [In] bool WidthIsFixed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RemoveColumn([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EndColumnUpdate();
        [DispId(13)]
        bool PopupDialogMode { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilter([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryOn([In] bool newVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentId();
        [DispId(0x11)]
        string SettingsKey { [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x12)]
        bool DisableRecordChangeEvents { [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Sink is marshalled as a COM interface pointer, so the managed object must be visible to
        /// COM as _IAPVCTableControlEvents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SubscribeEvent([In, MarshalAs(UnmanagedType.Interface)] _IAPVCTableControlEvents Sink);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnSubscribeEvent([MarshalAs(UnmanagedType.Interface), In] _IAPVCTableControlEvents Sink);
        /// <summary>
        /// DataSourceHandle (an int) and DataSourceName (a BSTR) are the only properties here with
        /// both a getter and a setter.
        /// </summary>
        [DispId(0x15)]
        int DataSourceHandle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x16)]
        string DataSourceName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// keycode is a plain int and the modifier states are separate bools, while the bool result
        /// is the native retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ProcessKey([In] int keycode, [In] bool ShiftPressed, [In] bool ctrlPressed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadDefaultSettings();
        /// <summary>
        /// The three ID and name getters return BSTRs that are converted to managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGridID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMasterGridID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGridName();
    }
}
