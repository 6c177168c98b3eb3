/*
 * Declares a COM-imported dual interface that managed code uses to call a native view manager
 * object, extending IAPViewManager12. The interface holds no logic: each call goes through the COM
 * object's vtable, or through IDispatch::Invoke using the DispId on the member. Strings cross as
 * BSTRs and booleans as VARIANT_BOOL. Component arguments and results are IAPViewComponent
 * interface pointers, and colours are OLE_COLOR values held in uint. Several groups work together
 * by shared keys: type codes link the colour and font members, index or ID strings link the
 * ActiveX list members, and a parent component plus a child index link the component serialize and
 * load members.
 */
namespace APViewManagerModuleLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// ComImport tells the runtime that this interface is defined by COM and not by managed code.
    /// The runtime then requires the Guid attribute and uses it when it queries a COM object for
    /// this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BA81DFFC-5A3C-4FD8-9234-19F6380E5123")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAPViewManager13 : APViewManagerModuleLib.IAPViewManager12 {
        
        /// <summary>
        /// The OLE_HANDLE alias marks the value as a handle in the type library, but it crosses as
        /// a 32-bit int. None of these members sets PreserveSig, so a failing HRESULT from any call
        /// surfaces as a COMException instead of a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetRootWnd([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hWnd);
        
        /// <summary>
        /// nType is unsigned, while cx and cy are signed 32-bit values. All three are passed by
        /// value and nothing comes back, so the caller learns nothing about the outcome unless an
        /// exception is thrown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnSize([System.Runtime.InteropServices.In()] uint nType, [System.Runtime.InteropServices.In()] int cx, [System.Runtime.InteropServices.In()] int cy);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Any effect is visible only through the COM
        /// object's own state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void RepaintView();
        
        /// <summary>
        /// A null bstrViewName is marshaled as a null BSTR. vbLoadUserSettings becomes
        /// VARIANT_BOOL, so true arrives natively as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void CreateView([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrViewName, [System.Runtime.InteropServices.In()] bool vbLoadUserSettings);
        
        /// <summary>
        /// Takes only a boolean, so the view it acts on is whichever one the COM object currently
        /// holds, not one named by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void DestroyView([System.Runtime.InteropServices.In()] bool vbSaveUserSettings);
        
        /// <summary>
        /// MoveToPreviousComponent and MoveToNextComponent have the same shape: one int key code
        /// and no result, so the caller cannot tell from the call whether anything moved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void MoveToPreviousComponent([System.Runtime.InteropServices.In()] int nKeyCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void MoveToNextComponent([System.Runtime.InteropServices.In()] int nKeyCode);
        
        /// <summary>
        /// The single string parameter is marshaled as a BSTR; a null string is sent as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void EditFindAdr([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFindStringOrChar);
        
        /// <summary>
        /// QueryOnoff, QueryNegate and QueryQuick take no arguments and return nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void QueryOnoff();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void QueryNegate();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void QueryQuick();
        
        /// <summary>
        /// The flag arrives natively as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void OnActivate([System.Runtime.InteropServices.In()] bool vbActivate);
        
        /// <summary>
        /// nHierarchyFlag is passed unchanged as a 32-bit int; any meaning of its values is defined
        /// by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void EditNewAdr([System.Runtime.InteropServices.In()] int nHierarchyFlag);
        
        /// <summary>
        /// The three Insert methods in this group take no arguments, so anything they insert is
        /// decided by the COM object's current state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void InsertPostCode();
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void InsertCity();
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void InsertBigReceiver();
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void ShowSelectionListDlg();
        
        /// <summary>
        /// QueryFullText, QueryHierarchy and QueryClear take no arguments and return nothing, like
        /// the earlier Query members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void QueryFullText();
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void QueryHierarchy();
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void QueryClear();
        
        /// <summary>
        /// The Edit and View members from here to DispId 36 all take no arguments and return void.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void EditCutAdr();
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void EditFieldContentsChange();
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void EditBuildHierarchy();
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void ViewShowMemo();
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        void EditCopyAdr();
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void EditRestoreAdress();
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void EditInsertAdr();
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void ViewShowMainAndSubAdress();
        
        /// <summary>
        /// The native method's [out, retval] VARIANT_BOOL becomes this bool result after the
        /// HRESULT has been checked. nCmdID is the same int command ID used by OnUpdateEditCmd.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        bool OnEditCmd([System.Runtime.InteropServices.In()] int nCmdID);
        
        /// <summary>
        /// All three parameters are C# long, which is 64 bits. The native declaration must
        /// therefore use 64-bit integers for each; the runtime does not narrow them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        bool PreTranslateMessage([System.Runtime.InteropServices.In()] long nMessage, [System.Runtime.InteropServices.In()] long nWParam, [System.Runtime.InteropServices.In()] long nLParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void OnViewDocuments();
        
        /// <summary>
        /// Only the first parameter carries [In]. For by-value arguments like the boolean, the
        /// marshaling is the same either way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void SerializeView([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, bool vbSaveUserSettings);
        
        /// <summary>
        /// Returns nothing. SetFocusOnTargetEx takes the same kind of target name and also returns
        /// a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        void SetFocusOnTarget([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTargetName);
        
        /// <summary>
        /// Has the same shape as CreateView, but the first string is a file name instead of a view
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void CreateViewFromFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrViewFileName, [System.Runtime.InteropServices.In()] bool vbLoadUserSettings);
        
        /// <summary>
        /// Returns an IAPViewComponent wrapper for the component pointer. A null interface pointer
        /// comes back as null, so callers must test the result. FindComponentEx adds a flag to the
        /// same x and y.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent FindComponent([System.Runtime.InteropServices.In()] int nPosX, [System.Runtime.InteropServices.In()] int nPosY);
        
        /// <summary>
        /// Font name and style are BSTRs and the size is an int. SetDefaultLabelFont below has the
        /// identical parameter list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        void SetDefaultFont([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontStyle, [System.Runtime.InteropServices.In()] int nFontSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void SetDefaultLabelFont([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontStyle, [System.Runtime.InteropServices.In()] int nFontSize);
        
        /// <summary>
        /// ReloadViewRecord and ReloadViewTable both take a single table name string and return
        /// nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void ReloadViewRecord([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
        
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        void ReloadViewTable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        void CreateNewEmptyView();
        
        /// <summary>
        /// Returns a runtime callable wrapper. Repeated calls yielding the same COM identity get
        /// the same cached wrapper object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetRootComponent();
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        void OnViewContacts();
        
        /// <summary>
        /// OnInsertAutotext and OnInsertAutotextCoose each take an int command ID. Their OnUpdate
        /// counterparts take nothing and return a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        void OnInsertAutotext([System.Runtime.InteropServices.In()] int nCmdID);
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void OnInsertAutotextCoose([System.Runtime.InteropServices.In()] int nCmdID);
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        bool OnUpdateInsertAutotext();
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        bool OnUpdateInsertAutotextCoose();
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        void SetFocusOnLastFocusComponent();
        
        /// <summary>
        /// InsertDocumentsEdit, InsertDocumentsDelete and InsertDocumentsNew take no arguments and
        /// return nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void InsertDocumentsEdit();
        
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        void InsertDocumentsDelete();
        
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void InsertDocumentsNew();
        
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        void BuildTabOrder();
        
        /// <summary>
        /// Used with GetColorTypeCodeAt to list type codes by index. Each code returned can then be
        /// passed to GetColorTypeName, GetUserSetting_Color, SetUserSetting_Color and
        /// GetDefaultSystemColor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        int GetColorTypes_Count();
        
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetColorTypeCodeAt([System.Runtime.InteropServices.In()] int iIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetColorTypeName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint GetUserSetting_Color([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode, [System.Runtime.InteropServices.In()] bool vbWithSystemDefault);
        
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        void SetUserSetting_Color([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint lColor);
        
        /// <summary>
        /// The font members repeat the colour pattern: a count, a code at an index, a name for a
        /// code, and get and set user settings. Font values travel as description strings, not
        /// numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        int GetFontTypes_Count();
        
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFontTypeCodeAt([System.Runtime.InteropServices.In()] int iIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFontTypeName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetUserSetting_FontDesc([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode, [System.Runtime.InteropServices.In()] bool vbWithSystemDefault);
        
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        void SetUserSetting_FontDesc([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontDesc);
        
        /// <summary>
        /// The hint is a free-form BSTR whose content the interface does not define.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        void OnUserSettingsChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHint);
        
        /// <summary>
        /// Returns an int where OnEditCmd returns a bool, although both take the same int command
        /// ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        int OnUpdateEditCmd([System.Runtime.InteropServices.In()] int nCmdID);
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint GetDefaultSystemColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDefaultSystemFontDesc([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        void InsertAdditionalDelete();
        
        /// <summary>
        /// Takes no arguments; the boolean is the native [out, retval] value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        bool OnUpdateViewEdit();
        
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        void OnSystemSettingsChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrVal);
        
        /// <summary>
        /// Takes a table name, like ReloadViewTable and RequeryTable, but also returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        bool UpdateRecordData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
        
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        void SaveUserSettings();
        
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetFocusTargetComponent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTargetName);
        
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        void SerializeComponentToFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentFromFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int ChildIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SerializeComponentToString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentFromString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int ChildIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// Takes only the component; the destination is the clipboard, so no file name or string is
        /// involved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        void SerializeComponentToClipboard([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentFromClipboard([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int ChildIndex);
        
        /// <summary>
        /// Takes a command ID plus a boolean sent as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        void DoUpdateUI([System.Runtime.InteropServices.In()] int CmdID, [System.Runtime.InteropServices.In()] bool newVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        void RequeryTable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        void InsertWaWiOnNewTab();
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        void EditCancelChanges();
        
        /// <summary>
        /// Returns a bool computed by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        bool PreCloseView();
        
        /// <summary>
        /// Cookie is an int passed unchanged alongside the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        bool IsComponentReadOnly([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int Cookie);
        
        /// <summary>
        /// ClearActiveXList, AddActiveXControl, GetActiveXIndex, GetActiveXName, GetActiveXID,
        /// GetActiveXDisplayName and ActiveXExists all work on the same ActiveX list. Entries are
        /// reached by ComponentID string or by int index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        void ClearActiveXList();
        
        /// <summary>
        /// The name comes first and the ID second. Both are strings, so swapping them still
        /// compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        void AddActiveXControl([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID);
        
        /// <summary>
        /// Maps a ComponentID to the int index used by GetActiveXName, GetActiveXID and
        /// GetActiveXDisplayName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        int GetActiveXIndex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID);
        
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetActiveXName([System.Runtime.InteropServices.In()] int Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetActiveXID([System.Runtime.InteropServices.In()] int Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetComponentByTag([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentTag);
        
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetActiveXDisplayName([System.Runtime.InteropServices.In()] int Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint get_PaletteColor([System.Runtime.InteropServices.In()] int Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(119)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_PaletteName([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// activeXControl is marshaled as a raw IUnknown pointer, so any object is accepted at
        /// compile time. A managed object is wrapped in a COM callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        void InsertActiveXOnNewTab([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object activeXControl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string tabName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControlGUID);
        
        /// <summary>
        /// Inserts forcusTargetName between tabName and ControlGUID. Because all three are strings,
        /// arguments in the wrong order still compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        void InsertActiveXOnNewTab2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object activeXControl, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string tabName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string forcusTargetName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControlGUID);
        
        /// <summary>
        /// Takes an int table index and returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        bool OnTablePositionChanging([System.Runtime.InteropServices.In()] int nTableIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent FindComponentEx([System.Runtime.InteropServices.In()] int nPosX, [System.Runtime.InteropServices.In()] int nPosY, [System.Runtime.InteropServices.In()] bool bIgnorePredefinedComponents);
        
        /// <summary>
        /// Unlike SetFocusOnTarget, this returns a bool that the caller can test.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(124)]
        bool SetFocusOnTargetEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TargetName);
        
        [System.Runtime.InteropServices.DispIdAttribute(125)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentCopyFromFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int ChildIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentCopyFromClipboard([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int ChildIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent LoadComponentCopyFromString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int ChildIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// Returns an int. Flags comes first, followed by three strings whose order is fixed by
        /// position alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        int InsertOneActiveX([System.Runtime.InteropServices.In()] int Flags, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayName);
        
        /// <summary>
        /// Flags is followed by six strings: the ID, the assembly location, the assembly name, the
        /// class name, the name and the display name. All are BSTRs, so passing them out of order
        /// is not caught at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        int InsertOneUserControl([System.Runtime.InteropServices.In()] int Flags, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string csComponentId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string csAssemblyLocation, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AssemblyName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ClassName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayName);
        
        /// <summary>
        /// Takes the same ComponentID key as GetActiveXIndex and returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(130)]
        bool ActiveXExists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID);
    }
}
