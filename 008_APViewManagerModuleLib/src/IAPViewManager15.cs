/*
 * Declares a COM interface that the runtime binds to an existing COM object, so managed code can
 * call the object without any managed implementation. A caller casts a COM object to
 * IAPViewManager15, and the cast queries the object for the GUID below. Each call then goes
 * through the object's vtable, or through IDispatch with the DispId for late-bound callers.
 * Strings cross as BSTRs, component arguments and results cross as COM interface pointers, and
 * bool crosses as VARIANT_BOOL. No member uses PreserveSig, so every method reports failure
 * through its HRESULT, which the runtime turns into an exception rather than a return value.
 */
namespace APViewManagerModuleLib
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is the IID the runtime passes to QueryInterface when an object is cast to this interface.
  /// It must equal the IID the COM object implements, or the cast throws InvalidCastException.
  /// </summary>
  [Guid("E4D4DD60-296D-4993-AB46-434ABDF1EF80")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IAPViewManager15 : APViewManagerModuleLib.IAPViewManager14
  {
    
    /// <summary>
    /// The window handle arrives as a 32-bit int. The OLE_HANDLE alias only records the type
    /// library's type name and does not change how the value is marshaled.
    /// </summary>
    [DispId(1)]
    void SetRootWnd(
                    [In()] [ComAliasName("stdole.OLE_HANDLE")] int hWnd);
    
    [DispId(2)]
    void OnSize(
                [In()] uint nType, 
                [In()] int cx, 
                [In()] int cy);
    
    [DispId(3)]
    void RepaintView();
    
    /// <summary>
    /// The managed string is copied into a fresh BSTR for the call and freed afterwards, and a null
    /// string reaches COM as a null BSTR. The bool is marshaled as a VARIANT_BOOL, so true becomes
    /// -1 and false becomes 0.
    /// </summary>
    [DispId(4)]
    void CreateView(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string bstrViewName, 
                    [In()] bool vbLoadUserSettings);
    
    [DispId(5)]
    void DestroyView(
                     [In()] bool vbSaveUserSettings);
    
    [DispId(6)]
    void MoveToPreviousComponent(
                                 [In()] int nKeyCode);
    
    [DispId(7)]
    void MoveToNextComponent(
                             [In()] int nKeyCode);
    
    [DispId(8)]
    void EditFindAdr(
                     [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFindStringOrChar);
    
    [DispId(9)]
    void QueryOnoff();
    
    [DispId(10)]
    void QueryNegate();
    
    [DispId(11)]
    void QueryQuick();
    
    [DispId(12)]
    void OnActivate(
                    [In()] bool vbActivate);
    
    /// <summary>
    /// The dispatch IDs rise through the declaration but skip values, such as 13 here. IDispatch
    /// needs each ID to match the object's type library, not to be contiguous, and changing one
    /// would make late-bound calls by ID reach a different method.
    /// </summary>
    [DispId(14)]
    void EditNewAdr(
                    [In()] int nHierarchyFlag);
    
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
    /// The bool result is the method's [out, retval] value, converted from VARIANT_BOOL. The
    /// HRESULT itself never reaches the caller, and a failing one raises an exception instead of
    /// returning false.
    /// </summary>
    [DispId(41)]
    bool OnEditCmd(
                   [In()] int nCmdID);
    
    /// <summary>
    /// C# long is 64 bits wide, so each of the three values crosses the boundary as a 64-bit
    /// integer whatever the pointer size of the process.
    /// </summary>
    [DispId(45)]
    bool PreTranslateMessage(
                             [In()] long nMessage, 
                             [In()] long nWParam, 
                             [In()] long nLParam);
    
    [DispId(46)]
    void OnViewDocuments();
    
    /// <summary>
    /// The second parameter has no In attribute, but a by-value bool is marshaled inward by
    /// default, so it behaves like the In-marked bools elsewhere.
    /// </summary>
    [DispId(48)]
    void SerializeView(
                       [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, 
                       bool vbSaveUserSettings);
    
    [DispId(49)]
    void SetFocusOnTarget(
                          [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
    
    [DispId(50)]
    void CreateViewFromFile(
                            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrViewFileName, 
                            [In()] bool vbLoadUserSettings);
    
    /// <summary>
    /// The returned interface pointer is wrapped in a runtime callable wrapper. A null pointer from
    /// COM comes back as null, so callers must check the result before using it.
    /// </summary>
    [DispId(52)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent FindComponent(
                                                          [In()] int nPosX, 
                                                          [In()] int nPosY);
    
    [DispId(53)]
    void SetDefaultFont(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontName, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, 
                        [In()] int nFontSize);
    
    [DispId(54)]
    void SetDefaultLabelFont(
                             [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontName, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontStyle, 
                             [In()] int nFontSize);
    
    [DispId(55)]
    void ReloadViewRecord(
                          [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
    
    [DispId(56)]
    void ReloadViewTable(
                         [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
    
    [DispId(57)]
    void CreateNewEmptyView();
    
    [DispId(59)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent GetRootComponent();
    
    [DispId(60)]
    void OnViewContacts();
    
    [DispId(61)]
    void OnInsertAutotext(
                          [In()] int nCmdID);
    
    [DispId(62)]
    void OnInsertAutotextCoose(
                               [In()] int nCmdID);
    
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
    /// A count paired with an index accessor, such as GetColorTypeCodeAt, is how the interface
    /// exposes a list: a caller reads the count, then fetches each entry by index. The COM object
    /// decides which indexes it accepts, and if it rejects one with a failing HRESULT, the call
    /// throws.
    /// </summary>
    [DispId(70)]
    int GetColorTypes_Count();
    
    [DispId(71)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetColorTypeCodeAt(
                              [In()] int iIndex);
    
    [DispId(72)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetColorTypeName(
                            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
    
    /// <summary>
    /// The colour is an OLE_COLOR held in a 32-bit unsigned int. The alias is informational, and
    /// the value's bits pass through unchanged in both this getter and SetUserSetting_Color.
    /// </summary>
    [DispId(73)]
    [return: ComAliasName("stdole.OLE_COLOR")]
    uint GetUserSetting_Color(
                              [In()] [MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, 
                              [In()] bool vbWithSystemDefault);
    
    [DispId(74)]
    void SetUserSetting_Color(
                              [In()] [MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode, 
                              [In()] [ComAliasName("stdole.OLE_COLOR")] uint lColor);
    
    [DispId(75)]
    int GetFontTypes_Count();
    
    [DispId(76)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFontTypeCodeAt(
                             [In()] int iIndex);
    
    [DispId(77)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFontTypeName(
                           [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
    
    [DispId(78)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetUserSetting_FontDesc(
                                   [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, 
                                   [In()] bool vbWithSystemDefault);
    
    [DispId(79)]
    void SetUserSetting_FontDesc(
                                 [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode, 
                                 [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontDesc);
    
    [DispId(80)]
    void OnUserSettingsChanged(
                               [In()] [MarshalAs(UnmanagedType.BStr)] string bstrHint);
    
    /// <summary>
    /// Unlike OnEditCmd, this returns an int, so the caller gets whatever 32-bit value the COM
    /// object writes rather than a converted VARIANT_BOOL.
    /// </summary>
    [DispId(81)]
    int OnUpdateEditCmd(
                        [In()] int nCmdID);
    
    [DispId(82)]
    [return: ComAliasName("stdole.OLE_COLOR")]
    uint GetDefaultSystemColor(
                               [In()] [MarshalAs(UnmanagedType.BStr)] string bstrColorTypeCode);
    
    [DispId(83)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDefaultSystemFontDesc(
                                    [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFontTypeCode);
    
    [DispId(85)]
    void InsertAdditionalDelete();
    
    [DispId(86)]
    bool OnUpdateViewEdit();
    
    [DispId(87)]
    void OnSystemSettingsChanged(
                                 [In()] [MarshalAs(UnmanagedType.BStr)] string bstrVal);
    
    [DispId(88)]
    bool UpdateRecordData(
                          [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
    
    [DispId(89)]
    void SaveUserSettings();
    
    [DispId(91)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent GetFocusTargetComponent(
                                                                    [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTargetName);
    
    [DispId(92)]
    void SerializeComponentToFile(
                                  [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                  [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
    
    /// <summary>
    /// pComponent is passed as the COM interface pointer behind its wrapper, and null becomes a
    /// null pointer. The component returned is wrapped the same way as FindComponent's result,
    /// including the null case.
    /// </summary>
    [DispId(93)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent LoadComponentFromFile(
                                                                  [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                                                  [In()] int ChildIndex, 
                                                                  [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
    
    /// <summary>
    /// The BSTR the object returns is copied into a managed string and then freed by the runtime,
    /// and a null BSTR becomes null. The same holds for every string-returning member here.
    /// </summary>
    [DispId(94)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SerializeComponentToString(
                                      [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
    
    [DispId(95)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent LoadComponentFromString(
                                                                    [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                                                    [In()] int ChildIndex, 
                                                                    [In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
    
    [DispId(96)]
    void SerializeComponentToClipboard(
                                       [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
    
    [DispId(97)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent LoadComponentFromClipboard(
                                                                       [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                                                       [In()] int ChildIndex);
    
    [DispId(98)]
    void DoUpdateUI(
                    [In()] int CmdID, 
                    [In()] bool newVal);
    
    [DispId(99)]
    void RequeryTable(
                      [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
    
    [DispId(100)]
    void InsertWaWiOnNewTab();
    
    [DispId(101)]
    void EditCancelChanges();
    
    [DispId(102)]
    bool PreCloseView();
    
    [DispId(104)]
    bool IsComponentReadOnly(
                             [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                             [In()] int Cookie);
    
    [DispId(106)]
    void ClearActiveXList();
    
    [DispId(107)]
    void AddActiveXControl(
                           [In()] [MarshalAs(UnmanagedType.BStr)] string ComponentName, 
                           [In()] [MarshalAs(UnmanagedType.BStr)] string ComponentID);
    
    [DispId(109)]
    int GetActiveXIndex(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string ComponentID);
    
    [DispId(110)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetActiveXName(
                          [In()] int Index);
    
    [DispId(111)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetActiveXID(
                        [In()] int Index);
    
    [DispId(112)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent GetComponentByTag(
                                                              [In()] [MarshalAs(UnmanagedType.BStr)] string ComponentTag);
    
    [DispId(115)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetActiveXDisplayName(
                                 [In()] int Index);
    
    /// <summary>
    /// This is declared as an ordinary method, not a C# property, so managed callers invoke
    /// get_PaletteColor(index) by that name; the get_ prefix is simply part of the member name.
    /// </summary>
    [DispId(118)]
    [return: ComAliasName("stdole.OLE_COLOR")]
    uint get_PaletteColor(
                          [In()] int Index);
    
    [DispId(119)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_PaletteName(
                           [In()] int Index);
    
    /// <summary>
    /// The object is passed as its IUnknown pointer. For a managed object that is not already a COM
    /// wrapper, the runtime creates a COM callable wrapper and passes that instead.
    /// </summary>
    [DispId(120)]
    void InsertActiveXOnNewTab(
                               [In()] [MarshalAs(UnmanagedType.IUnknown)] object activeXControl, 
                               [In()] [MarshalAs(UnmanagedType.BStr)] string tabName, 
                               [In()] [MarshalAs(UnmanagedType.BStr)] string ControlGUID);
    
    [DispId(121)]
    void InsertActiveXOnNewTab2(
                                [In()] [MarshalAs(UnmanagedType.IUnknown)] object activeXControl, 
                                [In()] [MarshalAs(UnmanagedType.BStr)] string tabName, 
                                [In()] [MarshalAs(UnmanagedType.BStr)] string forcusTargetName, 
                                [In()] [MarshalAs(UnmanagedType.BStr)] string ControlGUID);
    
    [DispId(122)]
    bool OnTablePositionChanging(
                                 [In()] int nTableIndex);
    
    [DispId(123)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent FindComponentEx(
                                                            [In()] int nPosX, 
                                                            [In()] int nPosY, 
                                                            [In()] bool bIgnorePredefinedComponents);
    
    [DispId(124)]
    bool SetFocusOnTargetEx(
                            [In()] [MarshalAs(UnmanagedType.BStr)] string TargetName);
    
    [DispId(125)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent LoadComponentCopyFromFile(
                                                                      [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                                                      [In()] int ChildIndex, 
                                                                      [In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
    
    [DispId(126)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent LoadComponentCopyFromClipboard(
                                                                           [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                                                           [In()] int ChildIndex);
    
    [DispId(127)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APViewManagerModuleLib.IAPViewComponent LoadComponentCopyFromString(
                                                                        [In()] [MarshalAs(UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, 
                                                                        [In()] int ChildIndex, 
                                                                        [In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
    
    [DispId(128)]
    int InsertOneActiveX(
                         [In()] int Flags, 
                         [In()] [MarshalAs(UnmanagedType.BStr)] string ComponentID, 
                         [In()] [MarshalAs(UnmanagedType.BStr)] string Name, 
                         [In()] [MarshalAs(UnmanagedType.BStr)] string DisplayName);
    
    [DispId(129)]
    int InsertOneUserControl(
                             [In()] int Flags, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string csComponentId, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string csAssemblyLocation, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string AssemblyName, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string ClassName, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string Name, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string DisplayName);
    
    [DispId(130)]
    bool ActiveXExists(
                       [In()] [MarshalAs(UnmanagedType.BStr)] string ComponentID);
    
    [DispId(131)]
    bool DelayedCreateComponent(
                                [In()] [MarshalAs(UnmanagedType.BStr)] string TargetName);
    
    [DispId(132)]
    int GetMaximumNestingLevel();
    
    [DispId(133)]
    void CurrentRecordChanged(
                              [In()] int TableHandle, 
                              [In()] bool RecordQueryChanged);
    
    /// <summary>
    /// Dispatch IDs jump from 133 to 200 here. As with the other gaps, only the numbers' agreement
    /// with the object's type library matters.
    /// </summary>
    [DispId(200)]
    void InitExternalCommands(
                              [In()] bool callerIsViewEditor);
    
    /// <summary>
    /// The result comes back as a VARIANT and is converted to the managed type matching its
    /// contents, so callers must cast or inspect the returned object. An empty VARIANT becomes
    /// null.
    /// </summary>
    [DispId(201)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetActiveXIcon(
                          [In()] int Index, 
                          [In()] bool LargeIcon);
    
    [DispId(203)]
    bool GetAddressesGridFocused();
    
    [DispId(204)]
    void UpdateButtonCommands(
                              [In()] int TableHandle, 
                              [In()] bool RecalcRecordCount);
  }
}
