/*
 * Declares, for the .NET runtime, the dual COM interface IAPDatabaseManager11, which an unmanaged
 * component implements and managed code calls through a runtime callable wrapper. Calls can be
 * early-bound through the vtable or late-bound through IDispatch by DispId. Members take either a
 * table name string or an int table index. Values cross the boundary as BSTRs, VARIANTs, enums,
 * VARIANT_BOOLs and COM interface pointers. No member sets PreserveSig, so a failing HRESULT is
 * thrown as an exception, and the trailing out-value of each method becomes its C# return value.
 */
namespace APDatabaseManagerModuleLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///IAPDatabaseManager11 Interface
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1292A0FD-6A39-4183-8B1D-17D0EA08D88D")]
    public interface IAPDatabaseManager11 : IAPDatabaseManager10 {
        /// <summary>
        /// Late-bound callers find members by these DispId values, and the values do not run
        /// contiguously, so each must stay exactly as declared. Declaration order fixes the vtable
        /// slot of each member for early-bound calls, so members must not be reordered, inserted or
        /// removed.
        /// </summary>
        [DispId(1)]
        int RegisterTableUsage([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// The runtime wraps the returned interface pointer in a runtime callable wrapper typed as
        /// APSingleRecord, and a null pointer comes back as null.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetNewSingleRecordByName([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetCurrentSingleRecordByName([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// The runtime copies the returned BSTR into a .NET string and then frees it, and a null
        /// BSTR arrives as null. Each [In] string argument is passed as a temporary BSTR that lives
        /// only for the call.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldUserLevelName([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// The enum crosses the boundary as its underlying integer and is not range-checked, so a
        /// value outside the declared members still arrives typed as APFieldEditType.
        /// </summary>
        [DispId(5)]
        APFieldEditType GetFieldEditType([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldSelectionList([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(7)]
        void OpenFromFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [DispId(8)]
        void Close();

        [DispId(9)]
        void MoveFirst([In] int nTableIndex);
        [DispId(10)]
        void MoveLast([In] int nTableIndex);
        [DispId(11)]
        void MovePrevious([In] int nTableIndex);
        [DispId(12)]
        void MoveNext([In] int nTableIndex);

        /// <summary>
        /// UnmanagedType.Struct on an object means VARIANT. The result is unboxed by its variant
        /// type, so for example VT_I4 becomes int, VT_BSTR becomes string and VT_EMPTY becomes
        /// null.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// The runtime builds the VARIANT from the runtime type of vVal, so for example a boxed int
        /// goes as VT_I4, a string as VT_BSTR and null as VT_EMPTY.
        /// </summary>
        [DispId(14)]
        void PutFieldValue([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In] [MarshalAs(UnmanagedType.Struct)] object vVal);

        /// <summary>
        /// The APFindDirection argument is passed as its underlying integer value.
        /// </summary>
        [DispId(15)]
        void MoveID([In] int nTableIndex, [In] int nId, [In] APFindDirection eDirection);

        /// <summary>
        /// Without MarshalAs, a bool on a COM interop method is a VARIANT_BOOL, so any nonzero
        /// value from the callee reads as true and zero reads as false.
        /// </summary>
        [DispId(16)]
        bool IsBOF([In] int nTableIndex);
        [DispId(17)]
        bool IsEOF([In] int nTableIndex);
        [DispId(18)]
        bool IsQueried([In] int nTableIndex);

        [DispId(19)]
        int GetTableIndex([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// System.Boolean and bool are the same type, so vbDescending is also sent as a
        /// VARIANT_BOOL, where true becomes -1 and false becomes 0.
        /// </summary>
        [DispId(20)]
        void SetSortOrder([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] System.Boolean vbDescending);
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSortOrderName([In] int nTableIndex);
        [DispId(22)]
        System.Boolean GetSortOrderDirection([In] int nTableIndex);

        [DispId(23)]
        int GetTableCount();
        [DispId(24)]
        int GetCurrentId([In] int nTableIndex);

        /// <summary>
        /// The result is returned as a bare IUnknown wrapper with no typed interface. To call
        /// members on it, a caller has to cast it to an imported COM interface or use late binding.
        /// </summary>
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetRecordSet([In] int nTableIndex);
        [DispId(26)]
        bool IsDatabaseOpen();

        [DispId(28)]
        System.Boolean GetReadOnly([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(29)]
        int GetPermanentBookmark([In] int nTableIndex);
        [DispId(30)]
        void SetPermanentBookmark([In] int nTableIndex, [In] int nBookmark);


        [DispId(32)]
        void NewParentId([In] int nTableIndex, [In] int nNewId);

        [DispId(33)]
        System.Boolean IsFirstPosition([In] int nTableIndex);
        [DispId(34)]
        System.Boolean IsLastPosition([In] int nTableIndex);

        [DispId(35)]
        void StartTableUsage();
        [DispId(36)]
        void EndTableUsage();

        [DispId(37)]
        System.Boolean IsTablesOpen();

        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDatabaseFileName();
        [DispId(39)]
        void ReOpen();

        [DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTableParent([In] int nTableIndex);
        [DispId(41)]
        System.Boolean HasChildren([In] int nTableIndex);
        [DispId(42)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTableName([In] int nTableIndex);

        [DispId(43)]
        void DoManualQuery([In] int nTableIndex);
        [DispId(44)]
        void Find([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);

        /// <summary>
        /// The argument is marshaled as an IDispatch pointer. A managed object passed here is
        /// exposed through a COM callable wrapper, and null goes as a null pointer.
        /// </summary>
        [DispId(45)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ConvertFieldSyntax([In] APFieldConvertMode eMode, [In] [MarshalAs(UnmanagedType.BStr)] string SourceText, [In] [MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord); // vt = IDispatch

        [DispId(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExtractAddressString([In] [MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);

        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTableUserLevelName([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);

        [DispId(48)]
        System.Boolean GetHierarchyEnabled();

        [DispId(49)]
        System.Boolean GetIsSystem([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(50)]
        void SetFilter([In] int nTableIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFilter);

        /// <summary>
        /// pAskHierarchyDlgResult is sent as an APAskHierarchyDlgResult interface pointer, and the
        /// flags enum is sent as its integer value.
        /// </summary>
        [DispId(51)]
        void AddNewRecord([In] int nTableIndex, [In] APAddNewRecordFlags newVal, [In] [MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);
        [DispId(52)]
        void DeleteRecord([In] int nTableIndex);
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetCurrentSingleRecord([In] int nTableIndex);

        [DispId(54)]
        void SetPLZDialogFieldNames([In] System.Boolean vbBigReceiver);

        /// <summary>
        /// The IDispatch parameter here uses the same marshaling as in ConvertFieldSyntax, and
        /// vbAppedNew is sent as a VARIANT_BOOL.
        /// </summary>
        [DispId(55)]
        int InitSelectionListArray([In] [MarshalAs(UnmanagedType.BStr)] string bstrSelectionList, [In] [MarshalAs(UnmanagedType.IDispatch)] object pSourceRecordOrSingleRecord, [In] System.Boolean vbAppedNew);
        [DispId(56)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectionListArrayItem([In] int nArrayIndex, [In] int nItemIndex);
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SelectionListResolveAutoComplete([In] int nArrayIndex, [In] [MarshalAs(UnmanagedType.BStr)] string bstrNewText, [In] [MarshalAs(UnmanagedType.BStr)] string bstrCurrVal);
        [DispId(59)]
        int GetSelectionListArrayItemCount([In] int nArrayIndex);
        [DispId(60)]
        void ResetAllSelectionLists();

        [DispId(61)]
        void EnableEvents([In] System.Boolean vbEnable);

        [DispId(62)]
        void RequeryTable([In] int nTableIndex, [In] int nCurrentId);

        [DispId(63)]
        int AddTable([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In] APRecordScope eScope);
        [DispId(64)]
        void RemoveTable([In] int nTableIndex);

        [DispId(65)]
        void ShowHistoryDlg();

        [DispId(66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetNewSingleRecord([In] int nTableIndex);

        [DispId(68)]
        void ReorganizeDatabase();

        [DispId(69)]
        int GetRecordCount([In] int nTableIndex);

        [DispId(70)]
        void AddNewSubRecord([In] int nTableIndex, [In] int nMainId);

        /// <summary>
        /// The APSingleRecord argument is sent as an interface pointer, and a runtime callable
        /// wrapper passes its underlying COM pointer.
        /// </summary>
        [DispId(71)]
        System.Boolean ProcessQBESingleRecord([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.Interface)] APSingleRecord pSingleRecord);

        [DispId(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ResolveTableName([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ResolveFieldName([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(74)]
        APFieldDataType GetFieldDataType([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(75)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldInfoText([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(76)]
        void UpdateViewTable([In] int nTableIndex, [In] int nCurrentId);
        /// <summary>
        /// Omitting [In] changes nothing for a by-value int, which is always marshaled into the
        /// call only, so these members match the rest.
        /// </summary>
        [DispId(77)]
        void CheckTableHandle(System.Int32 nTableHandle);
        /// <summary>
        /// The APTableHandleType enum is sent as its integer value, and the int handle is returned
        /// through the HRESULT-translated out-value.
        /// </summary>
        [DispId(78)]
        int GetTableHandle([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] APTableHandleType eType);
        [DispId(79)]
        void UpdateViewCurrentRecord(System.Int32 nTableIndex);
        [DispId(80)]
        void TouchParents(System.Int32 lTableHandle);

        [DispId(83)]
        void SetAddressProperty([In] [MarshalAs(UnmanagedType.BStr)] string Group, [In] [MarshalAs(UnmanagedType.BStr)] string Owner, [In] System.Boolean AddressIsPrivate);
        /// <summary>
        /// This method returns its result through pVal rather than the return value. The int is
        /// passed by pointer, the callee's write lands in the caller's variable, and C# requires
        /// that variable to be assigned before the call.
        /// </summary>
        [DispId(84)]
        void GetFieldMemberShip([MarshalAs(UnmanagedType.BStr)] string bstrTableName, [MarshalAs(UnmanagedType.BStr)] string bstrFieldName, ref int pVal);

        [DispId(85)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldFormatMask([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(86)]
        int GetFieldEditLength([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(87)]
        void CloseTemporary();

        [DispId(88)]
        void OnUpdateRecordset([In] int TableHandle);

        [DispId(89)]
        void SetFilterObject([In] int TableHandle, [In] [MarshalAs(UnmanagedType.Interface)] APFilter newValue);

        /// <summary>
        /// UseBooleanOr and UseLikeOnString are marshaled as VARIANT_BOOL by default, and
        /// SingleRecord is sent as an interface pointer.
        /// </summary>
        [DispId(90)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateFilter([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.Interface)] APSingleRecord SingleRecord, [In] bool UseBooleanOr, [In] bool UseLikeOnString);

        /// <summary>
        /// The field is addressed by an int index here instead of a name, and the value comes back
        /// as a VARIANT, unboxed the same way as in GetFieldValue.
        /// </summary>
        [DispId(91)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValueByIndex([In] int nTableIndex, [In] int FieldIndex);

        /// <summary>
        /// Same by-reference pattern as GetFieldMemberShip: the index comes back in pVal, which
        /// must be assigned before the call.
        /// </summary>
        [DispId(92)]
        void GetFieldIndex(int nTableIndex, [MarshalAs(UnmanagedType.BStr)] string FieldName, ref int pVal);

        [DispId(93)]
        int GetParentTableIndex([In] int nTableIndex);

        [DispId(94)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCategoryField([In] [MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);


        /// <summary>
        /// This carries the highest DispId in the interface. Any member added later must take an
        /// unused DispId and be appended after this one, so existing vtable slots keep their
        /// positions.
        /// </summary>
        [DispId(95)]
        void DeleteTableRecord([In] int nTableIndex, [In] int lRecordID);
    }
}
