/*
 * Declares the managed form of a COM interface, found by its GUID, through which .NET code drives
 * an unmanaged view manager. It covers windows, views, commands, color and font settings,
 * component serialization and ActiveX registration. Nothing here has a body: the runtime forwards
 * each call to the COM object, either through its vtable or through IDispatch using the DispId
 * numbers. Strings travel as BSTRs, bool values as VARIANT_BOOL and interfaces as COM pointers.
 * Because no member uses PreserveSig, a failing HRESULT from the object is raised as an exception
 * rather than returned.
 */
using System;
using System.Runtime.InteropServices;

namespace APViewManagerModuleLib
{
    /// <summary>
    /// ComImport means the runtime supplies no implementation, and casting a COM wrapper to this
    /// type sends QueryInterface with this GUID, which throws InvalidCastException if the object
    /// lacks it. With no InterfaceType attribute the interface is treated as dual. Vtable calls
    /// follow declaration order, so reordering or inserting members sends calls to the wrong native
    /// method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("AF23C00C-F72A-4741-B886-313FE3AD0975")]
    public interface IAPViewManager12 : APViewManagerModuleLib.IAPViewManager11
    {
        /// <summary>
        /// The DispId numbers are what late-bound callers use, so changing one redirects those
        /// calls. Gaps such as 13 or 19 to 24 just mean no member with that number is declared
        /// here.
        /// </summary>
        [DispId(1)]
        void SetRootWnd([In, ComAliasName("stdole.OLE_HANDLE")] int hWnd);
        [DispId(2)]
        void OnSize([In] uint nType, [In] int cx, [In] int cy);
        [DispId(3)]
        void RepaintView();
        /// <summary>
        /// The bool flags here and throughout travel as VARIANT_BOOL, the default for bool on COM
        /// interface methods, so true becomes -1 on the native side.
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
        [DispId(14)]
        void EditNewAdr([In] int nHierarchyFlag);
        [DispId(15)]
        void InsertPostCode();
        [DispId(16)]
        void InsertCity();
        [DispId(17)]
        void InsertBigReceiver();
        [DispId(18)]
        void ShowSelectionListDlg();
        [DispId(25)]
        void QueryFullText();
        [DispId(26)]
        void QueryHierarchy();
        [DispId(27)]
        void QueryClear();
        [DispId(29)]
        void EditCutAdr();
        [DispId(30)]
        void EditFieldContentsChange();
        [DispId(31)]
        void EditBuildHierarchy();
        [DispId(32)]
        void ViewShowMemo();
        [DispId(33)]
        void EditCopyAdr();
        [DispId(34)]
        void EditRestoreAdress();
        [DispId(35)]
        void EditInsertAdr();
        [DispId(36)]
        void ViewShowMainAndSubAdress();
        /// <summary>
        /// A bool result is the method's retval out-parameter; the runtime reads the HRESULT itself
        /// and returns only this value.
        /// </summary>
        [DispId(41)]
        bool OnEditCmd([In] int nCmdID);
        /// <summary>
        /// C# long is 64 bits on every platform, so each of these three arguments is passed as a
        /// 64-bit integer whatever the process bitness.
        /// </summary>
        [DispId(45)]
        bool PreTranslateMessage([In] long nMessage, [In] long nWParam, [In] long nLParam);
        [DispId(46)]
        void OnViewDocuments();
        [DispId(48)]
        void SerializeView([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, bool vbSaveUserSettings);
        [DispId(49)]
        void SetFocusOnTarget([In, MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        [DispId(50)]
        void CreateViewFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrViewFileName, [In] bool vbLoadUserSettings);
        /// <summary>
        /// A null interface pointer from the object comes back as null, so the caller must check
        /// the result before using it.
        /// </summary>
        [DispId(52)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent FindComponent([In] int nPosX, [In] int nPosY);
        [DispId(53)]
        void SetDefaultFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [DispId(54)]
        void SetDefaultLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [DispId(55)]
        void ReloadViewRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(56)]
        void ReloadViewTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(57)]
        void CreateNewEmptyView();
        [DispId(59)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetRootComponent();
        [DispId(60)]
        void OnViewContacts();
        [DispId(61)]
        void OnInsertAutotext([In] int nCmdID);
        [DispId(62)]
        void OnInsertAutotextCoose([In] int nCmdID);
        [DispId(63)]
        bool OnUpdateInsertAutotext();
        [DispId(64)]
        bool OnUpdateInsertAutotextCoose();
        [DispId(65)]
        void SetFocusOnLastFocusComponent();
        [DispId(66)]
        void InsertDocumentsEdit();
        [DispId(67)]
        void InsertDocumentsDelete();
        [DispId(68)]
        void InsertDocumentsNew();
        [DispId(69)]
        void BuildTabOrder();
        /// <summary>
        /// Count-then-index pairs like this one do no range checking on the managed side. An
        /// out-of-range iIndex is handled by the COM object, and any failing HRESULT arrives as a
        /// COMException.
        /// </summary>
        [DispId(70)]
        int GetColorTypes_Count();
        [DispId(71)][return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeCodeAt([In] int iIndex);
        [DispId(72)][return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeName([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        /// <summary>
        /// ComAliasName only records the type-library alias in metadata. The color itself is
        /// marshaled as a plain 32-bit unsigned value.
        /// </summary>
        [DispId(73)][return: ComAliasName("stdole.OLE_COLOR")]
        uint GetUserSetting_Color([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In] bool vbWithSystemDefault);
        [DispId(74)]
        void SetUserSetting_Color([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In, ComAliasName("stdole.OLE_COLOR")] uint lColor);
        [DispId(75)]
        int GetFontTypes_Count();
        [DispId(76)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeCodeAt([In] int iIndex);
        [DispId(77)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeName([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [DispId(78)][return: MarshalAs(UnmanagedType.BStr)]
        string GetUserSetting_FontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In] bool vbWithSystemDefault);
        [DispId(79)]
        void SetUserSetting_FontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontDesc);
        [DispId(80)]
        void OnUserSettingsChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrHint);
        /// <summary>
        /// Unlike OnEditCmd, this returns an int rather than a bool, so callers receive the raw
        /// number the object produces.
        /// </summary>
        [DispId(81)]
        int OnUpdateEditCmd([In] int nCmdID);
        [DispId(82)][return: ComAliasName("stdole.OLE_COLOR")]
        uint GetDefaultSystemColor([In, MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        [DispId(83)][return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultSystemFontDesc([In, MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [DispId(85)]
        void InsertAdditionalDelete();
        [DispId(86)]
        bool OnUpdateViewEdit();
        [DispId(87)]
        void OnSystemSettingsChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
        [DispId(88)]
        bool UpdateRecordData([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(89)]
        void SaveUserSettings();
        [DispId(91)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetFocusTargetComponent([In, MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        /// <summary>
        /// The serialize and load members come in file, string and clipboard pairs. Each Load
        /// variant takes a component, a ChildIndex and a source, and returns a component interface
        /// that may come back null.
        /// </summary>
        [DispId(92)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(93)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentFromFile([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [In] int ChildIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The result is a freshly marshaled managed string; the runtime frees the native BSTR
        /// after copying it.
        /// </summary>
        [DispId(94)][return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        [DispId(95)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentFromString([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [In] int ChildIndex, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(96)]
        void SerializeComponentToClipboard([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        [DispId(97)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentFromClipboard([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [In] int ChildIndex);
        [DispId(98)]
        void DoUpdateUI([In] int CmdID, [In] bool newVal);
        [DispId(99)]
        void RequeryTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(100)]
        void InsertWaWiOnNewTab();
        [DispId(101)]
        void EditCancelChanges();
        [DispId(102)]
        bool PreCloseView();
        /// <summary>
        /// Cookie is passed through as a plain int alongside the component pointer; nothing on the
        /// managed side interprets it.
        /// </summary>
        [DispId(104)]
        bool IsComponentReadOnly([In, MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [In] int Cookie);
        [DispId(106)]
        void ClearActiveXList();
        /// <summary>
        /// The ActiveX members below index the list by int, and ComponentID is the string that
        /// GetActiveXIndex takes back.
        /// </summary>
        [DispId(107)]
        void AddActiveXControl([In, MarshalAs(UnmanagedType.BStr)] string ComponentName, [In, MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [DispId(109)]
        int GetActiveXIndex([In, MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [DispId(110)][return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXName([In] int Index);
        [DispId(111)][return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXID([In] int Index);
        [DispId(112)][return: MarshalAs(UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetComponentByTag([In, MarshalAs(UnmanagedType.BStr)] string ComponentTag);
        [DispId(115)][return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXDisplayName([In] int Index);
        /// <summary>
        /// The palette accessors are declared as plain methods, not a C# property, so callers
        /// invoke them with parentheses and an index.
        /// </summary>
        [DispId(118)][return: ComAliasName("stdole.OLE_COLOR")]
        uint get_PaletteColor([In] int Index);
        [DispId(119)][return: MarshalAs(UnmanagedType.BStr)]
        string get_PaletteName([In] int Index);
        /// <summary>
        /// An object marshaled as IUnknown may be any COM object or managed object. A managed one
        /// is exposed through a COM-callable wrapper, and the runtime passes that wrapper's
        /// IUnknown pointer.
        /// </summary>
        [DispId(120)]
        void InsertActiveXOnNewTab([In, MarshalAs(UnmanagedType.IUnknown)] object activeXControl, [In, MarshalAs(UnmanagedType.BStr)] string tabName, [In, MarshalAs(UnmanagedType.BStr)] string ControlGUID);
        /// <summary>
        /// This takes the same arguments as InsertActiveXOnNewTab with one extra string placed
        /// before ControlGUID. Argument order matters for both vtable and dispatch calls.
        /// </summary>
        [DispId(121)]
        void InsertActiveXOnNewTab2([In, MarshalAs(UnmanagedType.IUnknown)] object activeXControl, [In, MarshalAs(UnmanagedType.BStr)] string tabName, [In, MarshalAs(UnmanagedType.BStr)] string forcusTargetName, [In, MarshalAs(UnmanagedType.BStr)] string ControlGUID);
        /// <summary>
        /// The bool result is a VARIANT_BOOL retval, and nTableIndex is sent as a 32-bit int.
        /// </summary>
        [DispId(122)]
        bool OnTablePositionChanging([In] int nTableIndex);
    }
}
