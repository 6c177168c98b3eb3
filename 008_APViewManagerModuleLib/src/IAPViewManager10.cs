/*
 * Declares a managed view of a COM view-manager object as a dual interface marked ComImport with a
 * fixed Guid, so the runtime forwards every call to the COM server and no managed code implements
 * it. The members cover hosting the view in a window, creating, loading and saving views, edit and
 * query commands, user color and font settings, component serialization and an ActiveX control
 * list. View components are passed in and out as IAPViewComponent references. No member uses
 * PreserveSig, so a failing HRESULT from the server becomes an exception, and declared return
 * values come from the server's retval parameter.
 */
namespace APViewManagerModuleLib

{
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// The Guid must equal the server's interface ID. FDual with FDispatchable means calls can go
    /// through the vtable or through IDispatch by DispId. Because of ComImport, the declaration
    /// order below is the vtable order, so inserting, removing or reordering members shifts every
    /// later slot and early-bound calls reach the wrong server method.
    /// </summary>
    [Guid("6cacc00c-5d7d-4c07-964d-1d573c4f791e")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IAPViewManager10
    {
        /// <summary>
        /// The OLE_HANDLE alias makes the window handle a 32-bit int, so a caller holding an IntPtr
        /// has to narrow it before the call.
        /// </summary>
        [DispId(1)]
        void SetRootWnd([In, ComAliasName("stdole.OLE_HANDLE")] int hWnd);
        [DispId(2)]
        void OnSize([In] uint nType, [In] int cx, [In] int cy);
        [DispId(3)]
        void RepaintView();
        /// <summary>
        /// Unless marked otherwise, bool parameters and returns in a COM interface marshal as
        /// VARIANT_BOOL, not as a 4-byte BOOL.
        /// </summary>
        [DispId(4)]
        void CreateView([In, MarshalAs(UnmanagedType.BStr)] string bstrViewName, [In] bool vbLoadUserSettings);
        [DispId(5)]
        void DestroyView([In] bool vbSaveUserSettings);
        [DispId(6)]
        void MoveToPreviousComponent([In] int nKeyCode);
        [DispId(7)]
        void MoveToNextComponent([In] int nKeyCode);
        [DispId(8)]
        void EditFindAdr([In, MarshalAs(UnmanagedType.BStr)] string bstrFindStringOrChar);
        [DispId(9)]
        void QueryOnoff();
        [DispId(10)]
        void QueryNegate();
        [DispId(11)]
        void QueryQuick();
        [DispId(12)]
        void OnActivate([In] bool vbActivate);
        /// <summary>
        /// DispIds jump from 12 to 14 here. Each id has to stay as the server's type library
        /// defines it, because a late-bound call with a different id runs a different method.
        /// </summary>
        [DispId(14)]
        void EditNewAdr([In] int nHierarchyFlag);
        [DispId(15)]
        void InsertPostCode();
        /// <summary>
        /// The hex and decimal ids mix freely. 0x10 is 16, which continues directly after 15.
        /// </summary>
        [DispId(0x10)]
        void InsertCity();
        [DispId(0x11)]
        void InsertBigReceiver();
        [DispId(0x12)]
        void ShowSelectionListDlg();
        [DispId(0x19)]
        void QueryFullText();
        [DispId(0x1a)]
        void QueryHierarchy();
        [DispId(0x1b)]
        void QueryClear();
        [DispId(0x1d)]
        void EditCutAdr();
        [DispId(30)]
        void EditFieldContentsChange();
        [DispId(0x1f)]
        void EditBuildHierarchy();
        [DispId(0x20)]
        void ViewShowMemo();
        [DispId(0x21)]
        void EditCopyAdr();
        [DispId(0x22)]
        void EditRestoreAdress();
        [DispId(0x23)]
        void EditInsertAdr();
        [DispId(0x24)]
        void ViewShowMainAndSubAdress();
        /// <summary>
        /// The bool result comes back through the server's retval and is not an HRESULT. Failure
        /// still shows up as an exception.
        /// </summary>
        [DispId(0x29)]
        bool OnEditCmd([In] int nCmdID);
        /// <summary>
        /// A C# long is 64 bits on every platform, so the message, wParam and lParam values travel
        /// as 64-bit integers whatever the process bitness.
        /// </summary>
        [DispId(0x2d)]
        bool PreTranslateMessage([In] long nMessage, [In] long nWParam, [In] long nLParam);
        [DispId(0x2e)]
        void OnViewDocuments();
        [DispId(0x30)]
        void SerializeView([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, bool vbSaveUserSettings);
        [DispId(0x31)]
        void SetFocusOnTarget([In, MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        [DispId(50)]
        void CreateViewFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrViewFileName, [In] bool vbLoadUserSettings);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper, and its COM
        /// reference lives until that wrapper is released or collected.
        /// </summary>
        [DispId(0x34)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent FindComponent([In] int nPosX, [In] int nPosY);
        [DispId(0x35)]
        void SetDefaultFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [DispId(0x36)]
        void SetDefaultLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [DispId(0x37)]
        void ReloadViewRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(0x38)]
        void ReloadViewTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(0x39)]
        void CreateNewEmptyView();
        [DispId(0x3b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetRootComponent();
        [DispId(60)]
        void OnViewContacts();
        [DispId(0x3d)]
        void OnInsertAutotext([In] int nCmdID);
        [DispId(0x3e)]
        void OnInsertAutotextCoose([In] int nCmdID);
        [DispId(0x3f)]
        bool OnUpdateInsertAutotext();
        [DispId(0x40)]
        bool OnUpdateInsertAutotextCoose();
        [DispId(0x41)]
        void SetFocusOnLastFocusComponent();
        [DispId(0x42)]
        void InsertDocumentsEdit();
        [DispId(0x43)]
        void InsertDocumentsDelete();
        [DispId(0x44)]
        void InsertDocumentsNew();
        [DispId(0x45)]
        void BuildTabOrder();
        /// <summary>
        /// Paired with GetColorTypeCodeAt: the count bounds the index loop, and each code it yields
        /// is the kind of value the color-type-code parameters below take.
        /// </summary>
        [DispId(70)]
        int GetColorTypes_Count();
        [DispId(0x47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeCodeAt([In] int iIndex);
        [DispId(0x48)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeName([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        /// <summary>
        /// With vbWithSystemDefault the call can fall back to a system default. The OLE_COLOR alias
        /// carries the color as an unsigned 32-bit value.
        /// </summary>
        [DispId(0x49)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetUserSetting_Color([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In] bool vbWithSystemDefault);
        [DispId(0x4a)]
        void SetUserSetting_Color([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In, ComAliasName("stdole.OLE_COLOR")] uint lColor);
        /// <summary>
        /// Mirrors the color-type pair above for fonts. Font settings are exchanged as a descriptor
        /// string rather than a font object.
        /// </summary>
        [DispId(0x4b)]
        int GetFontTypes_Count();
        [DispId(0x4c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeCodeAt([In] int iIndex);
        [DispId(0x4d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeName([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [DispId(0x4e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserSetting_FontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In] bool vbWithSystemDefault);
        [DispId(0x4f)]
        void SetUserSetting_FontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontDesc);
        [DispId(80)]
        void OnUserSettingsChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrHint);
        /// <summary>
        /// Unlike OnEditCmd, which returns bool, this returns an int, so a caller has to treat the
        /// result as a number and not as a flag.
        /// </summary>
        [DispId(0x51)]
        int OnUpdateEditCmd([In] int nCmdID);
        [DispId(0x52)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetDefaultSystemColor([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        [DispId(0x53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultSystemFontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [DispId(0x55)]
        void InsertAdditionalDelete();
        [DispId(0x56)]
        bool OnUpdateViewEdit();
        [DispId(0x57)]
        void OnSystemSettingsChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
        [DispId(0x58)]
        bool UpdateRecordData([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(0x59)]
        void SaveUserSettings();
        [DispId(0x5b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetFocusTargetComponent([In, MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        /// <summary>
        /// The file, string and clipboard methods form three parallel pairs. Each Load variant
        /// takes a component together with ChildIndex, plus the file name or string where one
        /// applies, and returns the component it produced.
        /// </summary>
        [DispId(0x5c)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x5d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromFile([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x5e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x5f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromString([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x60)]
        void SerializeComponentToClipboard([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x61)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromClipboard([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex);
        [DispId(0x62)]
        void DoUpdateUI([In] int CmdID, [In] bool newVal);
        [DispId(0x63)]
        void RequeryTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(100)]
        void InsertWaWiOnNewTab();
        [DispId(0x65)]
        void EditCancelChanges();
        [DispId(0x66)]
        bool PreCloseView();
        /// <summary>
        /// The Cookie value goes to the server unchanged. Its meaning is defined on the server
        /// side.
        /// </summary>
        [DispId(0x68)]
        bool IsComponentReadOnly([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int Cookie);
        /// <summary>
        /// ClearActiveXList, AddActiveXControl and the GetActiveX methods share one server-side
        /// list. GetActiveXIndex turns a ComponentID into the Index that the name, ID and
        /// display-name getters take.
        /// </summary>
        [DispId(0x6a)]
        void ClearActiveXList();
        [DispId(0x6b)]
        void AddActiveXControl([In, MarshalAs(UnmanagedType.BStr)] string ComponentName, [In, MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [DispId(0x6d)]
        int GetActiveXIndex([In, MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [DispId(110)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXName([In] int Index);
        [DispId(0x6f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXID([In] int Index);
        [DispId(0x70)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentByTag([In, MarshalAs(UnmanagedType.BStr)] string ComponentTag);
        [DispId(0x73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXDisplayName([In] int Index);
        /// <summary>
        /// Although the get_ prefix is typical of COM property accessors, these two are declared as
        /// plain methods, so managed callers invoke them as methods with an index and cannot use
        /// property syntax.
        /// </summary>
        [DispId(0x76)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_PaletteColor([In] int Index);
        [DispId(0x77)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PaletteName([In] int Index);
    }
}
