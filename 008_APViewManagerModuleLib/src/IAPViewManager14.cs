/*
 * Declares a COM dual interface that managed code reaches by casting a runtime callable wrapper,
 * which queries the object for the GUID on the interface. No method has a managed body; the
 * runtime forwards each call either through the vtable slot set by declaration order or, when late
 * bound, through IDispatch using the DispId shown. Strings cross as BSTRs, bool parameters as
 * VARIANT_BOOL, and component results come back as interface pointers wrapped for managed use. No
 * method uses PreserveSig, so a failing HRESULT from the COM side surfaces as an exception rather
 * than a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APViewManagerModuleLib
{
    // IAPViewManager14 Interface
    // Extends IAPViewManager13 with the following additional methods:
    //   SetRootWnd, OnSize, RepaintView, CreateView, DestroyView,
    //   MoveToPreviousComponent, MoveToNextComponent, EditFindAdr,
    //   QueryOnoff, QueryNegate, QueryQuick, OnActivate,
    //   EditNewAdr, InsertPostCode, InsertCity, InsertBigReceiver,
    //   ShowSelectionListDlg, QueryFullText, QueryHierarchy, QueryClear,
    //   EditCutAdr, EditFieldContentsChange, EditBuildHierarchy,
    //   ViewShowMemo, EditCopyAdr, EditRestoreAdress, EditInsertAdr,
    //   ViewShowMainAndSubAdress, OnEditCmd, PreTranslateMessage,
    //   OnViewDocuments, SerializeView, SetFocusOnTarget,
    //   CreateViewFromFile, FindComponent, SetDefaultFont,
    //   SetDefaultLabelFont, ReloadViewRecord, ReloadViewTable,
    //   CreateNewEmptyView, GetRootComponent, OnViewContacts,
    //   OnInsertAutotext, OnInsertAutotextCoose, OnUpdateInsertAutotext,
    //   OnUpdateInsertAutotextCoose, SetFocusOnLastFocusComponent,
    //   InsertDocumentsEdit, InsertDocumentsDelete, InsertDocumentsNew,
    //   BuildTabOrder, GetColorTypes_Count, GetColorTypeCodeAt,
    //   GetColorTypeName, GetUserSetting_Color, SetUserSetting_Color,
    //   GetFontTypes_Count, GetFontTypeCodeAt, GetFontTypeName,
    //   GetUserSetting_FontDesc, SetUserSetting_FontDesc,
    //   OnUserSettingsChanged, OnUpdateEditCmd, GetDefaultSystemColor,
    //   GetDefaultSystemFontDesc, InsertAdditionalDelete,
    //   OnUpdateViewEdit, OnSystemSettingsChanged, UpdateRecordData,
    //   SaveUserSettings, GetFocusTargetComponent, SerializeComponentToFile,
    //   LoadComponentFromFile, SerializeComponentToString,
    //   LoadComponentFromString, SerializeComponentToClipboard,
    //   LoadComponentFromClipboard, DoUpdateUI, RequeryTable,
    //   InsertWaWiOnNewTab, EditCancelChanges, PreCloseView,
    //   IsComponentReadOnly, ClearActiveXList, AddActiveXControl,
    //   GetActiveXIndex, GetActiveXName, GetActiveXID, GetComponentByTag,
    //   GetActiveXDisplayName, get_PaletteColor, get_PaletteName,
    //   InsertActiveXOnNewTab, InsertActiveXOnNewTab2, OnTablePositionChanging,
    //   FindComponentEx, SetFocusOnTargetEx, LoadComponentCopyFromFile,
    //   LoadComponentCopyFromClipboard, LoadComponentCopyFromString,
    //   InsertOneActiveX, InsertOneUserControl, ActiveXExists,
    //   DelayedCreateComponent, GetMaximumNestingLevel

    [ComImport, Guid("DD9E2053-2322-41DC-8D16-547A288130B7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPViewManager14 : IAPViewManager13
    {
        /// <summary>
        /// ComAliasName only records the OLE_HANDLE type for type-library tools; the handle itself
        /// crosses as a plain signed 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetRootWnd([In][ComAliasName("stdole.OLE_HANDLE")] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnSize([In] uint nType, [In] int cx, [In] int cy);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void RepaintView();
        /// <summary>
        /// The [In] BSTR string is copied into a fresh BSTR for the call and freed afterwards, so
        /// nothing the callee does to it reaches the caller; the bool crosses as VARIANT_BOOL, with
        /// true sent as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void CreateView([In][MarshalAs(UnmanagedType.BStr)] string bstrViewName, [In] bool vbLoadUserSettings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void DestroyView([In] bool vbSaveUserSettings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void MoveToPreviousComponent([In] int nKeyCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void MoveToNextComponent([In] int nKeyCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void EditFindAdr([In][MarshalAs(UnmanagedType.BStr)] string bstrFindStringOrChar);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void QueryOnoff();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void QueryNegate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void QueryQuick();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void OnActivate([In] bool vbActivate);
        /// <summary>
        /// DispIds skip 13 here, and later skip 19 to 24, 28, 37 to 40, 42 to 44 and others, so
        /// late-bound callers must use the numbers exactly as declared and cannot assume a
        /// contiguous range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void EditNewAdr([In] int nHierarchyFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void InsertPostCode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void InsertCity();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void InsertBigReceiver();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        void ShowSelectionListDlg();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        void QueryFullText();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        void QueryHierarchy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        void QueryClear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        void EditCutAdr();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void EditFieldContentsChange();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        void EditBuildHierarchy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        void ViewShowMemo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
        void EditCopyAdr();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
        void EditRestoreAdress();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        void EditInsertAdr();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
        void ViewShowMainAndSubAdress();
        /// <summary>
        /// The bool result is the marshaled VARIANT_BOOL return value, so any nonzero value from
        /// the COM side reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
        bool OnEditCmd([In] int nCmdID);
        /// <summary>
        /// C# long is always 64 bits, so each of the three arguments crosses as a 64-bit integer
        /// whatever the bitness of the process.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
        bool PreTranslateMessage([In] long nMessage, [In] long nWParam, [In] long nLParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
        void OnViewDocuments();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
        void SerializeView([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName, bool vbSaveUserSettings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
        void SetFocusOnTarget([In][MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void CreateViewFromFile([In][MarshalAs(UnmanagedType.BStr)] string bstrViewFileName, [In] bool vbLoadUserSettings);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper; a null pointer
        /// comes back as null, so callers need a null check before using the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent FindComponent([In] int nPosX, [In] int nPosY);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
        void SetDefaultFont([In][MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In][MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
        void SetDefaultLabelFont([In][MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In][MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, [In] int nFontSize);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
        void ReloadViewRecord([In][MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(56)]
        void ReloadViewTable([In][MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
        void CreateNewEmptyView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetRootComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        void OnViewContacts();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(61)]
        void OnInsertAutotext([In] int nCmdID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(62)]
        void OnInsertAutotextCoose([In] int nCmdID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(63)]
        bool OnUpdateInsertAutotext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(64)]
        bool OnUpdateInsertAutotextCoose();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65)]
        void SetFocusOnLastFocusComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(66)]
        void InsertDocumentsEdit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(67)]
        void InsertDocumentsDelete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(68)]
        void InsertDocumentsNew();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(69)]
        void BuildTabOrder();
        /// <summary>
        /// The methods from here to GetUserSetting_Color fit together by signature: an int count,
        /// an index-to-code lookup that returns a BSTR, and calls that take such a code string; the
        /// font methods further down repeat the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        int GetColorTypes_Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(71)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeCodeAt([In] int iIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetColorTypeName([In][MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        /// <summary>
        /// OLE_COLOR packs red, green and blue into the low three bytes in that order from the
        /// lowest, so pure red is 0x000000FF and pure blue 0x00FF0000; a set high bit (0x80000000)
        /// marks a system color index instead, and System.Drawing.ColorTranslator.FromOle reads
        /// either form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(73)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetUserSetting_Color([In][MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In] bool vbWithSystemDefault);
        /// <summary>
        /// The lColor value uses the same OLE_COLOR layout; ColorTranslator.ToOle yields it as an
        /// int, which must be cast to uint to fit this parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(74)]
        void SetUserSetting_Color([In][MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, [In][ComAliasName("stdole.OLE_COLOR")] uint lColor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(75)]
        int GetFontTypes_Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(76)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeCodeAt([In] int iIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(77)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontTypeName([In][MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(78)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserSetting_FontDesc([In][MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In] bool vbWithSystemDefault);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(79)]
        void SetUserSetting_FontDesc([In][MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, [In][MarshalAs(UnmanagedType.BStr)] string bstrFontDesc);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
        void OnUserSettingsChanged([In][MarshalAs(UnmanagedType.BStr)] string bstrHint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
        int OnUpdateEditCmd([In] int nCmdID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(82)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetDefaultSystemColor([In][MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(83)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultSystemFontDesc([In][MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(85)]
        void InsertAdditionalDelete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(86)]
        bool OnUpdateViewEdit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(87)]
        void OnSystemSettingsChanged([In][MarshalAs(UnmanagedType.BStr)] string bstrVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(88)]
        bool UpdateRecordData([In][MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(89)]
        void SaveUserSettings();
        /// <summary>
        /// Like FindComponent, this hands back a wrapped interface pointer that is null when the
        /// COM side returns no component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(91)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetFocusTargetComponent([In][MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
        /// <summary>
        /// The component crosses as its interface pointer; passing a wrapper obtained from another
        /// method here hands the same underlying COM object back to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(92)]
        void SerializeComponentToFile([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The to-file, to-string and to-clipboard calls and the Load and LoadCopy calls that
        /// follow share one parameter shape: a component, an int child index and, for the file and
        /// string forms, a BSTR source. Each load returns a component pointer that may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(93)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromFile([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaler, so
        /// the caller owns only the managed copy; a null BSTR comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(94)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        /// <summary>
        /// newVal is a BSTR like the result of SerializeComponentToString, so a string taken from
        /// that call can be passed straight back here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(95)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromString([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In][MarshalAs(UnmanagedType.BStr)] string newVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(96)]
        void SerializeComponentToClipboard([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        /// <summary>
        /// This overload has no source argument, so the only inputs are the component pointer and
        /// the child index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(97)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentFromClipboard([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(98)]
        void DoUpdateUI([In] int CmdID, [In] bool newVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(99)]
        void RequeryTable([In][MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void InsertWaWiOnNewTab();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
        void EditCancelChanges();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
        bool PreCloseView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
        bool IsComponentReadOnly([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int Cookie);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
        void ClearActiveXList();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(107)]
        void AddActiveXControl([In][MarshalAs(UnmanagedType.BStr)] string ComponentName, [In][MarshalAs(UnmanagedType.BStr)] string ComponentID);
        /// <summary>
        /// The int result is the same kind of index that GetActiveXName, GetActiveXID and
        /// GetActiveXDisplayName take, so a caller can go from an ID string to the other values in
        /// two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(109)]
        int GetActiveXIndex([In][MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXName([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(111)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXID([In] int Index);
        /// <summary>
        /// The tag crosses as a BSTR and the result as a wrapped interface pointer, which is null
        /// when the COM side returns none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(112)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentByTag([In][MarshalAs(UnmanagedType.BStr)] string ComponentTag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(115)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveXDisplayName([In] int Index);
        /// <summary>
        /// Declared as a plain method, so C# callers write get_PaletteColor(i); SpecialName and the
        /// get_ prefix mark it as the getter of an indexed COM property at DispId 118, and the
        /// result uses the OLE_COLOR layout described above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(118)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_PaletteColor([In] int Index);
        /// <summary>
        /// This is the name getter for the same indexed palette, reached at its own DispId 119 and
        /// returned as a BSTR copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(119)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PaletteName([In] int Index);
        /// <summary>
        /// MarshalAs IUnknown passes the object's IUnknown pointer: a COM object's wrapper yields
        /// its underlying pointer, while a plain managed object is exposed through a COM callable
        /// wrapper created for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
        void InsertActiveXOnNewTab([In][MarshalAs(UnmanagedType.IUnknown)] object activeXControl,
            [In][MarshalAs(UnmanagedType.BStr)] string tabName,
            [In][MarshalAs(UnmanagedType.BStr)] string ControlGUID);
        /// <summary>
        /// This form adds a fourth argument and has its own DispId 121, so both forms stay callable
        /// side by side and neither replaces the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
        void InsertActiveXOnNewTab2([In][MarshalAs(UnmanagedType.IUnknown)] object activeXControl,
            [In][MarshalAs(UnmanagedType.BStr)] string tabName,
            [In][MarshalAs(UnmanagedType.BStr)] string forcusTargetName,
            [In][MarshalAs(UnmanagedType.BStr)] string ControlGUID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(122)]
        bool OnTablePositionChanging([In] int nTableIndex);
        /// <summary>
        /// The extra bool crosses as VARIANT_BOOL; otherwise this behaves like FindComponent,
        /// including the null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent FindComponentEx([In] int nPosX, [In] int nPosY, [In] bool bIgnorePredefinedComponents);
        /// <summary>
        /// Unlike SetFocusOnTarget, which returns void and can report trouble only through an
        /// exception, this variant also returns a VARIANT_BOOL result to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(124)]
        bool SetFocusOnTargetEx([In][MarshalAs(UnmanagedType.BStr)] string TargetName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(125)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentCopyFromFile([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(126)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentCopyFromClipboard([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(127)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent LoadComponentCopyFromString([In][MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int ChildIndex, [In][MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// Three of the four arguments are BSTR strings of one type, so the compiler cannot catch
        /// swapped ComponentID, Name and DisplayName values; argument order must follow the
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(128)]
        int InsertOneActiveX([In] int Flags, [In][MarshalAs(UnmanagedType.BStr)] string ComponentID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string DisplayName);
        /// <summary>
        /// Six of the seven arguments are strings, each converted to its own BSTR for the call, so
        /// positional order is the only guard against mixing them up.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(129)]
        int InsertOneUserControl([In] int Flags, [In][MarshalAs(UnmanagedType.BStr)] string csComponentId, [In][MarshalAs(UnmanagedType.BStr)] string csAssemblyLocation, [In][MarshalAs(UnmanagedType.BStr)] string AssemblyName, [In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string DisplayName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(130)]
        bool ActiveXExists([In][MarshalAs(UnmanagedType.BStr)] string ComponentID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(131)]
        bool DelayedCreateComponent([In][MarshalAs(UnmanagedType.BStr)] string TargetName);
        /// <summary>
        /// This is the last declared member with the highest DispId, 132; because vtable slots
        /// follow declaration order, new members must go after it, since inserting or reordering
        /// members above would shift the slots that existing vtable callers rely on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(132)]
        int GetMaximumNestingLevel();
    }
}
