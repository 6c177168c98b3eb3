/*
 * Declares the COM interface, identified by its GUID, through which managed code drives a view
 * manager object that is implemented outside .NET. The runtime turns each call into either a
 * vtable call or an IDispatch invoke on that object. Strings cross as BSTRs, colors as OLE_COLOR
 * unsigned values, the root window handle as a 32-bit integer, and components as IAPViewComponent
 * interface pointers that come back wrapped in runtime callable wrappers. Several member groups
 * share keys: a count plus an index yields type codes that the name, get and set calls take, and
 * each serialize target (file, string, clipboard) has load calls that take a parent component and
 * a child index.
 */
namespace APViewManagerModuleLib
{
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// The GUID is the interface ID the runtime passes to QueryInterface when a COM object is cast to
  /// this type, so changing it makes that cast fail on existing objects. ComImport means no .NET
  /// class provides the implementation. FDual together with FDispatchable lets callers bind either
  /// early through the vtable or late through IDispatch, using the DispId numbers declared on each
  /// member.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("7B25EE56-2307-4579-A0D3-425B47037EE9")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Runtime.InteropServices.ComImport()]
  public interface IAPViewManager16 : IAPViewManager15
  {
    
    /// <summary>
    /// For a ComImport interface the CLR lays out the vtable from the members declared here, in
    /// declaration order, after the IDispatch slots. Moving, inserting or removing a method shifts
    /// every later slot and sends early-bound calls to the wrong native method. ComAliasName only
    /// records the OLE_HANDLE alias for type-library tools; the handle itself crosses as a 32-bit
    /// int.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void SetRootWnd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hWnd);
    
    /// <summary>
    /// InAttribute here and throughout marks data as flowing only from caller to object. For
    /// by-value parameters like these three numbers that is already the default, so nothing is ever
    /// written back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void OnSize([System.Runtime.InteropServices.InAttribute()] uint nType, [System.Runtime.InteropServices.InAttribute()] int cx, [System.Runtime.InteropServices.InAttribute()] int cy);
    
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void RepaintView();
    
    /// <summary>
    /// The managed string is copied into a newly allocated BSTR for the duration of the call and
    /// freed afterwards, so the object has to copy it to keep it; a null string goes across as a
    /// null BSTR. A bool with no MarshalAs marshals as a VARIANT_BOOL in COM interop.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void CreateView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrViewName, [System.Runtime.InteropServices.InAttribute()] bool vbLoadUserSettings);
    
    /// <summary>
    /// Takes only the save flag and no view name, unlike CreateView and CreateViewFromFile, which
    /// both take a name and a load flag.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void DestroyView([System.Runtime.InteropServices.InAttribute()] bool vbSaveUserSettings);
    
    /// <summary>
    /// MoveToPreviousComponent and MoveToNextComponent share the same single int argument, so a
    /// caller can route one key code to either call unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void MoveToPreviousComponent([System.Runtime.InteropServices.InAttribute()] int nKeyCode);
    
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void MoveToNextComponent([System.Runtime.InteropServices.InAttribute()] int nKeyCode);
    
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    void EditFindAdr([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFindStringOrChar);
    
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    void QueryOnoff();
    
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    void QueryNegate();
    
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    void QueryQuick();
    
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    void OnActivate([System.Runtime.InteropServices.InAttribute()] bool vbActivate);
    
    /// <summary>
    /// DispId 13 is not declared between OnActivate and this member, and the numbering skips
    /// further on as well. Late-bound callers must use the numbers exactly as written here, not
    /// positions in the list.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(14)]
    void EditNewAdr([System.Runtime.InteropServices.InAttribute()] int nHierarchyFlag);
    
    [System.Runtime.InteropServices.DispIdAttribute(15)]
    void InsertPostCode();
    
    [System.Runtime.InteropServices.DispIdAttribute(16)]
    void InsertCity();
    
    [System.Runtime.InteropServices.DispIdAttribute(17)]
    void InsertBigReceiver();
    
    [System.Runtime.InteropServices.DispIdAttribute(18)]
    void ShowSelectionListDlg();
    
    [System.Runtime.InteropServices.DispIdAttribute(25)]
    void QueryFullText();
    
    [System.Runtime.InteropServices.DispIdAttribute(26)]
    void QueryHierarchy();
    
    [System.Runtime.InteropServices.DispIdAttribute(27)]
    void QueryClear();
    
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
    /// Returns a bool marshaled as VARIANT_BOOL and converted back to a managed bool on return.
    /// OnUpdateEditCmd at DispId 81 takes the same kind of command ID but returns an int.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(41)]
    bool OnEditCmd([System.Runtime.InteropServices.InAttribute()] int nCmdID);
    
    /// <summary>
    /// Each of the three parameters is a C# long, so each is 64 bits wide in the call whatever the
    /// process bitness; the native declaration must use the same width for the arguments to line
    /// up.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(45)]
    bool PreTranslateMessage([System.Runtime.InteropServices.InAttribute()] long nMessage, [System.Runtime.InteropServices.InAttribute()] long nWParam, [System.Runtime.InteropServices.InAttribute()] long nLParam);
    
    [System.Runtime.InteropServices.DispIdAttribute(46)]
    void OnViewDocuments();
    
    /// <summary>
    /// The second parameter carries no InAttribute, but as a by-value bool it is marshaled in only,
    /// exactly like the flags elsewhere.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(48)]
    void SerializeView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, bool vbSaveUserSettings);
    
    [System.Runtime.InteropServices.DispIdAttribute(49)]
    void SetFocusOnTarget([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTargetName);
    
    [System.Runtime.InteropServices.DispIdAttribute(50)]
    void CreateViewFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrViewFileName, [System.Runtime.InteropServices.InAttribute()] bool vbLoadUserSettings);
    
    /// <summary>
    /// The returned interface pointer is wrapped in a runtime callable wrapper. A null pointer from
    /// the object arrives as null, so callers check the result before use. FindComponentEx at
    /// DispId 123 takes the same coordinates plus a flag.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(52)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent FindComponent([System.Runtime.InteropServices.InAttribute()] int nPosX, [System.Runtime.InteropServices.InAttribute()] int nPosY);
    
    /// <summary>
    /// The font is given as three separate values, name, style and size, whereas
    /// SetUserSetting_FontDesc takes a single description string per font type code.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(53)]
    void SetDefaultFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontStyle, [System.Runtime.InteropServices.InAttribute()] int nFontSize);
    
    [System.Runtime.InteropServices.DispIdAttribute(54)]
    void SetDefaultLabelFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontStyle, [System.Runtime.InteropServices.InAttribute()] int nFontSize);
    
    [System.Runtime.InteropServices.DispIdAttribute(55)]
    void ReloadViewRecord([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
    
    [System.Runtime.InteropServices.DispIdAttribute(56)]
    void ReloadViewTable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
    
    [System.Runtime.InteropServices.DispIdAttribute(57)]
    void CreateNewEmptyView();
    
    /// <summary>
    /// The component returned here has the same interface type the serialize and load calls below
    /// take as pComponent, so it can be passed straight to them.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(59)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent GetRootComponent();
    
    [System.Runtime.InteropServices.DispIdAttribute(60)]
    void OnViewContacts();
    
    /// <summary>
    /// OnInsertAutotext and OnInsertAutotextCoose each take a command ID. Each has a bool query
    /// counterpart with no arguments at DispIds 63 and 64.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(61)]
    void OnInsertAutotext([System.Runtime.InteropServices.InAttribute()] int nCmdID);
    
    [System.Runtime.InteropServices.DispIdAttribute(62)]
    void OnInsertAutotextCoose([System.Runtime.InteropServices.InAttribute()] int nCmdID);
    
    [System.Runtime.InteropServices.DispIdAttribute(63)]
    bool OnUpdateInsertAutotext();
    
    [System.Runtime.InteropServices.DispIdAttribute(64)]
    bool OnUpdateInsertAutotextCoose();
    
    [System.Runtime.InteropServices.DispIdAttribute(65)]
    void SetFocusOnLastFocusComponent();
    
    [System.Runtime.InteropServices.DispIdAttribute(66)]
    void InsertDocumentsEdit();
    
    [System.Runtime.InteropServices.DispIdAttribute(67)]
    void InsertDocumentsDelete();
    
    [System.Runtime.InteropServices.DispIdAttribute(68)]
    void InsertDocumentsNew();
    
    [System.Runtime.InteropServices.DispIdAttribute(69)]
    void BuildTabOrder();
    
    /// <summary>
    /// Count of color type codes. Valid indexes for GetColorTypeCodeAt are presumably 0 to count
    /// minus 1, but the shown code does not fix the base. The returned codes are the keys the
    /// following color calls take.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(70)]
    int GetColorTypes_Count();
    
    /// <summary>
    /// Turns an index into a string code. GetColorTypeName, GetUserSetting_Color,
    /// SetUserSetting_Color and GetDefaultSystemColor all take that code, not the index.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(71)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetColorTypeCodeAt([System.Runtime.InteropServices.InAttribute()] int iIndex);
    
    [System.Runtime.InteropServices.DispIdAttribute(72)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetColorTypeName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode);
    
    /// <summary>
    /// OLE_COLOR comes back as a 32-bit unsigned value. vbWithSystemDefault is the only difference
    /// from a bare lookup by code; GetDefaultSystemColor at DispId 82 takes the code alone.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(73)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
    uint GetUserSetting_Color([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode, [System.Runtime.InteropServices.InAttribute()] bool vbWithSystemDefault);
    
    /// <summary>
    /// Takes the same color type code as the getter and a 32-bit OLE_COLOR value. Nothing is
    /// returned, so a caller learns of a rejected code only through a COM error turned into an
    /// exception.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(74)]
    void SetUserSetting_Color([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint lColor);
    
    /// <summary>
    /// Font types follow the same count, index and code pattern as the color types above, with
    /// codes from GetFontTypeCodeAt keying the name, get, set and system-default calls.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(75)]
    int GetFontTypes_Count();
    
    [System.Runtime.InteropServices.DispIdAttribute(76)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetFontTypeCodeAt([System.Runtime.InteropServices.InAttribute()] int iIndex);
    
    [System.Runtime.InteropServices.DispIdAttribute(77)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetFontTypeName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode);
    
    /// <summary>
    /// The font description crosses as one BSTR in both directions. The returned BSTR is copied
    /// into a managed string and released by the marshaler.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(78)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetUserSetting_FontDesc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode, [System.Runtime.InteropServices.InAttribute()] bool vbWithSystemDefault);
    
    [System.Runtime.InteropServices.DispIdAttribute(79)]
    void SetUserSetting_FontDesc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontDesc);
    
    /// <summary>
    /// The hint is a plain BSTR with no shown format; OnSystemSettingsChanged at DispId 87 has the
    /// same single-string shape.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(80)]
    void OnUserSettingsChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHint);
    
    /// <summary>
    /// The int result and the bool result of OnEditCmd come from two separate dispatch members, so
    /// the same command ID can be queried and executed independently.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(81)]
    int OnUpdateEditCmd([System.Runtime.InteropServices.InAttribute()] int nCmdID);
    
    [System.Runtime.InteropServices.DispIdAttribute(82)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
    uint GetDefaultSystemColor([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColorTypeCode);
    
    [System.Runtime.InteropServices.DispIdAttribute(83)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetDefaultSystemFontDesc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontTypeCode);
    
    [System.Runtime.InteropServices.DispIdAttribute(85)]
    void InsertAdditionalDelete();
    
    [System.Runtime.InteropServices.DispIdAttribute(86)]
    bool OnUpdateViewEdit();
    
    [System.Runtime.InteropServices.DispIdAttribute(87)]
    void OnSystemSettingsChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrVal);
    
    /// <summary>
    /// Tables are named by string here and in ReloadViewRecord, ReloadViewTable and RequeryTable,
    /// while CurrentRecordChanged and UpdateButtonCommands identify a table by an int handle and
    /// OnTablePositionChanging by an int index.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(88)]
    bool UpdateRecordData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
    
    [System.Runtime.InteropServices.DispIdAttribute(89)]
    void SaveUserSettings();
    
    /// <summary>
    /// Takes the same target-name string as SetFocusOnTarget, SetFocusOnTargetEx and
    /// DelayedCreateComponent. The result is an interface pointer that may arrive as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(91)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent GetFocusTargetComponent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTargetName);
    
    /// <summary>
    /// The component crosses as a raw interface pointer and the file name as a BSTR. The matching
    /// load calls take a parent component, a child index and the same kind of file name.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(92)]
    void SerializeComponentToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
    
    /// <summary>
    /// Takes a component, an int child index and a file name, and returns the loaded component as a
    /// new wrapper. LoadComponentCopyFromFile at DispId 125 has exactly the same parameter list.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(93)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent LoadComponentFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int ChildIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
    
    /// <summary>
    /// Returns the serialized component as a BSTR, which the marshaler copies into a managed string
    /// and frees. LoadComponentFromString and LoadComponentCopyFromString take such a string back
    /// as newVal.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(94)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string SerializeComponentToString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent);
    
    [System.Runtime.InteropServices.DispIdAttribute(95)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent LoadComponentFromString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int ChildIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
    
    /// <summary>
    /// The clipboard pair carries no string. The load side at DispId 97 takes only a component and
    /// a child index.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(96)]
    void SerializeComponentToClipboard([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent);
    
    [System.Runtime.InteropServices.DispIdAttribute(97)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent LoadComponentFromClipboard([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int ChildIndex);
    
    /// <summary>
    /// Pairs a command ID with a bool, marshaled as VARIANT_BOOL like every other unattributed bool
    /// in this interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(98)]
    void DoUpdateUI([System.Runtime.InteropServices.InAttribute()] int CmdID, [System.Runtime.InteropServices.InAttribute()] bool newVal);
    
    [System.Runtime.InteropServices.DispIdAttribute(99)]
    void RequeryTable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);
    
    [System.Runtime.InteropServices.DispIdAttribute(100)]
    void InsertWaWiOnNewTab();
    
    [System.Runtime.InteropServices.DispIdAttribute(101)]
    void EditCancelChanges();
    
    [System.Runtime.InteropServices.DispIdAttribute(102)]
    bool PreCloseView();
    
    /// <summary>
    /// Besides the component pointer, the call takes an int named Cookie whose meaning the shown
    /// code does not fix; the result is a VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(104)]
    bool IsComponentReadOnly([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int Cookie);
    
    /// <summary>
    /// ClearActiveXList, AddActiveXControl and the lookups below form one list. An entry is added
    /// with a name and an ID, found by ID through GetActiveXIndex, and read back by int index
    /// through the name, ID, display-name and icon getters.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(106)]
    void ClearActiveXList();
    
    [System.Runtime.InteropServices.DispIdAttribute(107)]
    void AddActiveXControl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID);
    
    [System.Runtime.InteropServices.DispIdAttribute(109)]
    int GetActiveXIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID);
    
    [System.Runtime.InteropServices.DispIdAttribute(110)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetActiveXName([System.Runtime.InteropServices.InAttribute()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(111)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetActiveXID([System.Runtime.InteropServices.InAttribute()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(112)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent GetComponentByTag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentTag);
    
    [System.Runtime.InteropServices.DispIdAttribute(115)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetActiveXDisplayName([System.Runtime.InteropServices.InAttribute()] int Index);
    
    /// <summary>
    /// get_PaletteColor and get_PaletteName are declared as ordinary methods, not as a C# property.
    /// Callers therefore invoke them by these exact names with an int index.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(118)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
    uint get_PaletteColor([System.Runtime.InteropServices.InAttribute()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(119)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string get_PaletteName([System.Runtime.InteropServices.InAttribute()] int Index);
    
    /// <summary>
    /// The control crosses as an IUnknown pointer. A managed object that is not already a COM
    /// wrapper is exposed through a COM callable wrapper for the call.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(120)]
    void InsertActiveXOnNewTab([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object activeXControl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string tabName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControlGUID);
    
    /// <summary>
    /// Same as InsertActiveXOnNewTab with an extra target-name string inserted before ControlGUID.
    /// Arguments are positional, so swapping the two trailing strings would pass them under the
    /// wrong meaning without any error.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(121)]
    void InsertActiveXOnNewTab2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object activeXControl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string tabName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string forcusTargetName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControlGUID);
    
    [System.Runtime.InteropServices.DispIdAttribute(122)]
    bool OnTablePositionChanging([System.Runtime.InteropServices.InAttribute()] int nTableIndex);
    
    [System.Runtime.InteropServices.DispIdAttribute(123)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent FindComponentEx([System.Runtime.InteropServices.InAttribute()] int nPosX, [System.Runtime.InteropServices.InAttribute()] int nPosY, [System.Runtime.InteropServices.InAttribute()] bool bIgnorePredefinedComponents);
    
    /// <summary>
    /// Returns a VARIANT_BOOL, unlike SetFocusOnTarget at DispId 49, which takes the same target
    /// name and returns nothing.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(124)]
    bool SetFocusOnTargetEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TargetName);
    
    /// <summary>
    /// The three Copy loaders mirror LoadComponentFromFile, LoadComponentFromClipboard and
    /// LoadComponentFromString argument for argument, differing only in name and DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(125)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent LoadComponentCopyFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int ChildIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
    
    [System.Runtime.InteropServices.DispIdAttribute(126)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent LoadComponentCopyFromClipboard([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int ChildIndex);
    
    [System.Runtime.InteropServices.DispIdAttribute(127)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IAPViewComponent LoadComponentCopyFromString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int ChildIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
    
    /// <summary>
    /// Takes flags, an ID, a name and a display name and returns an int. InsertOneUserControl below
    /// adds assembly location, assembly name and class name strings before the name pair.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(128)]
    int InsertOneActiveX([System.Runtime.InteropServices.InAttribute()] int Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayName);
    
    [System.Runtime.InteropServices.DispIdAttribute(129)]
    int InsertOneUserControl([System.Runtime.InteropServices.InAttribute()] int Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string csComponentId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string csAssemblyLocation, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AssemblyName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ClassName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayName);
    
    /// <summary>
    /// Keyed by the same ComponentID string as GetActiveXIndex.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(130)]
    bool ActiveXExists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ComponentID);
    
    [System.Runtime.InteropServices.DispIdAttribute(131)]
    bool DelayedCreateComponent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TargetName);
    
    [System.Runtime.InteropServices.DispIdAttribute(132)]
    int GetMaximumNestingLevel();
    
    [System.Runtime.InteropServices.DispIdAttribute(133)]
    void CurrentRecordChanged([System.Runtime.InteropServices.InAttribute()] int TableHandle, [System.Runtime.InteropServices.InAttribute()] bool RecordQueryChanged);
    
    /// <summary>
    /// DispIds jump from 133 to 200 here. The numbers are fixed per member, so new members cannot
    /// reuse a gap without breaking late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(200)]
    void InitExternalCommands([System.Runtime.InteropServices.InAttribute()] bool callerIsViewEditor);
    
    /// <summary>
    /// UnmanagedType.Struct on an object return means the value crosses as a VARIANT. The managed
    /// type a caller gets depends on which VARIANT type the object fills in, and an empty VARIANT
    /// arrives as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(201)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object GetActiveXIcon([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool LargeIcon);
    
    [System.Runtime.InteropServices.DispIdAttribute(203)]
    bool GetAddressesGridFocused();
    
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    void UpdateButtonCommands([System.Runtime.InteropServices.InAttribute()] int TableHandle, [System.Runtime.InteropServices.InAttribute()] bool RecalcRecordCount);
    
    [System.Runtime.InteropServices.DispIdAttribute(205)]
    int GetViewVersion();
    
    /// <summary>
    /// Returns a BSTR copied into a managed string. A null BSTR from the object arrives as null, so
    /// callers check before use.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(208)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string ChooseViewName();
  }
}
