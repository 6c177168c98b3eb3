/*
 * Declares the managed binding for a COM dual interface covering a database and its open tables:
 * opening and closing a file, moving through records, reading and writing field values, adding and
 * deleting records, filtering and sorting, and looking up table and field metadata. Callers get an
 * object from COM that implements it and call these members directly. The runtime turns strings
 * into BSTRs, object values into VARIANTs and record objects into interface pointers. Tables are
 * addressed either by an integer index or by an integer handle, and GetTableHandleByIndex converts
 * the first form into the second. Move calls take the same index or handle that the field reads,
 * field writes and record calls on that table take.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the IID the COM server answers to in QueryInterface. FDual with
    /// FDispatchable lets the interface be reached both through its vtable and through IDispatch
    /// using the DispIds below. Because the interface is ComImport, the runtime lays out vtable
    /// slots in the order the members are declared here, after the IUnknown and IDispatch slots.
    /// Reordering, inserting or removing a member therefore shifts every later call onto the wrong
    /// native method.
    /// </summary>
    [ComImport, Guid("410BE5FE-CAC5-4048-B7A3-61348C4657CC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPDatabaseManager13 : IAPDatabaseManager12
    {
        /// <summary>
        /// No member here uses PreserveSig. Each int or other return value is therefore the native
        /// method's [out, retval] parameter, and a failing HRESULT is thrown as a COMException
        /// instead of being returned.
        /// </summary>
        [DispId(1)]
        int RegisterTableUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// APSingleRecord. The COM reference it holds lasts until that wrapper is released or
        /// collected.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        APSingleRecord GetNewSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        APSingleRecord GetCurrentSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4)]
        string GetFieldUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(5)]
        APFieldEditType GetFieldEditType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        string GetFieldSelectionList([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// Both strings cross as BSTRs, and a null string arrives as a null BSTR. The other members
        /// that take a table index or handle act on the tables of whatever file this opened.
        /// </summary>
        [DispId(7)]
        void OpenFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);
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
        /// The VARIANT result is converted from its variant type. VT_I4 becomes int, VT_BSTR
        /// becomes string, VT_EMPTY becomes null and VT_NULL becomes DBNull.Value, so callers must
        /// check the runtime type before casting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(13)]
        object GetFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// vVal is packed into a VARIANT according to its runtime type. An int goes as VT_I4, a
        /// string as VT_BSTR, null as VT_EMPTY and DBNull.Value as VT_NULL.
        /// </summary>
        [DispId(14)]
        void PutFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        [DispId(15)]
        void MoveID([In] int nTableIndex, [In] int nId, [In] APFindDirection eDirection);
        /// <summary>
        /// bool parameters and results on these interface members marshal as VARIANT_BOOL, the COM
        /// default. On return, any nonzero value reads as true.
        /// </summary>
        [DispId(0x10)]
        bool IsBOF([In] int nTableIndex);
        [DispId(0x11)]
        bool IsEOF([In] int nTableIndex);
        [DispId(0x12)]
        bool IsQueried([In] int nTableIndex);
        [DispId(0x13)]
        int GetTableIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        /// <summary>
        /// The sort name and the descending flag set here are the two values GetSortOrderName and
        /// GetSortOrderDirection return for a table index.
        /// </summary>
        [DispId(20)]
        void SetSortOrder([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x15)]
        string GetSortOrderName([In] int nTableIndex);
        [DispId(0x16)]
        bool GetSortOrderDirection([In] int nTableIndex);
        [DispId(0x17)]
        int GetTableCount();
        [DispId(0x18)]
        int GetCurrentId([In] int nTableIndex);
        /// <summary>
        /// The result is a bare IUnknown wrapped as object. Casting it to a COM interface triggers
        /// QueryInterface, and a cast the native object does not support throws
        /// InvalidCastException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x19)]
        object GetRecordSet([In] int nTableIndex);
        [DispId(0x1a)]
        bool IsDatabaseOpen();
        [DispId(0x1c)]
        bool GetReadOnly([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x1d)]
        int GetPermanentBookmark([In] int nTableIndex);
        [DispId(30)]
        void SetPermanentBookmark([In] int nTableIndex, [In] int nBookmark);
        [DispId(0x20)]
        void NewParentId([In] int nTableIndex, [In] int nNewId);
        [DispId(0x21)]
        bool IsFirstPosition([In] int nTableIndex);
        [DispId(0x22)]
        bool IsLastPosition([In] int nTableIndex);
        [DispId(0x23)]
        void StartTableUsage();
        [DispId(0x24)]
        void EndTableUsage();
        [DispId(0x25)]
        bool IsTablesOpen();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x26)]
        string GetDatabaseFileName();
        [DispId(0x27)]
        void ReOpen();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(40)]
        string GetTableParent([In] int nTableIndex);
        [DispId(0x29)]
        bool HasChildren([In] int nTableIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2a)]
        string GetTableName([In] int nTableIndex);
        [DispId(0x2b)]
        void DoManualQuery([In] int nTableIndex);
        [DispId(0x2c)]
        void Find([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
        /// <summary>
        /// SourceRecordOrSingleRecord is marshalled as an IDispatch pointer, so whatever object is
        /// passed must be reachable through IDispatch. ExtractAddressString and
        /// InitSelectionListArray take the same kind of argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2d)]
        string ConvertFieldSyntax([In] APFieldConvertMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string SourceText, [In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2e)]
        string ExtractAddressString([In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2f)]
        string GetTableUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(0x30)]
        bool GetHierarchyEnabled();
        [DispId(0x31)]
        bool GetIsSystem([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(50)]
        void SetFilter([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter);
        /// <summary>
        /// pAskHierarchyDlgResult crosses as an interface pointer, and a null reference is passed
        /// as a null pointer.
        /// </summary>
        [DispId(0x33)]
        void AddNewRecord([In] int nTableIndex, [In] APAddNewRecordFlags newVal, [In, MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);
        [DispId(0x34)]
        void DeleteRecord([In] int nTableIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x35)]
        APSingleRecord GetCurrentSingleRecord([In] int nTableIndex);
        [DispId(0x36)]
        void SetPLZDialogFieldNames([In] bool vbBigReceiver);
        /// <summary>
        /// This is the only selection-list member that takes list text. GetSelectionListArrayItem,
        /// SelectionListResolveAutoComplete and GetSelectionListArrayItemCount each take an
        /// nArrayIndex instead, while ResetAllSelectionLists takes no argument.
        /// </summary>
        [DispId(0x37)]
        int InitSelectionListArray([In, MarshalAs(UnmanagedType.BStr)] string bstrSelectionList, [In, MarshalAs(UnmanagedType.IDispatch)] object pSourceRecordOrSingleRecord, [In] bool vbAppedNew);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x38)]
        string GetSelectionListArrayItem([In] int nArrayIndex, [In] int nItemIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x39)]
        string SelectionListResolveAutoComplete([In] int nArrayIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewText, [In, MarshalAs(UnmanagedType.BStr)] string bstrCurrVal);
        [DispId(0x3b)]
        int GetSelectionListArrayItemCount([In] int nArrayIndex);
        [DispId(60)]
        void ResetAllSelectionLists();
        [DispId(0x3d)]
        void EnableEvents([In] bool vbEnable);
        [DispId(0x3e)]
        void RequeryTable([In] int nTableIndex, [In] int nCurrentId);
        [DispId(0x3f)]
        int AddTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In] APRecordScope eScope);
        [DispId(0x40)]
        void RemoveTable([In] int nTableIndex);
        [DispId(0x41)]
        void ShowHistoryDlg();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x42)]
        APSingleRecord GetNewSingleRecord([In] int nTableIndex);
        [DispId(0x44)]
        void ReorganizeDatabase();
        [DispId(0x45)]
        int GetRecordCount([In] int nTableIndex);
        [DispId(70)]
        void AddNewSubRecord([In] int nTableIndex, [In] int nMainId);
        [DispId(0x47)]
        bool ProcessQBESingleRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord pSingleRecord);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x48)]
        string ResolveTableName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x49)]
        string ResolveFieldName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x4a)]
        APFieldDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x4b)]
        string GetFieldInfoText([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x4c)]
        void UpdateViewTable([In] int nTableIndex, [In] int nCurrentId);
        /// <summary>
        /// CheckTableHandle, TouchParents, OnUpdateRecordset, SetFilterObject, SetParentHandle and
        /// GetCurrentFilterCriteria take a table handle although their names have no H prefix.
        /// Passing a table index to them mixes the two numbering schemes.
        /// </summary>
        [DispId(0x4d)]
        void CheckTableHandle(int nTableHandle);
        [DispId(0x4e)]
        int GetTableHandle([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] APTableHandleType eType);
        [DispId(0x4f)]
        void UpdateViewCurrentRecord(int nTableIndex);
        [DispId(80)]
        void TouchParents(int lTableHandle);
        [DispId(0x53)]
        void SetAddressProperty([In, MarshalAs(UnmanagedType.BStr)] string Group, [In, MarshalAs(UnmanagedType.BStr)] string Owner, [In] bool AddressIsPrivate);
        /// <summary>
        /// Unlike most getters here, the result comes back through pVal rather than a return value.
        /// ref marshals the int by pointer as in/out, so the native side also sees the value pVal
        /// holds before the call.
        /// </summary>
        [DispId(0x54)]
        void GetFieldMemberShip([MarshalAs(UnmanagedType.BStr)] string bstrTableName, [MarshalAs(UnmanagedType.BStr)] string bstrFieldName, ref int pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x55)]
        string GetFieldFormatMask([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x56)]
        int GetFieldEditLength([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x57)]
        void CloseTemporary();
        [DispId(0x58)]
        void OnUpdateRecordset([In] int TableHandle);
        [DispId(0x59)]
        void SetFilterObject([In] int TableHandle, [In, MarshalAs(UnmanagedType.Interface)] APFilter newValue);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(90)]
        string CreateFilter([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord SingleRecord, [In] bool UseBooleanOr, [In] bool UseLikeOnString);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x5b)]
        object GetFieldValueByIndex([In] int nTableIndex, [In] int FieldIndex);
        /// <summary>
        /// Like GetFieldMemberShip, this returns its result through the ref parameter.
        /// HGetFieldIndex gives the same kind of value for a handle as an ordinary return value.
        /// </summary>
        [DispId(0x5c)]
        void GetFieldIndex(int nTableIndex, [MarshalAs(UnmanagedType.BStr)] string FieldName, ref int pVal);
        [DispId(0x5d)]
        int GetParentTableIndex([In] int nTableIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x5e)]
        string GetCategoryField([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x5f)]
        void DeleteTableRecord([In] int nTableIndex, [In] int lRecordID);
        [DispId(0x60)]
        void NewAdressRecordId([In] int nTableIndex, [In] int lRecordID, [In] int lRecordMainID, [In] bool ShowAllContacts, [In] bool ShowAllAdditional);
        [DispId(0x61)]
        int GetFirstTableHandle();
        /// <summary>
        /// Takes the handle returned by the previous call, so a walk over all handles starts with
        /// GetFirstTableHandle and feeds each result back in.
        /// </summary>
        [DispId(0x62)]
        int GetNextTableHandle([In] int nCurrentTableHandle);
        /// <summary>
        /// Most H-prefixed members from here on repeat an index-based member above. They keep the
        /// same parameters, with nTableHandle in place of nTableIndex.
        /// </summary>
        [DispId(100)]
        void HMoveFirst([In] int nTableHandle);
        [DispId(0x65)]
        void HMoveLast([In] int nTableHandle);
        [DispId(0x66)]
        void HMovePrevious([In] int nTableHandle);
        [DispId(0x67)]
        void HMoveNext([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x68)]
        object HGetFieldValue([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x69)]
        void HPutFieldValue([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        [DispId(0x6a)]
        void HMoveID([In] int nTableHandle, [In] int nId, [In] APFindDirection eDirection);
        [DispId(0x6b)]
        bool HIsBOF([In] int nTableHandle);
        [DispId(0x6c)]
        bool HIsEOF([In] int nTableHandle);
        [DispId(0x6d)]
        bool HIsQueried([In] int nTableHandle);
        /// <summary>
        /// Unlike GetTableHandle, this lookup takes only the table name and no APTableHandleType.
        /// </summary>
        [DispId(110)]
        int HGetTableHandle([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
        [DispId(0x6f)]
        void HSetSortOrder([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x70)]
        string HGetSortOrderName([In] int nTableHandle);
        [DispId(0x71)]
        bool HGetSortOrderDirection([In] int nTableHandle);
        [DispId(0x72)]
        int HGetCurrentId([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x73)]
        object HGetRecordSet([In] int nTableHandle);
        /// <summary>
        /// This accessor pair shares DispId 0x74 as the get and put halves of one COM property
        /// indexed by table handle. C# cannot declare a named property with a parameter, so both
        /// appear as SpecialName methods that callers invoke directly.
        /// </summary>
        [SpecialName, DispId(0x74)]
        APRecordScope get_HScope([In] int nTableHandle);
        [SpecialName, DispId(0x74)]
        void set_HScope([In] int nTableHandle, [In] APRecordScope pVal);
        [DispId(0x75)]
        bool HGetReadOnly([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x76)]
        void HSetPermanentBookmark([In] int nTableHandle, [In] int nBookmark);
        [DispId(0x77)]
        void HNewParentId([In] int nTableHandle, [In] int nNewId);
        [DispId(120)]
        bool HIsFirstPosition([In] int nTableHandle);
        [DispId(0x79)]
        bool HIsLastPosition([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x7a)]
        string HGetTableParent([In] int nTableHandle);
        [DispId(0x7b)]
        bool HHasChildren([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x7c)]
        string HGetTableName([In] int nTableHandle);
        [DispId(0x7d)]
        void HDoManualQuery([In] int nTableHandle);
        [DispId(0x7e)]
        void HFind([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
        [DispId(0x7f)]
        bool HGetIsSystem([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x80)]
        void HSetFilter([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter);
        [DispId(0x81)]
        void HAddNewRecord([In] int nTableHandle, [In] APAddNewRecordFlags newVal, [In, MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);
        [DispId(130)]
        void HDeleteRecord([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x83)]
        APSingleRecord HGetCurrentSingleRecord([In] int nTableHandle);
        [DispId(0x84)]
        void HRequeryTable([In] int nTableHandle, [In] int nCurrentId);
        [DispId(0x85)]
        void HRemoveTable([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x86)]
        APSingleRecord HGetNewSingleRecord([In] int nTableHandle);
        [DispId(0x87)]
        int HGetRecordCount([In] int nTableHandle);
        [DispId(0x88)]
        void HAddNewSubRecord([In] int nTableHandle, [In] int nMainId);
        [DispId(0x89)]
        void HUpdateViewTable([In] int nTableHandle, [In] int nCurrentId);
        [DispId(0x8a)]
        void HUpdateViewCurrentRecord([In] int nTableHandle);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x8b)]
        object HGetFieldValueByIndex([In] int nTableHandle, [In] int FieldIndex);
        /// <summary>
        /// Returns the field index directly, whereas the index-based GetFieldIndex writes it
        /// through a ref parameter.
        /// </summary>
        [DispId(140)]
        int HGetFieldIndex([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string FieldName);
        [DispId(0x8d)]
        int HGetParentTableHandle([In] int nTableHandle);
        [DispId(0x8e)]
        void HDeleteTableRecord([In] int nTableHandle, [In] int lRecordID);
        [DispId(0x8f)]
        void HNewAdressRecordId([In] int nTableHandle, [In] int lRecordID, [In] int lRecordMainID, [In] bool ShowAllContacts, [In] bool ShowAllAdditional);
        /// <summary>
        /// Extends RegisterTableUsage with a table handle and a relation field name, and like it
        /// returns an int.
        /// </summary>
        [DispId(0x90)]
        int HRegisterTableUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string RelationField);
        /// <summary>
        /// Extends AddTable in the same way, adding a table handle and a relation field name before
        /// the scope.
        /// </summary>
        [DispId(0x91)]
        int HAddTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In, MarshalAs(UnmanagedType.BStr)] string RelationField, [In] APRecordScope eScope);
        /// <summary>
        /// The parent set here pairs with HGetParentTableHandle, which reads a parent back for a
        /// handle, and with GetParentTableIndex on the index side.
        /// </summary>
        [DispId(0x92)]
        void SetParentHandle([In] int nTableHandle, [In] int nParentTableHandle);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x93)]
        APDataSource HGetDataSource([In] int nTableHandle);
        /// <summary>
        /// Converts from index to handle. Code holding only an index can use this to reach the
        /// handle-only members.
        /// </summary>
        [DispId(0x94)]
        int GetTableHandleByIndex([In] int nTableIndex);
        /// <summary>
        /// HAddToQuery and HRemoveFromQuery both take a record id together with a table handle.
        /// </summary>
        [DispId(0x95)]
        void HAddToQuery([In] int nTableHandle, [In] int IdToAdd);
        [DispId(150)]
        void HRemoveFromQuery([In] int nTableHandle, [In] int IdToRemove);
        /// <summary>
        /// Takes a handle, not an index. AdditionalFilter is a BSTR, and vbDisplayHierarchyData
        /// crosses as VARIANT_BOOL like the other bool parameters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x97)]
        string GetCurrentFilterCriteria([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string AdditionalFilter, [In] bool vbDisplayHierarchyData);
    }
}
