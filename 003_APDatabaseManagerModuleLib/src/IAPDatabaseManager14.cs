/*
 * Declares a COM dual interface through which managed code drives an external database manager:
 * opening and closing a database file, moving per-table cursors, reading and writing field values,
 * filtering, sorting and asking for field metadata. No logic runs here. Each call crosses into the
 * COM object: strings travel as BSTRs, loosely typed values as VARIANTs, and a failing HRESULT
 * comes back as an exception. Tables are addressed in two parallel ways, by an integer index in
 * one group of methods and by an integer handle in a second group whose names start with H.
 * GetTableHandleByIndex converts from the first to the second.
 */
namespace APDatabaseManagerModuleLib
{
    /// <summary>
    /// ComImport tells the runtime that an unmanaged COM object implements this interface, so there
    /// is no managed body and calls go through a runtime callable wrapper. The Guid is the
    /// interface ID the wrapper uses in QueryInterface when a component reference is cast to this
    /// type. FDual with FDispatchable marks the interface as callable both through direct vtable
    /// calls and through IDispatch by DispId. Since no InterfaceType attribute overrides the
    /// default, the runtime treats it as dual, so each member's position in the declaration fixes
    /// its vtable slot and members must not be reordered.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("A2D44E1D-48AE-44CA-B5AF-0D36014E6C63"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAPDatabaseManager14 : APDatabaseManagerModuleLib.IAPDatabaseManager13
    {
        /// <summary>
        /// No member here carries PreserveSig, so each unmanaged method returns an HRESULT. A
        /// failing HRESULT is thrown as an exception, and the int seen in C# is the unmanaged
        /// retval out-parameter. RegisterTableUsage takes only a table name. HRegisterTableUsage
        /// further down also takes a table handle and a relation field name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int RegisterTableUsage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// The result is an APSingleRecord interface pointer, which the runtime wraps in a runtime
        /// callable wrapper. That wrapper holds a COM reference until it is collected or released
        /// with Marshal.ReleaseComObject. The index-keyed forms are GetCurrentSingleRecord and
        /// GetNewSingleRecord, and the handle-keyed forms are HGetCurrentSingleRecord and
        /// HGetNewSingleRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APSingleRecord GetNewSingleRecordByName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// Takes the table by name rather than by index or handle, so it can be called without
        /// first getting either number from GetTableIndex or GetTableHandle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APSingleRecord GetCurrentSingleRecordByName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// GetFieldUserLevelName, GetFieldEditType, GetFieldSelectionList, GetFieldDataType,
        /// GetFieldInfoText, GetFieldFormatMask, GetFieldEditLength and GetCategoryField identify
        /// the field by a table name and field name string pair, not by a table index or handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldUserLevelName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// The APFieldEditType result is marshaled as its underlying integer. A value with no named
        /// member in the enum still arrives, as an unnamed enum value, and no exception is raised.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        APDatabaseManagerModuleLib.APFieldEditType GetFieldEditType([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// The selection list comes back as one BSTR. InitSelectionListArray below also takes a
        /// selection list as a BSTR, so a string read here can be passed to it unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldSelectionList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// File name and password travel as two separate BSTRs, and nothing is returned. From this
        /// call alone, a failure to open can reach the caller only as an exception from a failing
        /// HRESULT. The resulting state can then be checked with IsDatabaseOpen, IsTablesOpen and
        /// GetDatabaseFileName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        void OpenFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);

        /// <summary>
        /// Close, ReOpen and CloseTemporary name no file and no table, so what they act on is
        /// whatever state the component already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        void Close();

        /// <summary>
        /// The four index-based Move methods return nothing. The resulting cursor position has to
        /// be read afterwards with IsBOF, IsEOF, IsFirstPosition, IsLastPosition or GetCurrentId on
        /// the same table index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void MoveFirst([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(10)]
        void MoveLast([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(11)]
        void MovePrevious([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(12)]
        void MoveNext([System.Runtime.InteropServices.In] int nTableIndex);

        /// <summary>
        /// The VARIANT result is converted into a boxed managed value. For example, VT_I4 arrives
        /// as int, VT_BSTR as string, VT_EMPTY as null and VT_NULL as DBNull.Value. Callers must
        /// therefore test for both null and DBNull before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetFieldValue([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// vVal is marshaled as a VARIANT chosen from the managed object's runtime type. For
        /// example, int becomes VT_I4, string becomes VT_BSTR, DateTime becomes VT_DATE, null
        /// becomes VT_EMPTY and DBNull.Value becomes VT_NULL. Passing null and passing DBNull.Value
        /// are therefore different requests to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        void PutFieldValue([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vVal);

        /// <summary>
        /// Takes a record ID and an APFindDirection, the same enum Find and HFind use, and returns
        /// nothing. The position it leaves is read back through the position queries.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        void MoveID([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int nId, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APFindDirection eDirection);

        /// <summary>
        /// The bool results of IsBOF, IsEOF, IsQueried and the other predicates travel as
        /// VARIANT_BOOL, the COM interop default for bool. There -1 means true and 0 means false,
        /// and the wrapper turns any non-zero value into true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        bool IsBOF([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(17)]
        bool IsEOF([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(18)]
        bool IsQueried([System.Runtime.InteropServices.In] int nTableIndex);

        /// <summary>
        /// Turns a table name into the int used as nTableIndex. GetTableName goes the other way,
        /// and GetTableCount gives the number of tables.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        int GetTableIndex([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// The sort name and the descending flag are set together in one call. GetSortOrderName and
        /// GetSortOrderDirection read the two halves back separately.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        void SetSortOrder([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSortName, [System.Runtime.InteropServices.In] bool vbDescending);

        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSortOrderName([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(22)]
        bool GetSortOrderDirection([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(23)]
        int GetTableCount();

        [System.Runtime.InteropServices.DispId(24)]
        int GetCurrentId([System.Runtime.InteropServices.In] int nTableIndex);

        /// <summary>
        /// The result is a bare IUnknown with no static type. The caller must cast it to a COM
        /// interface it knows, which makes the wrapper call QueryInterface and throw
        /// InvalidCastException if the object does not support that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetRecordSet([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(26)]
        bool IsDatabaseOpen();




        /// <summary>
        /// GetReadOnly and GetIsSystem differ from the name-keyed metadata getters above: they
        /// identify the table by index and only the field by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        bool GetReadOnly([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// Bookmarks are plain ints. A value from GetPermanentBookmark can therefore be kept and
        /// later passed to SetPermanentBookmark without any COM object staying alive in between.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        int GetPermanentBookmark([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(30)]
        void SetPermanentBookmark([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int nBookmark);


        [System.Runtime.InteropServices.DispId(32)]
        void NewParentId([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int nNewId);

        [System.Runtime.InteropServices.DispId(33)]
        bool IsFirstPosition([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(34)]
        bool IsLastPosition([System.Runtime.InteropServices.In] int nTableIndex);

        /// <summary>
        /// StartTableUsage and EndTableUsage take no table argument, so whatever they start and end
        /// is not tied to a single index or handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        void StartTableUsage();

        [System.Runtime.InteropServices.DispId(36)]
        void EndTableUsage();

        [System.Runtime.InteropServices.DispId(37)]
        bool IsTablesOpen();

        [System.Runtime.InteropServices.DispId(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDatabaseFileName();

        [System.Runtime.InteropServices.DispId(39)]
        void ReOpen();

        /// <summary>
        /// The parent comes back as a table name. GetParentTableIndex and HGetParentTableHandle
        /// return it as a number instead, which saves a GetTableIndex lookup when the caller needs
        /// to work on the parent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTableParent([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(41)]
        bool HasChildren([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(42)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTableName([System.Runtime.InteropServices.In] int nTableIndex);

        /// <summary>
        /// DoManualQuery passes no criteria of its own, only the table index. Find, just below,
        /// carries a criteria string and a direction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        void DoManualQuery([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(44)]
        void Find([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCriteria, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APFindDirection eDirection);

        /// <summary>
        /// SourceRecordOrSingleRecord is marshaled as IDispatch, so the argument must be exposable
        /// through IDispatch. A managed object is wrapped in a COM callable wrapper, and late-bound
        /// calls on it only reach members that are visible to COM.
        /// </summary>
        [System.Runtime.InteropServices.DispId(45)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ConvertFieldSyntax([System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APFieldConvertMode eMode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SourceText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);

        /// <summary>
        /// Takes the same IDispatch-typed record argument as ConvertFieldSyntax and returns a
        /// single BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ExtractAddressString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);

        [System.Runtime.InteropServices.DispId(47)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTableUserLevelName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        [System.Runtime.InteropServices.DispId(48)]
        bool GetHierarchyEnabled();

        [System.Runtime.InteropServices.DispId(49)]
        bool GetIsSystem([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// Filters appear in two forms. SetFilter and HSetFilter take a string, and SetFilterObject
        /// takes an APFilter interface. CreateFilter returns a string from a table name, an
        /// APSingleRecord and the two flags UseBooleanOr and UseLikeOnString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        void SetFilter([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilter);

        /// <summary>
        /// pAskHierarchyDlgResult is marshaled as an interface pointer. Passing null sends a null
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(51)]
        void AddNewRecord([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APAddNewRecordFlags newVal, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APDatabaseManagerModuleLib.APAskHierarchyDlgResult pAskHierarchyDlgResult);

        [System.Runtime.InteropServices.DispId(52)]
        void DeleteRecord([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(53)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APSingleRecord GetCurrentSingleRecord([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(54)]
        void SetPLZDialogFieldNames([System.Runtime.InteropServices.In] bool vbBigReceiver);

        /// <summary>
        /// Takes a selection list string, an IDispatch record and the vbAppedNew flag, and returns
        /// an int. GetSelectionListArrayItem, GetSelectionListArrayItemCount and
        /// SelectionListResolveAutoComplete each take an nArrayIndex, while ResetAllSelectionLists
        /// takes no index at all.
        /// </summary>
        [System.Runtime.InteropServices.DispId(55)]
        int InitSelectionListArray([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSelectionList, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pSourceRecordOrSingleRecord, [System.Runtime.InteropServices.In] bool vbAppedNew);

        /// <summary>
        /// Items are addressed by two ints, first nArrayIndex and then nItemIndex. Both are plain
        /// ints, so swapping them still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(56)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSelectionListArrayItem([System.Runtime.InteropServices.In] int nArrayIndex, [System.Runtime.InteropServices.In] int nItemIndex);

        /// <summary>
        /// The newly typed text and the current value are passed as separate BSTRs, and one BSTR
        /// comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SelectionListResolveAutoComplete([System.Runtime.InteropServices.In] int nArrayIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewText, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCurrVal);


        [System.Runtime.InteropServices.DispId(59)]
        int GetSelectionListArrayItemCount([System.Runtime.InteropServices.In] int nArrayIndex);

        [System.Runtime.InteropServices.DispId(60)]
        void ResetAllSelectionLists();

        [System.Runtime.InteropServices.DispId(61)]
        void EnableEvents([System.Runtime.InteropServices.In] bool vbEnable);

        /// <summary>
        /// RequeryTable and UpdateViewTable both take a table index together with a current ID.
        /// UpdateViewCurrentRecord takes the index alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(62)]
        void RequeryTable([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int nCurrentId);

        /// <summary>
        /// Takes a table name, a filter string and an APRecordScope, and returns an int. HAddTable
        /// additionally takes an existing table handle and a relation field name. RemoveTable and
        /// HRemoveTable take an index and a handle respectively.
        /// </summary>
        [System.Runtime.InteropServices.DispId(63)]
        int AddTable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilter, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APRecordScope eScope);

        [System.Runtime.InteropServices.DispId(64)]
        void RemoveTable([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(65)]
        void ShowHistoryDlg();

        [System.Runtime.InteropServices.DispId(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APSingleRecord GetNewSingleRecord([System.Runtime.InteropServices.In] int nTableIndex);



        [System.Runtime.InteropServices.DispId(68)]
        void ReorganizeDatabase();

        [System.Runtime.InteropServices.DispId(69)]
        int GetRecordCount([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(70)]
        void AddNewSubRecord([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int nMainId);

        /// <summary>
        /// Takes a table name and an APSingleRecord interface, and returns a bool marshaled as
        /// VARIANT_BOOL like the other predicates.
        /// </summary>
        [System.Runtime.InteropServices.DispId(71)]
        bool ProcessQBESingleRecord([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APDatabaseManagerModuleLib.APSingleRecord pSingleRecord);

        /// <summary>
        /// ResolveTableName and ResolveFieldName both take a BSTR name and return a BSTR.
        /// ResolveFieldName also needs the table name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(72)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ResolveTableName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        [System.Runtime.InteropServices.DispId(73)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ResolveFieldName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(74)]
        APDatabaseManagerModuleLib.APFieldDataType GetFieldDataType([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(75)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldInfoText([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(76)]
        void UpdateViewTable([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int nCurrentId);

        /// <summary>
        /// Returns nothing, so the only way this call can report a result to the caller is its
        /// HRESULT, which a failure turns into an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(77)]
        void CheckTableHandle([System.Runtime.InteropServices.In] int nTableHandle);

        /// <summary>
        /// Takes a table name and an APTableHandleType. HGetTableHandle further down takes the name
        /// alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(78)]
        int GetTableHandle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APTableHandleType eType);

        [System.Runtime.InteropServices.DispId(79)]
        void UpdateViewCurrentRecord([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(80)]
        void TouchParents([System.Runtime.InteropServices.In] int lTableHandle);



        [System.Runtime.InteropServices.DispId(83)]
        void SetAddressProperty([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Group, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Owner, [System.Runtime.InteropServices.In] bool AddressIsPrivate);

        /// <summary>
        /// The result comes back through ref int instead of a return value. The unmanaged side
        /// receives a pointer to the caller's int, so it can read the int as well as write it. C#
        /// requires the variable to be assigned before the call, and the result is read from it
        /// afterwards. The string parameters lack [In], but by-value strings still marshal into the
        /// call only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(84)]
        void GetFieldMemberShip([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, ref int pVal);

        [System.Runtime.InteropServices.DispId(85)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldFormatMask([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(86)]
        int GetFieldEditLength([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(87)]
        void CloseTemporary();

        [System.Runtime.InteropServices.DispId(88)]
        void OnUpdateRecordset([System.Runtime.InteropServices.In] int TableHandle);

        [System.Runtime.InteropServices.DispId(89)]
        void SetFilterObject([System.Runtime.InteropServices.In] int TableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APDatabaseManagerModuleLib.APFilter newValue);

        [System.Runtime.InteropServices.DispId(90)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CreateFilter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APDatabaseManagerModuleLib.APSingleRecord SingleRecord, [System.Runtime.InteropServices.In] bool UseBooleanOr, [System.Runtime.InteropServices.In] bool UseLikeOnString);

        /// <summary>
        /// Uses the same VARIANT-to-object conversion as GetFieldValue, but addresses the field by
        /// an int position instead of a name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(91)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetFieldValueByIndex([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int FieldIndex);

        /// <summary>
        /// Uses the same ref int pattern as GetFieldMemberShip, whereas HGetFieldIndex returns the
        /// index as its result. Code that switches between the two groups has to change the calling
        /// form, not just the first argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(92)]
        void GetFieldIndex(int nTableIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, ref int pVal);

        [System.Runtime.InteropServices.DispId(93)]
        int GetParentTableIndex([System.Runtime.InteropServices.In] int nTableIndex);

        [System.Runtime.InteropServices.DispId(94)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCategoryField([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// Names the record by lRecordID. DeleteRecord takes only the table index and no record ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(95)]
        void DeleteTableRecord([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int lRecordID);

        [System.Runtime.InteropServices.DispId(96)]
        void NewAdressRecordId([System.Runtime.InteropServices.In] int nTableIndex, [System.Runtime.InteropServices.In] int lRecordID, [System.Runtime.InteropServices.In] int lRecordMainID, [System.Runtime.InteropServices.In] bool ShowAllContacts, [System.Runtime.InteropServices.In] bool ShowAllAdditional);

        /// <summary>
        /// GetFirstTableHandle starts a walk over table handles, and each GetNextTableHandle call
        /// takes the handle returned by the previous call. Neither signature has a separate end
        /// flag, so the end of the walk can only show in the returned int itself or as an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(97)]
        int GetFirstTableHandle();

        [System.Runtime.InteropServices.DispId(98)]
        int GetNextTableHandle([System.Runtime.InteropServices.In] int nCurrentTableHandle);


        /// <summary>
        /// The members from here on mirror the index-based ones above but identify the table by a
        /// handle. Handles and indexes are both int, so the compiler cannot catch an index passed
        /// where a handle is expected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(100)]
        void HMoveFirst([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(101)]
        void HMoveLast([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(102)]
        void HMovePrevious([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(103)]
        void HMoveNext([System.Runtime.InteropServices.In] int nTableHandle);

        /// <summary>
        /// Uses the same VARIANT marshaling as GetFieldValue, so the result must be checked for
        /// null and DBNull.Value before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(104)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object HGetFieldValue([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(105)]
        void HPutFieldValue([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vVal);

        [System.Runtime.InteropServices.DispId(106)]
        void HMoveID([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nId, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APFindDirection eDirection);

        [System.Runtime.InteropServices.DispId(107)]
        bool HIsBOF([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(108)]
        bool HIsEOF([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(109)]
        bool HIsQueried([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(110)]
        int HGetTableHandle([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        [System.Runtime.InteropServices.DispId(111)]
        void HSetSortOrder([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSortName, [System.Runtime.InteropServices.In] bool vbDescending);

        [System.Runtime.InteropServices.DispId(112)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string HGetSortOrderName([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(113)]
        bool HGetSortOrderDirection([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(114)]
        int HGetCurrentId([System.Runtime.InteropServices.In] int nTableHandle);

        /// <summary>
        /// Returns a bare IUnknown like GetRecordSet, and must be cast to a known COM interface
        /// before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(115)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object HGetRecordSet([System.Runtime.InteropServices.In] int nTableHandle);

        /// <summary>
        /// get_HScope and set_HScope share DispId 116 because they are the read and write sides of
        /// one property that takes an argument. Through IDispatch the component tells them apart by
        /// the property-get and property-put invoke flags, and through the vtable each has its own
        /// slot. C# cannot declare such a property on an interface, so the pair appears as two
        /// methods with the handle as first argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(116)]
        APDatabaseManagerModuleLib.APRecordScope get_HScope([System.Runtime.InteropServices.In] int nTableHandle);

        /// <summary>
        /// The new scope comes last, after the handle, which matches a property put, where the
        /// value follows the index arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(116)]
        void set_HScope([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APRecordScope pVal);

        [System.Runtime.InteropServices.DispId(117)]
        bool HGetReadOnly([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);


        /// <summary>
        /// Takes the same plain int bookmark as SetPermanentBookmark.
        /// </summary>
        [System.Runtime.InteropServices.DispId(118)]
        void HSetPermanentBookmark([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nBookmark);

        [System.Runtime.InteropServices.DispId(119)]
        void HNewParentId([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nNewId);

        [System.Runtime.InteropServices.DispId(120)]
        bool HIsFirstPosition([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(121)]
        bool HIsLastPosition([System.Runtime.InteropServices.In] int nTableHandle);




        [System.Runtime.InteropServices.DispId(122)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string HGetTableParent([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(123)]
        bool HHasChildren([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(124)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string HGetTableName([System.Runtime.InteropServices.In] int nTableHandle);


        /// <summary>
        /// Passes only the handle, like DoManualQuery. HFind, just below, carries criteria and a
        /// direction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(125)]
        void HDoManualQuery([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(126)]
        void HFind([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCriteria, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APFindDirection eDirection);


        [System.Runtime.InteropServices.DispId(127)]
        bool HGetIsSystem([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

        [System.Runtime.InteropServices.DispId(128)]
        void HSetFilter([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilter);

        /// <summary>
        /// Takes the same flags and dialog-result interface as AddNewRecord. A null
        /// pAskHierarchyDlgResult reaches the component as a null interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(129)]
        void HAddNewRecord([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APAddNewRecordFlags newVal, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APDatabaseManagerModuleLib.APAskHierarchyDlgResult pAskHierarchyDlgResult);

        [System.Runtime.InteropServices.DispId(130)]
        void HDeleteRecord([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(131)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APSingleRecord HGetCurrentSingleRecord([System.Runtime.InteropServices.In] int nTableHandle);


        [System.Runtime.InteropServices.DispId(132)]
        void HRequeryTable([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nCurrentId);

        [System.Runtime.InteropServices.DispId(133)]
        void HRemoveTable([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(134)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APSingleRecord HGetNewSingleRecord([System.Runtime.InteropServices.In] int nTableHandle);



        [System.Runtime.InteropServices.DispId(135)]
        int HGetRecordCount([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(136)]
        void HAddNewSubRecord([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nMainId);

        [System.Runtime.InteropServices.DispId(137)]
        void HUpdateViewTable([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nCurrentId);

        [System.Runtime.InteropServices.DispId(138)]
        void HUpdateViewCurrentRecord([System.Runtime.InteropServices.In] int nTableHandle);

        [System.Runtime.InteropServices.DispId(139)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object HGetFieldValueByIndex([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int FieldIndex);

        [System.Runtime.InteropServices.DispId(140)]
        int HGetFieldIndex([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);

        /// <summary>
        /// Returns the parent as an int of the handle kind, so the result can be passed directly to
        /// the other H methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(141)]
        int HGetParentTableHandle([System.Runtime.InteropServices.In] int nTableHandle);


        [System.Runtime.InteropServices.DispId(142)]
        void HDeleteTableRecord([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int lRecordID);

        [System.Runtime.InteropServices.DispId(143)]
        void HNewAdressRecordId([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int lRecordID, [System.Runtime.InteropServices.In] int lRecordMainID, [System.Runtime.InteropServices.In] bool ShowAllContacts, [System.Runtime.InteropServices.In] bool ShowAllAdditional);


        /// <summary>
        /// Adds a table handle and a relation field name to what RegisterTableUsage takes. Both
        /// strings are BSTRs separated by the int handle, so the three arguments cannot be swapped
        /// without a compile error.
        /// </summary>
        [System.Runtime.InteropServices.DispId(144)]
        int HRegisterTableUsage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RelationField);

        /// <summary>
        /// Arguments are, in order, table name, table handle, filter, relation field and scope. The
        /// filter and relation field are adjacent BSTRs, so swapping them still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(145)]
        int HAddTable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, [System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilter, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RelationField, [System.Runtime.InteropServices.In] APDatabaseManagerModuleLib.APRecordScope eScope);

        /// <summary>
        /// The child handle comes first and the parent handle second. Both are ints, so reversing
        /// them still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(146)]
        void SetParentHandle([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int nParentTableHandle);

        /// <summary>
        /// Returns an APDataSource interface pointer wrapped in a runtime callable wrapper, which
        /// holds a COM reference until it is collected or released.
        /// </summary>
        [System.Runtime.InteropServices.DispId(147)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APDatabaseManagerModuleLib.APDataSource HGetDataSource([System.Runtime.InteropServices.In] int nTableHandle);

        /// <summary>
        /// Converts an nTableIndex into the int that the H methods take as nTableHandle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(148)]
        int GetTableHandleByIndex([System.Runtime.InteropServices.In] int nTableIndex);

        /// <summary>
        /// HAddToQuery and HRemoveFromQuery each take a handle and a single record ID, so changing
        /// several records needs one call per ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(149)]
        void HAddToQuery([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int IdToAdd);

        [System.Runtime.InteropServices.DispId(150)]
        void HRemoveFromQuery([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In] int IdToRemove);

        /// <summary>
        /// Takes a handle, an extra filter string and the vbDisplayHierarchyData flag, and returns
        /// the criteria as a BSTR. Its first parameter is a table handle, even though the method
        /// name lacks the H prefix.
        /// </summary>
        [System.Runtime.InteropServices.DispId(151)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCurrentFilterCriteria([System.Runtime.InteropServices.In] int nTableHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AdditionalFilter, [System.Runtime.InteropServices.In] bool vbDisplayHierarchyData);

        [System.Runtime.InteropServices.DispId(152)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string HGetRelationField([System.Runtime.InteropServices.In] int nTableHandle);
    }
}
