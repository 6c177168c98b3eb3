/*
 * Declares a managed binding to a native COM view manager object, so .NET code can drive it
 * without managed logic of its own. Callers pass it the host window and size and activation
 * changes, create or destroy views, run edit and query commands, serialize view components, and
 * read or write color and font settings. Every member is a runtime-implemented stub, so each call
 * goes straight into the COM object with arguments marshaled as the attributes specify. A failing
 * HRESULT is raised as an exception, and each declared return type is filled from the native
 * out-retval value.
 */
namespace APViewManagerModuleLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime asks for when a COM object is cast to this type, so
    /// it must match the native interface exactly. FDual with FDispatchable means the object can be
    /// called through its vtable and through IDispatch. The runtime uses the vtable path and
    /// assigns slots in declaration order, so inserting, removing or reordering members shifts
    /// every later slot and sends calls to the wrong native method. DispIds matter only for
    /// late-bound IDispatch callers. This interface extends IAPViewManager10.
    /// </summary>
    [ComImport, Guid("0561C00C-BA9B-46AE-AB97-360F3C55935B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPViewManager11 : IAPViewManager10
    {
        /// <summary>
        /// The handle crosses as a 32-bit int under the OLE_HANDLE alias. A caller holding an
        /// IntPtr must narrow it first, and IntPtr.ToInt32 throws OverflowException in a 64-bit
        /// process if the value is outside the int range.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetRootWnd([In, ComAliasName("stdole.OLE_HANDLE")] int hWnd);
        /// <summary>
        /// nType is unsigned while cx and cy are signed 32-bit values, and all three are passed
        /// through unchanged with no checks on the managed side.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnSize([In] uint nType, [In] int cx, [In] int cy);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RepaintView();
        /// <summary>
        /// The string is marshaled as a BSTR that exists only for the call. On a COM interface a
        /// bool defaults to VARIANT_BOOL, so true arrives as -1 and false as 0.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CreateView([In, MarshalAs(UnmanagedType.BStr)] string bstrViewName, [In] bool vbLoadUserSettings);
        /// <summary>
        /// Takes a save flag, the counterpart of the load flag on CreateView and
        /// CreateViewFromFile, and marshals it as a VARIANT_BOOL the same way.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DestroyView([In] bool vbSaveUserSettings);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MoveToPreviousComponent([In] int nKeyCode);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MoveToNextComponent([In] int nKeyCode);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditFindAdr([In, MarshalAs(UnmanagedType.BStr)] string bstrFindStringOrChar);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryOnoff();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryNegate();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryQuick();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnActivate([In] bool vbActivate);
        /// <summary>
        /// DispIds skip numbers here and further down, such as 13 and 19 to 24. They must stay
        /// exactly as the type library defines them, because renumbering to close the gaps breaks
        /// late-bound calls.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditNewAdr([In] int nHierarchyFlag);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertPostCode();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertCity();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertBigReceiver();
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowSelectionListDlg();
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryFullText();
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryHierarchy();
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void QueryClear();
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditCutAdr();
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditFieldContentsChange();
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditBuildHierarchy();
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ViewShowMemo();
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditCopyAdr();
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditRestoreAdress();
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditInsertAdr();
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ViewShowMainAndSubAdress();
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool OnEditCmd([In] int nCmdID);
        [DispId(45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool PreTranslateMessage([In] long nMessage, [In] long nWParam, [In] long nLParam);
        [DispId(46), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnViewDocuments();
        [DispId(48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SerializeView([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, bool vbSaveUserSettings);
        [DispId(49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocusOnTarget([In, MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CreateViewFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrViewFileName, [In] bool vbLoadUserSettings);
        [DispId(52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent FindComponent([In] int nPosX, [In] int nPosY);
        /// <summary>
        /// SetDefaultFont and SetDefaultLabelFont share one signature of two BSTRs and an int size,
        /// and differ only in their DispId and vtable slot.
        /// </summary>
        [DispId(53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetDefaultFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [DispId(54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetDefaultLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [DispId(55), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ReloadViewRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ReloadViewTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CreateNewEmptyView();
        [DispId(59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetRootComponent();
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnViewContacts();
        [DispId(61), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnInsertAutotext([In] int nCmdID);
        [DispId(62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnInsertAutotextCoose([In] int nCmdID);
        [DispId(63), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool OnUpdateInsertAutotext();
        [DispId(64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool OnUpdateInsertAutotextCoose();
        [DispId(65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocusOnLastFocusComponent();
        [DispId(66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertDocumentsEdit();
        [DispId(67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertDocumentsDelete();
        [DispId(68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertDocumentsNew();
        [DispId(69), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BuildTabOrder();
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetColorTypes_Count();
        [DispId(71), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeCodeAt([In] int iIndex);
        [DispId(72), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeName([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        /// <summary>
        /// OLE_COLOR is carried as an unsigned 32-bit value. To get a System.Drawing.Color, cast it
        /// to int and call ColorTranslator.FromOle. For example, 0x000000FF becomes red, because an
        /// RGB OLE_COLOR keeps red in the low byte.
        /// </summary>
        [DispId(73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetUserSetting_Color([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In] bool vbWithSystemDefault);
        /// <summary>
        /// Takes the same code string and OLE_COLOR encoding that GetUserSetting_Color returns, so
        /// a value read there can be written back here unchanged.
        /// </summary>
        [DispId(74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetUserSetting_Color([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In, ComAliasName("stdole.OLE_COLOR")] uint lColor);
        /// <summary>
        /// The font methods that follow mirror the color methods: a count, a code by index, a name
        /// by code, and get and set for the user setting. Font values travel as description strings
        /// instead of OLE_COLOR numbers.
        /// </summary>
        [DispId(75), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetFontTypes_Count();
        [DispId(76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeCodeAt([In] int iIndex);
        [DispId(77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeName([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [DispId(78), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserSetting_FontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In] bool vbWithSystemDefault);
        [DispId(79), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetUserSetting_FontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontDesc);
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnUserSettingsChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrHint);
        /// <summary>
        /// This returns a plain int, whereas OnEditCmd returns a bool for the same nCmdID
        /// parameter, so callers must not treat the two results alike.
        /// </summary>
        [DispId(81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int OnUpdateEditCmd([In] int nCmdID);
        [DispId(82), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetDefaultSystemColor([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        [DispId(83), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultSystemFontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        /// <summary>
        /// The empty parameter list means the native method needs nothing from the caller. Any
        /// effect it has depends on state the object already holds.
        /// </summary>
        [DispId(85), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertAdditionalDelete();
        [DispId(86), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool OnUpdateViewEdit();
        [DispId(87), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnSystemSettingsChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
        [DispId(88), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool UpdateRecordData([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(89), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SaveUserSettings();
        [DispId(91), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetFocusTargetComponent([In, MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        /// <summary>
        /// Three serialize and load pairs follow, for a file, a string and the clipboard. Each
        /// serializer takes a component, and each loader takes a component plus an int ChildIndex
        /// and returns a new IAPViewComponent wrapper, which may be null.
        /// </summary>
        [DispId(92), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(93), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromFile([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The serialized form comes back as a managed string built from the native BSTR. The
        /// runtime frees that BSTR after the copy, so the caller owns only the managed string.
        /// </summary>
        [DispId(94), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(95), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromString([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(96), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SerializeComponentToClipboard([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(97), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromClipboard([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex);
        /// <summary>
        /// CmdID and the bool newVal are passed one to one, with newVal marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DoUpdateUI([In] int CmdID, [In] bool newVal);
        [DispId(99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RequeryTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertWaWiOnNewTab();
        [DispId(101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EditCancelChanges();
        /// <summary>
        /// Returns the native VARIANT_BOOL as a managed bool, following the same true and false
        /// rule as OnEditCmd.
        /// </summary>
        [DispId(102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool PreCloseView();
        /// <summary>
        /// Cookie is a plain int passed unchanged alongside the component wrapper. The interface
        /// places no constraint on its value.
        /// </summary>
        [DispId(104), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsComponentReadOnly([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int Cookie);
        /// <summary>
        /// The ActiveX members work together: entries are added by name and ID, GetActiveXIndex
        /// maps an ID to an int, and name, ID and display name are read back by that index.
        /// </summary>
        [DispId(106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearActiveXList();
        [DispId(107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddActiveXControl([In, MarshalAs(UnmanagedType.BStr)] string ComponentName, [In, MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [DispId(109), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetActiveXIndex([In, MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXName([In] int Index);
        [DispId(111), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXID([In] int Index);
        [DispId(112), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentByTag([In, MarshalAs(UnmanagedType.BStr)] string ComponentTag);
        [DispId(115), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXDisplayName([In] int Index);
        /// <summary>
        /// SpecialName with the get_ prefix marks this as an accessor of an indexed type library
        /// property. C# does not turn it into a property, so callers invoke get_PaletteColor(index)
        /// as an ordinary method. The result is an OLE_COLOR like GetUserSetting_Color.
        /// </summary>
        [DispId(118), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_PaletteColor([In] int Index);
        /// <summary>
        /// Uses the same int index as get_PaletteColor and returns the matching name as a BSTR
        /// converted to a managed string.
        /// </summary>
        [DispId(119), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PaletteName([In] int Index);
        /// <summary>
        /// The object is marshaled as IUnknown. An existing COM wrapper passes its underlying
        /// pointer, while a plain managed object is exposed through a COM callable wrapper. Both
        /// string parameters are passed as BSTRs for the duration of the call.
        /// </summary>
        [DispId(120), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertActiveXOnNewTab([In, MarshalAs(UnmanagedType.IUnknown)] object activeXControl, [In, MarshalAs(UnmanagedType.BStr)] string tabName, [In, MarshalAs(UnmanagedType.BStr)] string ControlGUID);
    }
}
