/*
 * Declares a COM dual interface for driving an unmanaged database-manager object. No logic runs in
 * managed code: the runtime forwards each call to the native object, either through its vtable or
 * by DispId through IDispatch. Most members identify a table by name as a BSTR or by an int index,
 * and several return ints of that same type, so callers pass such values from one call to the
 * next. Strings cross as BSTRs, loosely typed values as VARIANTs, and record objects as COM
 * interface pointers.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the GUID the IID that a cast from a COM object to this
    /// interface requests via QueryInterface, so it must stay unchanged. FDual means the object is
    /// reachable both by vtable and by IDispatch. For the vtable path, declaration order fixes each
    /// member's slot after the IDispatch methods, so reordering, inserting or removing members
    /// sends calls to the wrong native function.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("217EC00C-B8D4-4A06-8848-CBC6303947FF")]
    public interface IAPDatabaseManager10
    {
        /// <summary>
        /// No method uses PreserveSig, so every native method returns an HRESULT. A failing HRESULT
        /// is thrown as an exception, and the declared C# return value, here an int, comes from the
        /// trailing out-retval parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int RegisterTableUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. That wrapper
        /// keeps a reference on the native object until it is collected or explicitly released.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetNewSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetCurrentSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// No MarshalAs is given for this return type, so it is marshalled by the default rules for
        /// its own declared type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        APFieldEditType GetFieldEditType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldSelectionList([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OpenFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void Close();
        /// <summary>
        /// These four navigation calls take only the index and return nothing. Any effect of the
        /// call lives in the native object and can be observed only through other members of this
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void MoveFirst([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void MoveLast([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void MovePrevious([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void MoveNext([In] int nTableIndex);
        /// <summary>
        /// UnmanagedType.Struct on object means a VARIANT, which is converted by its type tag. For
        /// example, VT_I4 becomes an int, VT_BSTR a string, VT_EMPTY null and VT_NULL DBNull.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)][return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// vVal is packed into a VARIANT from its runtime type. For example, an int becomes VT_I4,
        /// a string VT_BSTR, null VT_EMPTY and DBNull.Value VT_NULL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void PutFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void MoveID([In] int nTableIndex, [In] int nId, [In] APFindDirection eDirection);
        /// <summary>
        /// 0x10 is 16, so the numbering continues directly after DispId(15). Decimal and
        /// hexadecimal literals are mixed throughout, but only the resulting numbers matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        bool IsBOF([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        bool IsEOF([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        bool IsQueried([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        int GetTableIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// 20 is 0x14 and follows 0x13. vbDescending is sent as a VARIANT_BOOL, -1 for true and 0
        /// for false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void SetSortOrder([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)][return: MarshalAs(UnmanagedType.BStr)]
        string GetSortOrderName([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        bool GetSortOrderDirection([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        int GetTableCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        int GetCurrentId([In] int nTableIndex);
        /// <summary>
        /// An IUnknown return arrives as a plain object wrapper. Casting it to a concrete COM
        /// interface triggers QueryInterface, and the cast throws InvalidCastException if the
        /// object does not support that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)][return: MarshalAs(UnmanagedType.IUnknown)]
        object GetRecordSet([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        bool IsDatabaseOpen();
        /// <summary>
        /// The DispId jumps from 0x1a to 0x1c. Each DispId must equal the native dispatch number
        /// for late-bound calls, so the gap must not be closed by renumbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        bool GetReadOnly([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        int GetPermanentBookmark([In] int nTableIndex);
        /// <summary>
        /// 30 is 0x1e, and the next member uses 0x20, so 0x1f is not used in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void SetPermanentBookmark([In] int nTableIndex, [In] int nBookmark);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        void NewParentId([In] int nTableIndex, [In] int nNewId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        bool IsFirstPosition([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        bool IsLastPosition([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        void StartTableUsage();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        void EndTableUsage();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        bool IsTablesOpen();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)][return: MarshalAs(UnmanagedType.BStr)]
        string GetDatabaseFileName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        void ReOpen();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTableParent([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        bool HasChildren([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTableName([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        void DoManualQuery([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        void Find([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
        /// <summary>
        /// The last argument is marshalled as an IDispatch pointer. A COM wrapper passes its own
        /// object, a managed object is exposed through a COM-callable wrapper, and null passes a
        /// null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)][return: MarshalAs(UnmanagedType.BStr)]
        string ConvertFieldSyntax([In] APFieldConvertMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string SourceText, [In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)][return: MarshalAs(UnmanagedType.BStr)]
        string ExtractAddressString([In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTableUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        bool GetHierarchyEnabled();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        bool GetIsSystem([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void SetFilter([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter);
        /// <summary>
        /// pAskHierarchyDlgResult travels as a COM interface pointer. Passing null sends a null
        /// pointer, and how the native side handles that is up to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        void AddNewRecord([In] int nTableIndex, [In] APAddNewRecordFlags newVal, [In, MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        void DeleteRecord([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)][return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetCurrentSingleRecord([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        void SetPLZDialogFieldNames([In] bool vbBigReceiver);
        /// <summary>
        /// The int result has the same type as the nArrayIndex parameter taken by the three
        /// selection-list members that follow. vbAppedNew is marshalled as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        int InitSelectionListArray([In, MarshalAs(UnmanagedType.BStr)] string bstrSelectionList, [In, MarshalAs(UnmanagedType.IDispatch)] object pSourceRecordOrSingleRecord, [In] bool vbAppedNew);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)][return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectionListArrayItem([In] int nArrayIndex, [In] int nItemIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)][return: MarshalAs(UnmanagedType.BStr)]
        string SelectionListResolveAutoComplete([In] int nArrayIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewText, [In, MarshalAs(UnmanagedType.BStr)] string bstrCurrVal);
        /// <summary>
        /// The DispId jumps from 0x39 to 0x3b. The vtable slot still follows the preceding member,
        /// because slots come from declaration order, not from DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b)]
        int GetSelectionListArrayItemCount([In] int nArrayIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        void ResetAllSelectionLists();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d)]
        void EnableEvents([In] bool vbEnable);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)]
        void RequeryTable([In] int nTableIndex, [In] int nCurrentId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f)]
        int AddTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In] APRecordScope eScope);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40)]
        void RemoveTable([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41)]
        void ShowHistoryDlg();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42)][return: MarshalAs(UnmanagedType.Interface)]
        APSingleRecord GetNewSingleRecord([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44)]
        void ReorganizeDatabase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x45)]
        int GetRecordCount([In] int nTableIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        void AddNewSubRecord([In] int nTableIndex, [In] int nMainId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x47)]
        bool ProcessQBESingleRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord pSingleRecord);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x48)][return: MarshalAs(UnmanagedType.BStr)]
        string ResolveTableName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x49)][return: MarshalAs(UnmanagedType.BStr)]
        string ResolveFieldName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4a)]
        APFieldDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4b)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldInfoText([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4c)]
        void UpdateViewTable([In] int nTableIndex, [In] int nCurrentId);
        /// <summary>
        /// This parameter has no [In] attribute, but by-value ints are copied in only, so it
        /// behaves the same as the [In] parameters elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4d)]
        void CheckTableHandle(int nTableHandle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4e)]
        int GetTableHandle([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] APTableHandleType eType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4f)]
        void UpdateViewCurrentRecord(int nTableIndex);
        /// <summary>
        /// DispId 80 is 0x50. Like CheckTableHandle, this method takes a plain int that has the
        /// same type as the value GetTableHandle returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
        void TouchParents(int lTableHandle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x53)]
        void SetAddressProperty([In, MarshalAs(UnmanagedType.BStr)] string Group, [In, MarshalAs(UnmanagedType.BStr)] string Owner, [In] bool AddressIsPrivate);
        /// <summary>
        /// pVal is passed as an int pointer in both directions. C# requires the variable to be
        /// assigned before the call, and the native side writes its result back into it. Because
        /// the result comes back through pVal rather than a retval, the method is declared void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x54)]
        void GetFieldMemberShip([MarshalAs(UnmanagedType.BStr)] string bstrTableName, [MarshalAs(UnmanagedType.BStr)] string bstrFieldName, ref int pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x55)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldFormatMask([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x56)]
        int GetFieldEditLength([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x57)]
        void CloseTemporary();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x58)]
        void OnUpdateRecordset([In] int TableHandle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x59)]
        void SetFilterObject([In] int TableHandle, [In, MarshalAs(UnmanagedType.Interface)] APFilter newValue);
        /// <summary>
        /// UseBooleanOr and UseLikeOnString are each marshalled as a VARIANT_BOOL. SingleRecord
        /// travels as an interface pointer, as it does in ProcessQBESingleRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(90)][return: MarshalAs(UnmanagedType.BStr)]
        string CreateFilter([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord SingleRecord, [In] bool UseBooleanOr, [In] bool UseLikeOnString);
        /// <summary>
        /// The value returns as a VARIANT, converted exactly as in GetFieldValue. Only the field
        /// lookup differs: here it is by numeric position rather than by BSTR name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5b)][return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValueByIndex([In] int nTableIndex, [In] int FieldIndex);
        /// <summary>
        /// As with GetFieldMemberShip, the index is returned through the ref int, so the caller
        /// reads the result from its own variable after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5c)]
        void GetFieldIndex(int nTableIndex, [MarshalAs(UnmanagedType.BStr)] string FieldName, ref int pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5d)]
        int GetParentTableIndex([In] int nTableIndex);
        /// <summary>
        /// As the last member, this method occupies the final vtable slot. New members can be
        /// appended after it without moving any existing slot, while inserting anywhere else shifts
        /// every later member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5e)][return: MarshalAs(UnmanagedType.BStr)]
        string GetCategoryField([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
    }
}
