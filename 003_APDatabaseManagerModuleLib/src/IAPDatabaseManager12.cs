/*
 * Declares a managed view of a COM dual interface so that .NET code can call a database manager
 * object that lives outside the CLR. No member has a managed body: the runtime forwards each call
 * to the COM object. Strings cross as BSTR, object values as VARIANT, and record, filter and
 * dialog-result objects as interface pointers. Most members are keyed by a table name string or by
 * an int table index, and GetTableIndex and AddTable return ints of that index type. A caller gets
 * an instance by casting a COM object to this interface, which makes the runtime query the object
 * for the interface ID below.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport tells the CLR to generate no implementation and to treat the Guid as the COM
    /// interface ID. Casting a runtime-callable wrapper to this type issues QueryInterface for that
    /// ID, and the cast throws InvalidCastException if the object does not support it. FDual
    /// together with FDispatchable means callers can reach members either through the vtable or
    /// late-bound through IDispatch::Invoke using the DispId numbers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1B82E308-5EA6-488C-8529-D191132C671A")]
    public interface IAPDatabaseManager12 : IAPDatabaseManager11
    {
        /// <summary>
        /// Early-bound calls use vtable slots that follow the order of the members declared in this
        /// interface. Reordering, inserting or removing a member shifts every later slot, and calls
        /// then reach the wrong native method. The CLR does not place members inherited from
        /// IAPDatabaseManager11 into this interface's own slots. Without PreserveSig the runtime
        /// checks each HRESULT, turns a failure into an exception, and hands back the native [out,
        /// retval] value as the C# return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        int RegisterTableUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper typed as
        /// APSingleRecord. GetCurrentSingleRecordByName, GetCurrentSingleRecord and
        /// GetNewSingleRecord return the same wrapper type. The ByName forms take a table name
        /// string, and the other two take an int table index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        APSingleRecord GetNewSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        APSingleRecord GetCurrentSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// Both strings go in as BSTRs, and the BSTR result is copied into a managed string and
        /// freed by the marshaller. The same shape repeats in the other lookups keyed by a table
        /// name and a field name, such as GetFieldSelectionList, GetFieldInfoText and
        /// GetFieldFormatMask.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetFieldUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        APFieldEditType GetFieldEditType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        string GetFieldSelectionList([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpenFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        /// <summary>
        /// The Move methods take only an int table index and return nothing. Whatever they change
        /// is therefore kept inside the COM object between calls, and IsBOF, IsEOF, IsFirstPosition
        /// and IsLastPosition read it back with the same single argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void MoveFirst([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void MoveLast([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void MovePrevious([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void MoveNext([In] int nTableIndex);
        /// <summary>
        /// UnmanagedType.Struct on an object return means a COM VARIANT, which the marshaller turns
        /// into a boxed managed value chosen by the VARIANT type. For example, VT_I4 becomes an
        /// Int32, VT_BSTR becomes a string, VT_EMPTY becomes null and VT_NULL becomes DBNull.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// vVal is marshalled the other way, so the managed type the caller passes decides the
        /// VARIANT type the native side receives. An Int32 goes as VT_I4, a string as VT_BSTR, and
        /// null as VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void PutFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveID([In] int nTableIndex, [In] int nId, [In] APFindDirection eDirection);
        /// <summary>
        /// With no MarshalAs, a bool on a COM interface marshals as VARIANT_BOOL, where -1 means
        /// true and 0 means false. This holds for every bool return and parameter in this
        /// interface, including vbDescending in SetSortOrder and the flags in CreateFilter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        bool IsBOF([In] int nTableIndex);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsEOF([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        bool IsQueried([In] int nTableIndex);
        /// <summary>
        /// Maps a table name string to an int of the type that the nTableIndex parameters take. The
        /// interface sets no range on that int, so the valid values and the outcome for an
        /// unmatched name are up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        int GetTableIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// DispIds here mix decimal and hex literals, for example 20 here and 0x15 on the next
        /// member. IDispatch callers bind only by the numeric value, so 20 and 0x14 are the same
        /// ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        void SetSortOrder([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        string GetSortOrderName([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        bool GetSortOrderDirection([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        int GetTableCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        int GetCurrentId([In] int nTableIndex);
        /// <summary>
        /// The result is marshalled as IUnknown and arrives as a plain object wrapping that
        /// pointer. A caller must cast it to a specific COM interface, which issues QueryInterface,
        /// before calling anything on it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        object GetRecordSet([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        bool IsDatabaseOpen();
        /// <summary>
        /// Numbering jumps from 0x1a to 0x1c here. 0x1b is not assigned in this interface, and
        /// neither are 0x1f, 0x3a, 0x43, 0x51 or 0x52, so late-bound callers see gaps at those
        /// numbers.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetReadOnly([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// The int returned here is the same type that SetPermanentBookmark takes as nBookmark. A
        /// value can therefore be read for a table index and later passed back together with that
        /// index.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPermanentBookmark([In] int nTableIndex);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPermanentBookmark([In] int nTableIndex, [In] int nBookmark);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NewParentId([In] int nTableIndex, [In] int nNewId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        bool IsFirstPosition([In] int nTableIndex);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsLastPosition([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        void StartTableUsage();
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndTableUsage();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        bool IsTablesOpen();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetDatabaseFileName();
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReOpen();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        string GetTableParent([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        bool HasChildren([In] int nTableIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        string GetTableName([In] int nTableIndex);
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DoManualQuery([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        void Find([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
        /// <summary>
        /// SourceRecordOrSingleRecord is marshalled as IDispatch, so the native side reaches it
        /// late-bound. ExtractAddressString and InitSelectionListArray take their record argument
        /// the same way, whereas ProcessQBESingleRecord and CreateFilter take an APSingleRecord
        /// interface pointer instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string ConvertFieldSyntax([In] APFieldConvertMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string SourceText, [In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string ExtractAddressString([In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)]
        string GetTableUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetHierarchyEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x31)]
        bool GetIsSystem([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFilter([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter);
        /// <summary>
        /// The third argument is marshalled as an APAskHierarchyDlgResult interface pointer, not as
        /// IDispatch. The object passed must therefore implement that interface for the call to
        /// marshal.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNewRecord([In] int nTableIndex, [In] APAddNewRecordFlags newVal, [In, MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        void DeleteRecord([In] int nTableIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        APSingleRecord GetCurrentSingleRecord([In] int nTableIndex);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPLZDialogFieldNames([In] bool vbBigReceiver);
        /// <summary>
        /// Returns an int. The selection-list members that follow all take an int nArrayIndex, and
        /// GetSelectionListArrayItemCount reports an int count for a given nArrayIndex.
        /// ResetAllSelectionLists takes no arguments, so whatever these arrays hold lives in the
        /// COM object.
        /// </summary>
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int InitSelectionListArray([In, MarshalAs(UnmanagedType.BStr)] string bstrSelectionList, [In, MarshalAs(UnmanagedType.IDispatch)] object pSourceRecordOrSingleRecord, [In] bool vbAppedNew);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetSelectionListArrayItem([In] int nArrayIndex, [In] int nItemIndex);
        /// <summary>
        /// Takes the typed text and the current value as two separate BSTRs and returns the result
        /// as a new managed string. Neither argument is changed, because by-value strings marshal
        /// in only.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string SelectionListResolveAutoComplete([In] int nArrayIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewText, [In, MarshalAs(UnmanagedType.BStr)] string bstrCurrVal);
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetSelectionListArrayItemCount([In] int nArrayIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60)]
        void ResetAllSelectionLists();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3d)]
        void EnableEvents([In] bool vbEnable);
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequeryTable([In] int nTableIndex, [In] int nCurrentId);
        /// <summary>
        /// Returns an int of the type that the nTableIndex parameters take, and RemoveTable accepts
        /// such an int back. The filter string and the scope value are passed in alongside the name
        /// in the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3f)]
        int AddTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In] APRecordScope eScope);
        [DispId(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveTable([In] int nTableIndex);
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowHistoryDlg();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        APSingleRecord GetNewSingleRecord([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44)]
        void ReorganizeDatabase();
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetRecordCount([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        void AddNewSubRecord([In] int nTableIndex, [In] int nMainId);
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ProcessQBESingleRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord pSingleRecord);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x48)]
        string ResolveTableName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string ResolveFieldName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4a)]
        APFieldDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetFieldInfoText([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c)]
        void UpdateViewTable([In] int nTableIndex, [In] int nCurrentId);
        /// <summary>
        /// An int without [In] still travels only into the call, because a by-value int is always
        /// copied in. GetTableHandle returns an int of this kind, and OnUpdateRecordset,
        /// SetFilterObject and TouchParents also take a plain int handle argument.
        /// </summary>
        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckTableHandle(int nTableHandle);
        [DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetTableHandle([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] APTableHandleType eType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4f)]
        void UpdateViewCurrentRecord(int nTableIndex);
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TouchParents(int lTableHandle);
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAddressProperty([In, MarshalAs(UnmanagedType.BStr)] string Group, [In, MarshalAs(UnmanagedType.BStr)] string Owner, [In] bool AddressIsPrivate);
        /// <summary>
        /// The method is void and the result comes back through the ref int, which the native side
        /// sees as a pointer to an int it can read and write. C# requires the caller to initialise
        /// the variable before passing it. GetFieldIndex uses the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x54)]
        void GetFieldMemberShip([MarshalAs(UnmanagedType.BStr)] string bstrTableName, [MarshalAs(UnmanagedType.BStr)] string bstrFieldName, ref int pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x55)]
        string GetFieldFormatMask([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x56)]
        int GetFieldEditLength([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseTemporary();
        [DispId(0x58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnUpdateRecordset([In] int TableHandle);
        /// <summary>
        /// newValue is marshalled as an APFilter interface pointer, while CreateFilter below
        /// returns its result as a BSTR string rather than a filter object. The table handle is
        /// passed as a plain int.
        /// </summary>
        [DispId(0x59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFilterObject([In] int TableHandle, [In, MarshalAs(UnmanagedType.Interface)] APFilter newValue);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string CreateFilter([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord SingleRecord, [In] bool UseBooleanOr, [In] bool UseLikeOnString);
        /// <summary>
        /// Returns a VARIANT like GetFieldValue, but selects the field by an int index rather than
        /// by a name string. GetFieldIndex gives the int for a field name through its ref
        /// parameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5b)]
        object GetFieldValueByIndex([In] int nTableIndex, [In] int FieldIndex);
        /// <summary>
        /// The string parameters here and in GetFieldMemberShip have no [In] attribute. A by-value
        /// string marshals in only by default, so they behave like the other BSTR inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5c)]
        void GetFieldIndex(int nTableIndex, [MarshalAs(UnmanagedType.BStr)] string FieldName, ref int pVal);
        [DispId(0x5d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetParentTableIndex([In] int nTableIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5e)]
        string GetCategoryField([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x5f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteTableRecord([In] int nTableIndex, [In] int lRecordID);
        /// <summary>
        /// The five values are passed by position with no names across the vtable: three ints, then
        /// two bools sent as VARIANT_BOOL. Changing their order here changes which native parameter
        /// receives each value.
        /// </summary>
        [DispId(0x60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NewAdressRecordId([In] int nTableIndex, [In] int lRecordID, [In] int lRecordMainID, [In] bool ShowAllContacts, [In] bool ShowAllAdditional);
    }
}
