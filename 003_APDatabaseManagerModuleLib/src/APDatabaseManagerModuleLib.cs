/*
 * Declares the managed COM interop surface for an external database manager component. The dual
 * interface IAPDatabaseManager lists every callable member with its DispId, APDatabaseManager ties
 * that interface to a creatable class through CoClass, and APDatabaseManagerClass is a ComImport
 * class whose extern InternalCall methods the runtime forwards to the COM object. No logic runs in
 * managed code: every call crosses into the COM server, with strings marshaled as BSTR, object
 * values as VARIANT and record-like arguments as COM interfaces from APIntegratedDBToolsLib. Most
 * operations come in two parallel sets, one addressing a table by an int index and one, prefixed
 * with H, by an int handle. Because the interface is dual, its member order fixes the vtable
 * layout and its DispIds fix late-bound dispatch, so both must stay aligned with the server.
 */
namespace APDatabaseManagerModuleLib
{

    /// <summary>
    /// Coclass interface that C# code can instantiate directly: the CoClass attribute makes new
    /// APDatabaseManager() create an APDatabaseManagerClass and hand it back typed as this
    /// interface. It adds no members, so everything callable comes from IAPDatabaseManager. Its
    /// Guid is its own and is separate from the base interface's Guid, so neither may be swapped
    /// for the other.
    /// </summary>
    [System.Runtime.InteropServices.CoClass(typeof(APDatabaseManagerClass))]
    [System.Runtime.InteropServices.Guid("11ADAD54-B844-42BF-AF09-0D9B5A50B2C6")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface APDatabaseManager : IAPDatabaseManager {
    }

    /// <summary>
    /// Main dual interface, callable both through its vtable and through IDispatch by DispId. For
    /// vtable calls the runtime maps each method to a slot by its position in this declaration, so
    /// reordering, inserting or removing a member shifts every later slot and makes calls land on
    /// the wrong server function. New members can only be appended at the end, and their DispIds
    /// must match the ones the server publishes.
    /// </summary>
    [System.Runtime.InteropServices.Guid("46B09C40-70CB-4ABF-B177-338EE7AEE77E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAPDatabaseManager {
        
        #region Methods
        /// <summary>
        /// Takes a table name and returns an int produced by the server. The handle-based
        /// counterpart HRegisterTableUsage (DispId 144) also takes an existing handle and a
        /// relation field name, so tables registered through this method have no relation field
        /// supplied from the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int RegisterTableUsage(System.String bstrTableName);
        
        /// <summary>
        /// Both single-record getters keyed by table name return an APSingleRecord passed back as a
        /// COM interface pointer and wrapped by the runtime. The same pair exists keyed by index
        /// (GetNewSingleRecord, GetCurrentSingleRecord) and by handle (HGetNewSingleRecord,
        /// HGetCurrentSingleRecord), so a caller picks whichever key it already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord GetNewSingleRecordByName(System.String bstrTableName);
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord GetCurrentSingleRecordByName(System.String bstrTableName);
        
        /// <summary>
        /// First of several field metadata lookups keyed by a table name plus a field name rather
        /// than by index or handle; the same two-string shape recurs in GetFieldEditType,
        /// GetFieldSelectionList, GetFieldDataType, GetFieldInfoText, GetFieldFormatMask,
        /// GetFieldEditLength, GetCategoryField and ResolveFieldName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        System.String GetFieldUserLevelName(System.String bstrTableName, System.String bstrFieldName);
        
        /// <summary>
        /// Returns an APIntegratedDBToolsLib enum; over COM it travels as its underlying integer,
        /// so a value the server returns that has no named member still arrives as that number cast
        /// to the enum.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        APIntegratedDBToolsLib.APFieldEditType GetFieldEditType(System.String bstrTableName, System.String bstrFieldName);
        
        /// <summary>
        /// Returns the selection list for a field as one string. InitSelectionListArray (DispId 55)
        /// takes a string parameter named bstrSelectionList, which is where a string of this kind
        /// can be handed back to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        System.String GetFieldSelectionList(System.String bstrTableName, System.String bstrFieldName);
        
        /// <summary>
        /// Takes the file name and the password as two separate strings, each copied into a BSTR
        /// for the call. GetDatabaseFileName, ReOpen, Close, CloseTemporary and IsDatabaseOpen take
        /// no file arguments, so the file they act on is whatever the server holds from this call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        void OpenFromFile(System.String bstrFileName, System.String bstrPassword);
        
        /// <summary>
        /// Takes no arguments and returns nothing; a failure reported by the server arrives as an
        /// exception, since none of these members use PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        void Close();
        
        /// <summary>
        /// Start of the index-based navigation set: MoveFirst, MoveLast, MovePrevious and MoveNext
        /// each take only a table index and return nothing. The handle-based mirror is HMoveFirst
        /// through HMoveNext at DispIds 100 to 103.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void MoveFirst(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(10)]
        void MoveLast(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(11)]
        void MovePrevious(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(12)]
        void MoveNext(int nTableIndex);
        
        /// <summary>
        /// Returns the field as a VARIANT converted to a managed object, so the runtime type
        /// follows the VARIANT type the server sets: VT_BSTR becomes string, VT_I4 becomes int,
        /// VT_NULL becomes DBNull.Value and VT_EMPTY becomes null. Callers must test for both null
        /// and DBNull before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetFieldValue(int nTableIndex, System.String bstrFieldName);
        
        /// <summary>
        /// The object is converted to a VARIANT from its runtime type: a string goes as VT_BSTR, an
        /// int as VT_I4, null as VT_EMPTY and DBNull.Value as VT_NULL. Passing null and
        /// DBNull.Value therefore sends two different values to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        void PutFieldValue(int nTableIndex, System.String bstrFieldName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object vVal);
        
        /// <summary>
        /// Takes a table index, a record id and an APFindDirection; Find (DispId 44) takes the same
        /// direction enum with a criteria string instead of an id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        void MoveID(int nTableIndex, int nId, APIntegratedDBToolsLib.APFindDirection eDirection);
        
        /// <summary>
        /// IsBOF, IsEOF and IsQueried each return a bool that crosses COM as a VARIANT_BOOL, where
        /// 0 becomes false and any non-zero value, normally -1, becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        bool IsBOF(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(17)]
        bool IsEOF(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(18)]
        bool IsQueried(int nTableIndex);
        
        /// <summary>
        /// Looks up an int from a table name. Two other name lookups return ints as well:
        /// HGetTableHandle takes only the name, and GetTableHandle additionally takes an
        /// APTableHandleType.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        int GetTableIndex(System.String bstrTableName);
        
        /// <summary>
        /// The setter takes the sort name and the direction together, while GetSortOrderName and
        /// GetSortOrderDirection return them separately, so reading both parts back takes two COM
        /// calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        void SetSortOrder(int nTableIndex, System.String bstrSortName, bool vbDescending);
        
        [System.Runtime.InteropServices.DispId(21)]
        System.String GetSortOrderName(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(22)]
        bool GetSortOrderDirection(int nTableIndex);
        
        /// <summary>
        /// Takes no arguments and returns an int count.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        int GetTableCount();
        
        [System.Runtime.InteropServices.DispId(24)]
        int GetCurrentId(int nTableIndex);
        
        /// <summary>
        /// Returns the recordset as a raw IUnknown wrapped in an object. Casting that object to a
        /// COM interface type makes the runtime call QueryInterface, which throws
        /// InvalidCastException if the server object does not implement the requested interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetRecordSet(int nTableIndex);
        
        /// <summary>
        /// No argument; returns a bool. IsTablesOpen (DispId 37) has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        bool IsDatabaseOpen();
        
        /// <summary>
        /// The DispIds skip 27 here and skip 31 before NewParentId; they are not consecutive, so a
        /// DispId must be taken from the server and never derived from its neighbours.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        bool GetReadOnly(int nTableIndex, System.String bstrFieldName);
        
        /// <summary>
        /// Returns an int bookmark for the table at this index, and SetPermanentBookmark takes one
        /// back. The handle set has only the setter, HSetPermanentBookmark, and no handle-based
        /// getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        int GetPermanentBookmark(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(30)]
        void SetPermanentBookmark(int nTableIndex, int nBookmark);
        
        /// <summary>
        /// Takes a table index and an int id and returns nothing; HNewParentId (DispId 119) mirrors
        /// it with a handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        void NewParentId(int nTableIndex, int nNewId);
        
        /// <summary>
        /// IsFirstPosition and IsLastPosition are bool queries per table index, parallel to IsBOF
        /// and IsEOF.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        bool IsFirstPosition(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(34)]
        bool IsLastPosition(int nTableIndex);
        
        /// <summary>
        /// StartTableUsage and EndTableUsage take no arguments and return nothing, so any state
        /// they change is held inside the COM object rather than passed back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        void StartTableUsage();
        
        [System.Runtime.InteropServices.DispId(36)]
        void EndTableUsage();
        
        [System.Runtime.InteropServices.DispId(37)]
        bool IsTablesOpen();
        
        /// <summary>
        /// Returns the file name as a BSTR that the runtime converts to a string and frees.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        System.String GetDatabaseFileName();
        
        [System.Runtime.InteropServices.DispId(39)]
        void ReOpen();
        
        /// <summary>
        /// Returns the parent as a string, while GetParentTableIndex (DispId 93) returns it as an
        /// int index and HGetParentTableHandle (DispId 141) as an int handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        System.String GetTableParent(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(41)]
        bool HasChildren(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(42)]
        System.String GetTableName(int nTableIndex);
        
        /// <summary>
        /// Takes only a table index and returns nothing; HDoManualQuery (DispId 125) mirrors it by
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        void DoManualQuery(int nTableIndex);
        
        /// <summary>
        /// Criteria are passed as one string plus a direction; the string is copied into a BSTR, so
        /// nothing the server does to it flows back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(44)]
        void Find(int nTableIndex, System.String bstrCriteria, APIntegratedDBToolsLib.APFindDirection eDirection);
        
        /// <summary>
        /// The last argument is marshaled as IDispatch. A COM object passes through as its own
        /// IDispatch; a managed object gets a COM callable wrapper exposing IDispatch, and an
        /// object whose type is not COM-visible cannot be marshaled this way and makes the call
        /// throw.
        /// </summary>
        [System.Runtime.InteropServices.DispId(45)]
        System.String ConvertFieldSyntax(APIntegratedDBToolsLib.APFieldConvertMode eMode, System.String SourceText, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SourceRecordOrSingleRecord);
        
        /// <summary>
        /// Takes the same IDispatch-marshaled record argument as ConvertFieldSyntax and returns a
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        System.String ExtractAddressString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SourceRecordOrSingleRecord);
        
        /// <summary>
        /// Keyed only by table name; the field-level equivalent is GetFieldUserLevelName, which
        /// also takes a field name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(47)]
        System.String GetTableUserLevelName(System.String bstrTableName);
        
        /// <summary>
        /// No argument; returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(48)]
        bool GetHierarchyEnabled();
        
        /// <summary>
        /// Takes a table index and a field name; HGetIsSystem (DispId 127) mirrors it by handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(49)]
        bool GetIsSystem(int nTableIndex, System.String bstrFieldName);
        
        /// <summary>
        /// Sets the filter as a plain string. SetFilterObject (DispId 89) takes an APFilter
        /// interface and a handle instead, and HSetFilter (DispId 128) takes a string and a handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        void SetFilter(int nTableIndex, System.String bstrFilter);
        
        /// <summary>
        /// Takes flags from APAddNewRecordFlags and an APAskHierarchyDlgResult passed as a COM
        /// interface; passing null sends a null interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(51)]
        void AddNewRecord(int nTableIndex, APIntegratedDBToolsLib.APAddNewRecordFlags newVal, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APAskHierarchyDlgResult pAskHierarchyDlgResult);
        
        /// <summary>
        /// Works on the table's current record, whereas DeleteTableRecord (DispId 95) takes an
        /// explicit record id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        void DeleteRecord(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(53)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord GetCurrentSingleRecord(int nTableIndex);
        
        /// <summary>
        /// Takes a single bool and no table argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(54)]
        void SetPLZDialogFieldNames(bool vbBigReceiver);
        
        /// <summary>
        /// Starts the selection-list group. Its result is an int, and GetSelectionListArrayItem,
        /// GetSelectionListArrayItemCount and SelectionListResolveAutoComplete each take an int
        /// named nArrayIndex. Reading every item costs one count call plus one call per item, each
        /// a separate COM round trip.
        /// </summary>
        [System.Runtime.InteropServices.DispId(55)]
        int InitSelectionListArray(System.String bstrSelectionList, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object pSourceRecordOrSingleRecord, bool vbAppedNew);
        
        [System.Runtime.InteropServices.DispId(56)]
        System.String GetSelectionListArrayItem(int nArrayIndex, int nItemIndex);
        
        /// <summary>
        /// Takes an array index plus two strings and returns a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(57)]
        System.String SelectionListResolveAutoComplete(int nArrayIndex, System.String bstrNewText, System.String bstrCurrVal);
        
        /// <summary>
        /// DispId 58 is skipped between this and SelectionListResolveAutoComplete.
        /// </summary>
        [System.Runtime.InteropServices.DispId(59)]
        int GetSelectionListArrayItemCount(int nArrayIndex);
        
        /// <summary>
        /// Takes no arguments, unlike the other selection-list members, which all take an array
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(60)]
        void ResetAllSelectionLists();
        
        /// <summary>
        /// Takes one bool. The class lists an events interface through ComSourceInterfaces, so
        /// events raised by the server reach managed handlers only through that source interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(61)]
        void EnableEvents(bool vbEnable);
        
        /// <summary>
        /// Takes a table index and an int id; UpdateViewTable (DispId 76) has the identical
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(62)]
        void RequeryTable(int nTableIndex, int nCurrentId);
        
        /// <summary>
        /// Takes a name, a filter string and an APRecordScope, and returns an int. HAddTable
        /// (DispId 145) also takes a handle and a relation field name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(63)]
        int AddTable(System.String bstrTableName, System.String bstrFilter, APIntegratedDBToolsLib.APRecordScope eScope);
        
        /// <summary>
        /// Takes only the index; HRemoveTable (DispId 133) mirrors it by handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(64)]
        void RemoveTable(int nTableIndex);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65)]
        void ShowHistoryDlg();
        
        [System.Runtime.InteropServices.DispId(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord GetNewSingleRecord(int nTableIndex);

        /// <summary>
        /// No argument; Reorganization (DispId 214) takes an APReorganizationFlags value instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(68)]
        void ReorganizeDatabase();
        
        /// <summary>
        /// Returns an int count for the table index; HGetRecordCount (DispId 135) mirrors it by
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(69)]
        int GetRecordCount(int nTableIndex);
        
        /// <summary>
        /// Takes a table index and an int named nMainId; HAddNewSubRecord (DispId 136) mirrors it
        /// by handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(70)]
        void AddNewSubRecord(int nTableIndex, int nMainId);
        
        /// <summary>
        /// Takes a table name and an APSingleRecord and returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(71)]
        bool ProcessQBESingleRecord(System.String bstrTableName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord pSingleRecord);
        
        /// <summary>
        /// ResolveTableName and ResolveFieldName map name strings to name strings; the field
        /// version needs the table name as well.
        /// </summary>
        [System.Runtime.InteropServices.DispId(72)]
        System.String ResolveTableName(System.String bstrTableName);
        
        [System.Runtime.InteropServices.DispId(73)]
        System.String ResolveFieldName(System.String bstrTableName, System.String bstrFieldName);
        
        [System.Runtime.InteropServices.DispId(74)]
        APIntegratedDBToolsLib.APFieldDataType GetFieldDataType(System.String bstrTableName, System.String bstrFieldName);
        
        [System.Runtime.InteropServices.DispId(75)]
        System.String GetFieldInfoText(System.String bstrTableName, System.String bstrFieldName);
        
        /// <summary>
        /// UpdateViewTable and UpdateViewCurrentRecord differ only in the extra id; their H
        /// counterparts sit at DispIds 137 and 138.
        /// </summary>
        [System.Runtime.InteropServices.DispId(76)]
        void UpdateViewTable(int nTableIndex, int nCurrentId);
        
        /// <summary>
        /// Takes a handle despite having no H prefix, as do TouchParents, OnUpdateRecordset,
        /// SetFilterObject, SetParentHandle and GetCurrentFilterCriteria, so the prefix alone does
        /// not tell which key a member expects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(77)]
        void CheckTableHandle(int nTableHandle);
        
        /// <summary>
        /// The only handle lookup that takes an APTableHandleType; HGetTableHandle takes just the
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(78)]
        int GetTableHandle(System.String bstrTableName, APIntegratedDBToolsLib.APTableHandleType eType);
        
        [System.Runtime.InteropServices.DispId(79)]
        void UpdateViewCurrentRecord(int nTableIndex);
        
        [System.Runtime.InteropServices.DispId(80)]
        void TouchParents(int lTableHandle);
        
        /// <summary>
        /// Takes two strings and a bool, with no table index or handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83)]
        void SetAddressProperty(System.String Group, System.String Owner, bool AddressIsPrivate);
        
        /// <summary>
        /// Returns its result through a ref int rather than a return value, so the caller must pass
        /// an assigned variable and reads the server's value from it after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(84)]
        void GetFieldMemberShip(System.String bstrTableName, System.String bstrFieldName, ref int pVal);
        
        [System.Runtime.InteropServices.DispId(85)]
        System.String GetFieldFormatMask(System.String bstrTableName, System.String bstrFieldName);
        
        [System.Runtime.InteropServices.DispId(86)]
        int GetFieldEditLength(System.String bstrTableName, System.String bstrFieldName);
        
        /// <summary>
        /// Takes no arguments and returns nothing; Close has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(87)]
        void CloseTemporary();
        
        [System.Runtime.InteropServices.DispId(88)]
        void OnUpdateRecordset(int TableHandle);
        
        [System.Runtime.InteropServices.DispId(89)]
        void SetFilterObject(int TableHandle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APFilter newValue);
        
        /// <summary>
        /// Builds a filter string from a table name and an APSingleRecord, with two bools named
        /// UseBooleanOr and UseLikeOnString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(90)]
        System.String CreateFilter(System.String bstrTableName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord SingleRecord, bool UseBooleanOr, bool UseLikeOnString);
        
        /// <summary>
        /// The return carries no MarshalAs here while the class declares UnmanagedType.Struct; an
        /// object return defaults to VARIANT in COM interop, so both describe the same marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(91)]
        object GetFieldValueByIndex(int nTableIndex, int FieldIndex);
        
        /// <summary>
        /// Returns the index through a ref int, while HGetFieldIndex (DispId 140) returns it
        /// directly, so the two members need different calling code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(92)]
        void GetFieldIndex(int nTableIndex, string FieldName, ref int pVal);
        
        [System.Runtime.InteropServices.DispId(93)]
        int GetParentTableIndex(int nTableIndex);
        
        /// <summary>
        /// Uses the C# keyword string; it is the same type as System.String used elsewhere and
        /// marshals identically.
        /// </summary>
        [System.Runtime.InteropServices.DispId(94)]
        string GetCategoryField(string bstrTableName, string bstrFieldName);
        
        /// <summary>
        /// Takes a table index and an explicit record id, unlike DeleteRecord, which takes only the
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(95)]
        void DeleteTableRecord(int nTableIndex, int lRecordID);
        
        /// <summary>
        /// Takes a table index, two ids and two bools; HNewAdressRecordId (DispId 143) mirrors it
        /// by handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(96)]
        void NewAdressRecordId(int nTableIndex, int lRecordID, int lRecordMainID, bool ShowAllContacts, bool ShowAllAdditional);

        /// <summary>
        /// GetFirstTableHandle takes nothing and GetNextTableHandle takes the previous handle, so
        /// walking all handles means feeding each result back into GetNextTableHandle until the
        /// server returns its end value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(97)]
        int GetFirstTableHandle();
        
        [System.Runtime.InteropServices.DispId(98)]
        int GetNextTableHandle(int nCurrentTableHandle);

        /// <summary>
        /// DispId 99 is unused, and the handle-based set starts at 100.
        /// </summary>
        [System.Runtime.InteropServices.DispId(100)]
        void HMoveFirst(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(101)]
        void HMoveLast(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(102)]
        void HMovePrevious(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(103)]
        void HMoveNext(int nTableHandle);
        
        /// <summary>
        /// Handle counterpart of GetFieldValue, with the same VARIANT-to-object conversion of the
        /// return value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(104)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object HGetFieldValue(int nTableHandle, System.String bstrFieldName);
        
        /// <summary>
        /// Handle counterpart of PutFieldValue, with the same object-to-VARIANT conversion of vVal.
        /// </summary>
        [System.Runtime.InteropServices.DispId(105)]
        void HPutFieldValue(int nTableHandle, System.String bstrFieldName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object vVal);
        
        /// <summary>
        /// Takes the same arguments as MoveID, with a handle in place of the index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(106)]
        void HMoveID(int nTableHandle, int nId, APIntegratedDBToolsLib.APFindDirection eDirection);
        
        [System.Runtime.InteropServices.DispId(107)]
        bool HIsBOF(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(108)]
        bool HIsEOF(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(109)]
        bool HIsQueried(int nTableHandle);
        
        /// <summary>
        /// Returns a handle from a name alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(110)]
        int HGetTableHandle(System.String bstrTableName);
        
        /// <summary>
        /// HSetSortOrder, HGetSortOrderName and HGetSortOrderDirection split the sort state across
        /// calls in the same way as their index-based counterparts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(111)]
        void HSetSortOrder(int nTableHandle, System.String bstrSortName, bool vbDescending);
        
        [System.Runtime.InteropServices.DispId(112)]
        System.String HGetSortOrderName(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(113)]
        bool HGetSortOrderDirection(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(114)]
        int HGetCurrentId(int nTableHandle);
        
        /// <summary>
        /// Returns a raw IUnknown like GetRecordSet; casting it triggers QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(115)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object HGetRecordSet(int nTableHandle);

        /// <summary>
        /// get_HScope and set_HScope share DispId 116, which makes them the get and put halves of
        /// one COM property taking a handle argument. C# cannot declare such parameterized
        /// properties, so the two accessors appear as ordinary methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(116)]
        APIntegratedDBToolsLib.APRecordScope get_HScope(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(116)]
        void set_HScope(int nTableHandle, APIntegratedDBToolsLib.APRecordScope pVal);
        
        [System.Runtime.InteropServices.DispId(117)]
        bool HGetReadOnly(int nTableHandle, System.String bstrFieldName);
        
        /// <summary>
        /// Only the setter exists for bookmarks in the handle set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(118)]
        void HSetPermanentBookmark(int nTableHandle, int nBookmark);
        
        [System.Runtime.InteropServices.DispId(119)]
        void HNewParentId(int nTableHandle, int nNewId);
        
        [System.Runtime.InteropServices.DispId(120)]
        bool HIsFirstPosition(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(121)]
        bool HIsLastPosition(int nTableHandle);
        
        /// <summary>
        /// Returns the parent as a string, like GetTableParent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(122)]
        System.String HGetTableParent(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(123)]
        bool HHasChildren(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(124)]
        System.String HGetTableName(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(125)]
        void HDoManualQuery(int nTableHandle);
        
        /// <summary>
        /// Takes the same criteria string and direction as Find.
        /// </summary>
        [System.Runtime.InteropServices.DispId(126)]
        void HFind(int nTableHandle, System.String bstrCriteria, APIntegratedDBToolsLib.APFindDirection eDirection);
        
        [System.Runtime.InteropServices.DispId(127)]
        bool HGetIsSystem(int nTableHandle, System.String bstrFieldName);
        
        [System.Runtime.InteropServices.DispId(128)]
        void HSetFilter(int nTableHandle, System.String bstrFilter);
        
        /// <summary>
        /// Takes the same flags and dialog result interface as AddNewRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(129)]
        void HAddNewRecord(int nTableHandle, APIntegratedDBToolsLib.APAddNewRecordFlags newVal, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APAskHierarchyDlgResult pAskHierarchyDlgResult);
        
        [System.Runtime.InteropServices.DispId(130)]
        void HDeleteRecord(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(131)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord HGetCurrentSingleRecord(int nTableHandle);
        
        /// <summary>
        /// Same shape as HUpdateViewTable: a handle and an id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(132)]
        void HRequeryTable(int nTableHandle, int nCurrentId);
        
        [System.Runtime.InteropServices.DispId(133)]
        void HRemoveTable(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(134)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord HGetNewSingleRecord(int nTableHandle);

        [System.Runtime.InteropServices.DispId(135)]
        int HGetRecordCount(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(136)]
        void HAddNewSubRecord(int nTableHandle, int nMainId);
        
        [System.Runtime.InteropServices.DispId(137)]
        void HUpdateViewTable(int nTableHandle, int nCurrentId);
        
        [System.Runtime.InteropServices.DispId(138)]
        void HUpdateViewCurrentRecord(int nTableHandle);

        /// <summary>
        /// Declares the VARIANT return explicitly, matching the class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(139)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object HGetFieldValueByIndex(int nTableHandle, int FieldIndex);
        
        [System.Runtime.InteropServices.DispId(140)]
        int HGetFieldIndex(int nTableHandle, string FieldName);
        
        /// <summary>
        /// Returns an int; GetParentTableIndex is its index-based counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(141)]
        int HGetParentTableHandle(int nTableHandle);
        
        [System.Runtime.InteropServices.DispId(142)]
        void HDeleteTableRecord(int nTableHandle, int lRecordID);
        
        [System.Runtime.InteropServices.DispId(143)]
        void HNewAdressRecordId(int nTableHandle, int lRecordID, int lRecordMainID, bool ShowAllContacts, bool ShowAllAdditional);

        /// <summary>
        /// Unlike RegisterTableUsage, this takes an existing handle and a relation field name
        /// alongside the table name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(144)]
        int HRegisterTableUsage(string bstrTableName, int nTableHandle, string RelationField);
        
        /// <summary>
        /// Takes a name, a handle, a filter, a relation field and a scope, which is two arguments
        /// more than AddTable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(145)]
        int HAddTable(string bstrTableName, int nTableHandle, string bstrFilter, string RelationField, APIntegratedDBToolsLib.APRecordScope eScope);
        
        /// <summary>
        /// Takes two handles and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(146)]
        void SetParentHandle(int nTableHandle, int nParentTableHandle);
        
        /// <summary>
        /// Returns an APDataSource interface for a handle. CreateDataSource also returns an
        /// APDataSource, but takes a name and a filter instead of a handle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(147)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APDataSource HGetDataSource(int nTableHandle);
        
        /// <summary>
        /// The only member that takes an index and returns a handle, so it connects the two
        /// addressing schemes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(148)]
        int GetTableHandleByIndex(int nTableIndex);
        
        /// <summary>
        /// HAddToQuery and HRemoveFromQuery each take a handle and a single record id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(149)]
        void HAddToQuery(int nTableHandle, int IdToAdd);
        
        [System.Runtime.InteropServices.DispId(150)]
        void HRemoveFromQuery(int nTableHandle, int IdToRemove);
        
        /// <summary>
        /// Takes a handle, an extra filter string and a bool, and returns the combined criteria as
        /// a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(151)]
        string GetCurrentFilterCriteria(int nTableHandle, string AdditionalFilter, bool vbDisplayHierarchyData);
        
        [System.Runtime.InteropServices.DispId(152)]
        string HGetRelationField(int nTableHandle);
        
        /// <summary>
        /// DispIds jump from 152 to 200 here; later gaps (203 to 207, 212, 213, 215) follow the
        /// same rule as earlier ones.
        /// </summary>
        [System.Runtime.InteropServices.DispId(200)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APDataSource GetUpdateResultDataSource(
                                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                                APIntegratedDBToolsLib.APUpdateResult pUpdateResult
        );
        
        /// <summary>
        /// The returned data source is a COM object held through a runtime callable wrapper.
        /// DestroyDataSource takes the same interface type back, and the bool named returnOpened is
        /// passed through as given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APDataSource CreateDataSource(string bstrTableName, string bstrFilter, bool returnOpened);
        
        [System.Runtime.InteropServices.DispId(202)]
        void DestroyDataSource([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APIntegratedDBToolsLib.APDataSource pVal);
        
        /// <summary>
        /// GetNewKeywordManager and GetNewImageManager each take an int named nDataSourceId and
        /// return a fresh COM interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(208)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APKeywordManager GetNewKeywordManager(int nDataSourceId);
        
        [System.Runtime.InteropServices.DispId(209)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APImageManager GetNewImageManager(int nDataSourceId);
        
        /// <summary>
        /// Returns a bare IUnknown in an object; a caller must cast it to a concrete interface to
        /// use it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(210)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetDBPermissionControllerBridge();
        
        /// <summary>
        /// Takes a table name and a bool and returns a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(211)]
        string GetTableFilterWhereSql(string Tablename, bool IsForeignGroup);
        
        [System.Runtime.InteropServices.DispId(214)]
        void Reorganization(APIntegratedDBToolsLib.APReorganizationFlags ReorgMode);
        
        /// <summary>
        /// The DateTime is marshaled as an OLE Automation DATE, a double counting days with the
        /// time of day as the fraction, so noon adds 0.5. DateTime.Kind is not carried, so local
        /// and UTC values with the same clock time arrive as the same DATE.
        /// </summary>
        [System.Runtime.InteropServices.DispId(216)]
        string ConvertToDate(System.DateTime pDate, bool vbWithQuteWhenNeeded);
        
        /// <summary>
        /// Takes a column name and a date already formatted as a string, so no DateTime conversion
        /// happens on the way in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(217)]
        string CreateDateFilter(string DBColumnName, string DateAsString);

        #endregion
    }

    /// <summary>
    /// Dispatch-only hidden interface that also points at APDatabaseManagerClass through CoClass.
    /// It declares no members, so it adds no callable events to the managed side.
    /// </summary>
    [System.Runtime.InteropServices.CoClass(typeof(APDatabaseManagerClass))]
    [System.Runtime.InteropServices.Guid("A921BC37-77F0-4D65-AAC5-E4BC9488100E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _IAPDatabaseManagerEvents_Event {
    }

    /// <summary>
    /// Creatable COM class: ComImport with this Guid makes new APDatabaseManagerClass() call
    /// CoCreateInstance with it as the CLSID, which fails with an exception if the server is not
    /// registered. ClassInterfaceType.None exposes no extra class interface. The
    /// ComSourceInterfaces string is a null-separated list of event interface names ending in a
    /// double null.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfaces("APDatabaseManagerModuleLib._IAPDatabaseManagerEvents\0\0")]
    [System.Runtime.InteropServices.Guid("7916C00C-B29A-420A-BEBC-63130F270B5A")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class APDatabaseManagerClass : IAPDatabaseManager, APDatabaseManager, _IAPDatabaseManagerEvents_Event {
        #region Methods
        /// <summary>
        /// Every method in this class is extern and InternalCall: it has no managed body, and the
        /// runtime routes the call through the wrapper to the COM object. A failed HRESULT from the
        /// server is thrown as a COMException or a mapped .NET exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public extern virtual int RegisterTableUsage([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        /// <summary>
        /// In-only BStr: the runtime allocates a BSTR copy of the string for the call and frees it
        /// afterwards, so changes the server makes to it never reach the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APSingleRecord GetNewSingleRecordByName([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APSingleRecord GetCurrentSingleRecordByName([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        /// <summary>
        /// BStr return: the server allocates the BSTR, and the runtime copies it into a managed
        /// string and frees the original.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetFieldUserLevelName([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        /// <summary>
        /// The enum return has no MarshalAs and travels as its underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public extern virtual APIntegratedDBToolsLib.APFieldEditType GetFieldEditType([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetFieldSelectionList([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public extern virtual void OpenFromFile([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFileName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrPassword);

        /// <summary>
        /// No parameters, so only the returned HRESULT crosses back, and a failure surfaces as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public extern virtual void Close();

        /// <summary>
        /// In() on a by-value int changes nothing, because value-type parameters are copied in one
        /// direction anyway.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public extern virtual void MoveFirst([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public extern virtual void MoveLast([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public extern virtual void MovePrevious([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public extern virtual void MoveNext([System.Runtime.InteropServices.In()]
        int nTableIndex);

        /// <summary>
        /// UnmanagedType.Struct on an object return means VARIANT; the runtime frees the server's
        /// VARIANT after converting it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object GetFieldValue([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        /// <summary>
        /// The object parameter is converted to a temporary VARIANT that is cleared after the call
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public extern virtual void PutFieldValue([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object vVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public extern virtual void MoveID([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int nId, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APFindDirection eDirection);

        /// <summary>
        /// The bool return is a VARIANT_BOOL, where the server's -1 maps to true and 0 to false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        public extern virtual bool IsBOF([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        public extern virtual bool IsEOF([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        public extern virtual bool IsQueried([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        public extern virtual int GetTableIndex([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        public extern virtual void SetSortOrder([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrSortName, [System.Runtime.InteropServices.In()]
        bool vbDescending);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetSortOrderName([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        public extern virtual bool GetSortOrderDirection([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        public extern virtual int GetTableCount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        public extern virtual int GetCurrentId([System.Runtime.InteropServices.In()]
        int nTableIndex);

        /// <summary>
        /// IUnknown return: the runtime wraps the pointer in a runtime callable wrapper, or reuses
        /// an existing one for the same COM identity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object GetRecordSet([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public extern virtual bool IsDatabaseOpen();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        public extern virtual bool GetReadOnly([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        public extern virtual int GetPermanentBookmark([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        public extern virtual void SetPermanentBookmark([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int nBookmark);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(32)]
        public extern virtual void NewParentId([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int nNewId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(33)]
        public extern virtual bool IsFirstPosition([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(34)]
        public extern virtual bool IsLastPosition([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        public extern virtual void StartTableUsage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(36)]
        public extern virtual void EndTableUsage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(37)]
        public extern virtual bool IsTablesOpen();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetDatabaseFileName();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(39)]
        public extern virtual void ReOpen();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(40)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetTableParent([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(41)]
        public extern virtual bool HasChildren([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(42)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetTableName([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(43)]
        public extern virtual void DoManualQuery([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(44)]
        public extern virtual void Find([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrCriteria, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APFindDirection eDirection);

        /// <summary>
        /// Three different marshalers apply in one call: an enum as an integer, a string as a BSTR
        /// and an object as an IDispatch pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(45)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string ConvertFieldSyntax([System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APFieldConvertMode eMode, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SourceText, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SourceRecordOrSingleRecord);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(46)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string ExtractAddressString([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SourceRecordOrSingleRecord);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(47)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetTableUserLevelName([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(48)]
        public extern virtual bool GetHierarchyEnabled();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(49)]
        public extern virtual bool GetIsSystem([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        public extern virtual void SetFilter([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFilter);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        public extern virtual void AddNewRecord([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APAddNewRecordFlags newVal, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APAskHierarchyDlgResult pAskHierarchyDlgResult);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        public extern virtual void DeleteRecord([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APSingleRecord GetCurrentSingleRecord([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        public extern virtual void SetPLZDialogFieldNames([System.Runtime.InteropServices.In()]
        bool vbBigReceiver);

        /// <summary>
        /// Mixes a BSTR, an IDispatch object and a VARIANT_BOOL in a single call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        public extern virtual int InitSelectionListArray([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrSelectionList, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object pSourceRecordOrSingleRecord, [System.Runtime.InteropServices.In()]
        bool vbAppedNew);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(56)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetSelectionListArrayItem([System.Runtime.InteropServices.In()]
        int nArrayIndex, [System.Runtime.InteropServices.In()]
        int nItemIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string SelectionListResolveAutoComplete([System.Runtime.InteropServices.In()]
        int nArrayIndex, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrNewText, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrCurrVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(59)]
        public extern virtual int GetSelectionListArrayItemCount([System.Runtime.InteropServices.In()]
        int nArrayIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(60)]
        public extern virtual void ResetAllSelectionLists();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(61)]
        public extern virtual void EnableEvents([System.Runtime.InteropServices.In()]
        bool vbEnable);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(62)]
        public extern virtual void RequeryTable([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int nCurrentId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(63)]
        public extern virtual int AddTable([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFilter, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APRecordScope eScope);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(64)]
        public extern virtual void RemoveTable([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65)]
        public extern virtual void ShowHistoryDlg();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APSingleRecord GetNewSingleRecord([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(68)]
        public extern virtual void ReorganizeDatabase();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(69)]
        public extern virtual int GetRecordCount([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(70)]
        public extern virtual void AddNewSubRecord([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int nMainId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(71)]
        public extern virtual bool ProcessQBESingleRecord([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord pSingleRecord);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(72)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string ResolveTableName([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(73)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string ResolveFieldName([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(74)]
        public extern virtual APIntegratedDBToolsLib.APFieldDataType GetFieldDataType([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(75)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetFieldInfoText([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(76)]
        public extern virtual void UpdateViewTable([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int nCurrentId);

        /// <summary>
        /// Declared without In() and without MarshalAs, which for a by-value int marshals exactly
        /// like the In() parameters elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(77)]
        public extern virtual void CheckTableHandle(int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(78)]
        public extern virtual int GetTableHandle([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APTableHandleType eType);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(79)]
        public extern virtual void UpdateViewCurrentRecord(int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(80)]
        public extern virtual void TouchParents(int lTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(83)]
        public extern virtual void SetAddressProperty([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Group, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Owner, [System.Runtime.InteropServices.In()]
        bool AddressIsPrivate);

        /// <summary>
        /// These parameters carry no In(), and the ref int is marshaled in both directions: the
        /// caller's value is copied in and the server's value is copied back on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(84)]
        public extern virtual void GetFieldMemberShip([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName, ref int pVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(85)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetFieldFormatMask([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(86)]
        public extern virtual int GetFieldEditLength([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(87)]
        public extern virtual void CloseTemporary();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(88)]
        public extern virtual void OnUpdateRecordset([System.Runtime.InteropServices.In()]
        int TableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(89)]
        public extern virtual void SetFilterObject([System.Runtime.InteropServices.In()]
        int TableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APFilter newValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(90)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string CreateFilter([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APSingleRecord SingleRecord, [System.Runtime.InteropServices.In()]
        bool UseBooleanOr, [System.Runtime.InteropServices.In()]
        bool UseLikeOnString);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(91)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object GetFieldValueByIndex([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int FieldIndex);

        /// <summary>
        /// The same in/out ref int marshaling as GetFieldMemberShip; FieldName is still sent as a
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(92)]
        public extern virtual void GetFieldIndex(int nTableIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FieldName, ref int pVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(93)]
        public extern virtual int GetParentTableIndex([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(94)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetCategoryField([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(95)]
        public extern virtual void DeleteTableRecord([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int lRecordID);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(96)]
        public extern virtual void NewAdressRecordId([System.Runtime.InteropServices.In()]
        int nTableIndex, [System.Runtime.InteropServices.In()]
        int lRecordID, [System.Runtime.InteropServices.In()]
        int lRecordMainID, [System.Runtime.InteropServices.In()]
        bool ShowAllContacts, [System.Runtime.InteropServices.In()]
        bool ShowAllAdditional);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(97)]
        public extern virtual int GetFirstTableHandle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(98)]
        public extern virtual int GetNextTableHandle([System.Runtime.InteropServices.In()]
        int nCurrentTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(100)]
        public extern virtual void HMoveFirst([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(101)]
        public extern virtual void HMoveLast([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(102)]
        public extern virtual void HMovePrevious([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(103)]
        public extern virtual void HMoveNext([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(104)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object HGetFieldValue([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(105)]
        public extern virtual void HPutFieldValue([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object vVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(106)]
        public extern virtual void HMoveID([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nId, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APFindDirection eDirection);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(107)]
        public extern virtual bool HIsBOF([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(108)]
        public extern virtual bool HIsEOF([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(109)]
        public extern virtual bool HIsQueried([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(110)]
        public extern virtual int HGetTableHandle([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(111)]
        public extern virtual void HSetSortOrder([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrSortName, [System.Runtime.InteropServices.In()]
        bool vbDescending);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(112)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string HGetSortOrderName([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(113)]
        public extern virtual bool HGetSortOrderDirection([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(114)]
        public extern virtual int HGetCurrentId([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(115)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object HGetRecordSet([System.Runtime.InteropServices.In()]
        int nTableHandle);

        /// <summary>
        /// SpecialName marks the getter half of the DispId 116 property pair so tools treat it as
        /// an accessor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(116)]
        public extern virtual APIntegratedDBToolsLib.APRecordScope get_HScope([System.Runtime.InteropServices.In()]
        int nTableHandle);

        /// <summary>
        /// Setter half of the same property; it shares DispId 116 with get_HScope and is told apart
        /// from it by the put invocation kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(116)]
        public extern virtual void set_HScope([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APRecordScope pVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(117)]
        public extern virtual bool HGetReadOnly([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(118)]
        public extern virtual void HSetPermanentBookmark([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nBookmark);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(119)]
        public extern virtual void HNewParentId([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nNewId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(120)]
        public extern virtual bool HIsFirstPosition([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(121)]
        public extern virtual bool HIsLastPosition([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(122)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string HGetTableParent([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(123)]
        public extern virtual bool HHasChildren([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(124)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string HGetTableName([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(125)]
        public extern virtual void HDoManualQuery([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(126)]
        public extern virtual void HFind([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrCriteria, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APFindDirection eDirection);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(127)]
        public extern virtual bool HGetIsSystem([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(128)]
        public extern virtual void HSetFilter([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFilter);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(129)]
        public extern virtual void HAddNewRecord([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APAddNewRecordFlags newVal, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APAskHierarchyDlgResult pAskHierarchyDlgResult);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(130)]
        public extern virtual void HDeleteRecord([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(131)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APSingleRecord HGetCurrentSingleRecord([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(132)]
        public extern virtual void HRequeryTable([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nCurrentId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(133)]
        public extern virtual void HRemoveTable([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(134)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APSingleRecord HGetNewSingleRecord([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(135)]
        public extern virtual int HGetRecordCount([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(136)]
        public extern virtual void HAddNewSubRecord([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nMainId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(137)]
        public extern virtual void HUpdateViewTable([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nCurrentId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(138)]
        public extern virtual void HUpdateViewCurrentRecord([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(139)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object HGetFieldValueByIndex([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int FieldIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(140)]
        public extern virtual int HGetFieldIndex([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FieldName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(141)]
        public extern virtual int HGetParentTableHandle([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(142)]
        public extern virtual void HDeleteTableRecord([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int lRecordID);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(143)]
        public extern virtual void HNewAdressRecordId([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int lRecordID, [System.Runtime.InteropServices.In()]
        int lRecordMainID, [System.Runtime.InteropServices.In()]
        bool ShowAllContacts, [System.Runtime.InteropServices.In()]
        bool ShowAllAdditional);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(144)]
        public extern virtual int HRegisterTableUsage([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string RelationField);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(145)]
        public extern virtual int HAddTable([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFilter, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string RelationField, [System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APRecordScope eScope);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(146)]
        public extern virtual void SetParentHandle([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int nParentTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(147)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APDataSource HGetDataSource([System.Runtime.InteropServices.In()]
        int nTableHandle);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(148)]
        public extern virtual int GetTableHandleByIndex([System.Runtime.InteropServices.In()]
        int nTableIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(149)]
        public extern virtual void HAddToQuery([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int IdToAdd);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(150)]
        public extern virtual void HRemoveFromQuery([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        int IdToRemove);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(151)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetCurrentFilterCriteria([System.Runtime.InteropServices.In()]
        int nTableHandle, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AdditionalFilter, [System.Runtime.InteropServices.In()]
        bool vbDisplayHierarchyData);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(152)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string HGetRelationField([System.Runtime.InteropServices.In()]
        int nTableHandle);

        /// <summary>
        /// The update result goes in as a COM interface pointer, and the data source comes back
        /// wrapped in a new or existing runtime callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(200)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APDataSource GetUpdateResultDataSource([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APUpdateResult pUpdateResult);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(201)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APDataSource CreateDataSource([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrTableName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrFilter, [System.Runtime.InteropServices.In()]
        bool returnOpened);

        /// <summary>
        /// Takes the APDataSource interface pointer itself; passing a wrapper obtained from
        /// CreateDataSource hands the server the same COM object it returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(202)]
        public extern virtual void DestroyDataSource([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APIntegratedDBToolsLib.APDataSource pVal);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(208)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APKeywordManager GetNewKeywordManager([System.Runtime.InteropServices.In()]
        int nDataSourceId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(209)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual APIntegratedDBToolsLib.APImageManager GetNewImageManager([System.Runtime.InteropServices.In()]
        int nDataSourceId);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(210)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public extern virtual object GetDBPermissionControllerBridge();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(211)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetTableFilterWhereSql([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Tablename, [System.Runtime.InteropServices.In()]
        bool IsForeignGroup);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(214)]
        public extern virtual void Reorganization([System.Runtime.InteropServices.In()]
        APIntegratedDBToolsLib.APReorganizationFlags ReorgMode);

        /// <summary>
        /// The DateTime is converted to a DATE on the way in, and the string comes back as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(216)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string ConvertToDate([System.Runtime.InteropServices.In()]
        System.DateTime pDate, [System.Runtime.InteropServices.In()]
        bool vbWithQuteWhenNeeded);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(217)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string CreateDateFilter([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string DBColumnName, [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string DateAsString);
        #endregion
    }

}
