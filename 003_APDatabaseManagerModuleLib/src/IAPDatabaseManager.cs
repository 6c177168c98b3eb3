/*
 * Declares the managed COM interop view of a native database-manager object. Every member is
 * marked MethodImplOptions.InternalCall, so no managed code runs; the runtime forwards each call
 * to the COM object behind the reference. The interface is ComImport, dual and dispatchable, so
 * callers can bind early through the vtable or late through IDispatch using each member's DispId.
 * Most operations come in two parallel forms: one takes an int named nTableIndex, and an
 * H-prefixed twin takes an int named nTableHandle, with GetTableHandleByIndex taking the first
 * kind and returning an int. The interface holds no managed state, so whatever the calls share
 * lives in the native object.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APDatabaseManagerModuleLib;

/// <summary>
/// The Guid must equal the IID the native object answers in QueryInterface, or casting a COM object
/// to this interface throws InvalidCastException. Early-bound calls reach native methods by vtable
/// slot, and the slot follows the member order of this declaration. Adding, removing or reordering
/// members therefore sends every later call to a different native method. Late-bound callers are
/// unaffected because they use the DispIds.
/// </summary>
[ComImport, Guid("0A515900-09C4-45D9-9323-FB80515CB033"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IAPDatabaseManager : IAPDatabaseManager14
{
	/// <summary>
	/// No member sets PreserveSig, so a failing HRESULT from any native method below is thrown as
	/// an exception (COMException or a mapped type), and a declared return value is the native
	/// retval. The table name crosses as a BSTR, and a null string crosses as a null BSTR pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
	int RegisterTableUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	/// <summary>
	/// The returned pointer is wrapped in a runtime callable wrapper. A null native pointer comes
	/// back as a null reference, so callers should check before use.
	/// </summary>
	[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APSingleRecord GetNewSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APSingleRecord GetCurrentSingleRecordByName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetFieldUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	/// <summary>
	/// Enum results cross as their underlying integer. A native value with no named APFieldEditType
	/// member still arrives as that integer cast to the enum, so a switch over the result needs a
	/// default branch.
	/// </summary>
	[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
	APFieldEditType GetFieldEditType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetFieldSelectionList([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	/// <summary>
	/// The method returns nothing, so a failure to open shows up only as the exception raised from
	/// the failing HRESULT. Callers that need to react to a bad file or password must catch it.
	/// </summary>
	[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
	void OpenFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
	void Close();

	/// <summary>
	/// These four Move calls return nothing. Any state they change can only be observed through
	/// other calls given the same nTableIndex, such as IsBOF, IsEOF or GetCurrentId.
	/// </summary>
	[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
	void MoveFirst([In] int nTableIndex);

	[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
	void MoveLast([In] int nTableIndex);

	[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
	void MovePrevious([In] int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
	void MoveNext([In] int nTableIndex);

	/// <summary>
	/// The result is a VARIANT converted to a CLR object by its type tag. VT_I4 becomes a boxed
	/// int, VT_BSTR a string, VT_EMPTY null and VT_NULL DBNull.Value, so callers must check for
	/// both null and DBNull before casting.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	/// <summary>
	/// vVal is packed into a VARIANT according to its runtime type. A boxed int becomes VT_I4, a
	/// string VT_BSTR, null VT_EMPTY and DBNull.Value VT_NULL. Passing null and passing
	/// DBNull.Value therefore send different values.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
	void PutFieldValue([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);

	[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
	void MoveID([In] int nTableIndex, [In] int nId, [In] APFindDirection eDirection);

	/// <summary>
	/// COM interop marshals bool results as VARIANT_BOOL by default, where true is -1 and false is
	/// 0. Any nonzero native value comes back as true.
	/// </summary>
	[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
	bool IsBOF([In] int nTableIndex);

	[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
	bool IsEOF([In] int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
	bool IsQueried([In] int nTableIndex);

	/// <summary>
	/// GetTableIndex, HGetTableHandle and GetTableHandle all take a table name and return a plain
	/// int. The type does not distinguish the index kind from the handle kind, so passing one where
	/// the other is expected compiles without complaint.
	/// </summary>
	[DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
	int GetTableIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	/// <summary>
	/// vbDescending crosses as a VARIANT_BOOL, so true is sent as -1.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
	void SetSortOrder([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);

	[DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetSortOrderName([In] int nTableIndex);

	[DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
	bool GetSortOrderDirection([In] int nTableIndex);

	[DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
	int GetTableCount();

	[DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
	int GetCurrentId([In] int nTableIndex);

	/// <summary>
	/// The result is typed only as IUnknown, so this signature does not fix what the object is. A
	/// cast to a COM interface runs QueryInterface and throws InvalidCastException if the object
	/// does not support it.
	/// </summary>
	[DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object GetRecordSet([In] int nTableIndex);

	[DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
	bool IsDatabaseOpen();

	[MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
	bool GetReadOnly([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	/// <summary>
	/// The int from GetPermanentBookmark is what SetPermanentBookmark accepts for the same
	/// nTableIndex. The interface gives it no further structure, so callers should store it
	/// unchanged rather than do arithmetic on it.
	/// </summary>
	[DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
	int GetPermanentBookmark([In] int nTableIndex);

	[DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
	void SetPermanentBookmark([In] int nTableIndex, [In] int nBookmark);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
	void NewParentId([In] int nTableIndex, [In] int nNewId);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
	bool IsFirstPosition([In] int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
	bool IsLastPosition([In] int nTableIndex);

	[DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
	void StartTableUsage();

	[DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
	void EndTableUsage();

	[MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
	bool IsTablesOpen();

	[DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetDatabaseFileName();

	[DispId(39), MethodImpl(MethodImplOptions.InternalCall)]
	void ReOpen();

	[MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetTableParent([In] int nTableIndex);

	[DispId(41), MethodImpl(MethodImplOptions.InternalCall)]
	bool HasChildren([In] int nTableIndex);

	[DispId(42), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetTableName([In] int nTableIndex);

	[DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
	void DoManualQuery([In] int nTableIndex);

	[DispId(44), MethodImpl(MethodImplOptions.InternalCall)]
	void Find([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);

	/// <summary>
	/// The last argument is marshaled as IDispatch. It must be an RCW whose object supports
	/// IDispatch or a COM-visible managed object, and a null reference passes a null pointer.
	/// </summary>
	[DispId(45), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string ConvertFieldSyntax([In] APFieldConvertMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string SourceText, [In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);

	[DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string ExtractAddressString([In, MarshalAs(UnmanagedType.IDispatch)] object SourceRecordOrSingleRecord);

	[DispId(47), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetTableUserLevelName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
	bool GetHierarchyEnabled();

	[DispId(49), MethodImpl(MethodImplOptions.InternalCall)]
	bool GetIsSystem([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
	void SetFilter([In] int nTableIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter);

	/// <summary>
	/// The flags enum crosses as its integer value, so combined flags reach the native side as one
	/// OR-ed number. The dialog-result interface may be null, which passes a null pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
	void AddNewRecord([In] int nTableIndex, [In] APAddNewRecordFlags newVal, [In, MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
	void DeleteRecord([In] int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APSingleRecord GetCurrentSingleRecord([In] int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
	void SetPLZDialogFieldNames([In] bool vbBigReceiver);

	/// <summary>
	/// The selection-list calls below take an int named nArrayIndex, while this call returns an int
	/// and fills from a selection-list string plus an IDispatch-marshaled source object. The
	/// parameter vbAppedNew crosses as a VARIANT_BOOL.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
	int InitSelectionListArray([In, MarshalAs(UnmanagedType.BStr)] string bstrSelectionList, [In, MarshalAs(UnmanagedType.IDispatch)] object pSourceRecordOrSingleRecord, [In] bool vbAppedNew);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(56)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetSelectionListArrayItem([In] int nArrayIndex, [In] int nItemIndex);

	[DispId(57), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string SelectionListResolveAutoComplete([In] int nArrayIndex, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewText, [In, MarshalAs(UnmanagedType.BStr)] string bstrCurrVal);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
	int GetSelectionListArrayItemCount([In] int nArrayIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
	void ResetAllSelectionLists();

	[DispId(61), MethodImpl(MethodImplOptions.InternalCall)]
	void EnableEvents([In] bool vbEnable);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(62)]
	void RequeryTable([In] int nTableIndex, [In] int nCurrentId);

	/// <summary>
	/// AddTable returns an int, and RemoveTable takes an int named nTableIndex. HAddTable
	/// additionally takes an existing nTableHandle and a RelationField string.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(63)]
	int AddTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In] APRecordScope eScope);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(64)]
	void RemoveTable([In] int nTableIndex);

	[DispId(65), MethodImpl(MethodImplOptions.InternalCall)]
	void ShowHistoryDlg();

	[DispId(66), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APSingleRecord GetNewSingleRecord([In] int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(68)]
	void ReorganizeDatabase();

	[MethodImpl(MethodImplOptions.InternalCall), DispId(69)]
	int GetRecordCount([In] int nTableIndex);

	[DispId(70), MethodImpl(MethodImplOptions.InternalCall)]
	void AddNewSubRecord([In] int nTableIndex, [In] int nMainId);

	/// <summary>
	/// APSingleRecord is passed as its own interface pointer, unlike the IDispatch-marshaled
	/// SourceRecordOrSingleRecord parameters. The argument must therefore be an object that
	/// implements APSingleRecord.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(71)]
	bool ProcessQBESingleRecord([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord pSingleRecord);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(72)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string ResolveTableName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	[DispId(73), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string ResolveFieldName([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(74)]
	APFieldDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(75)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetFieldInfoText([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[DispId(76), MethodImpl(MethodImplOptions.InternalCall)]
	void UpdateViewTable([In] int nTableIndex, [In] int nCurrentId);

	[DispId(77), MethodImpl(MethodImplOptions.InternalCall)]
	void CheckTableHandle(int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(78)]
	int GetTableHandle([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] APTableHandleType eType);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(79)]
	void UpdateViewCurrentRecord(int nTableIndex);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
	void TouchParents(int lTableHandle);

	[DispId(83), MethodImpl(MethodImplOptions.InternalCall)]
	void SetAddressProperty([In, MarshalAs(UnmanagedType.BStr)] string Group, [In, MarshalAs(UnmanagedType.BStr)] string Owner, [In] bool AddressIsPrivate);

	/// <summary>
	/// The result comes back through the ref parameter instead of a return value. The caller passes
	/// the address of an initialized int, and the marshaler copies the native value back into it
	/// after the call. Neither string carries [In], but strings passed by value are marshaled
	/// in-only anyway.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(84)]
	void GetFieldMemberShip([MarshalAs(UnmanagedType.BStr)] string bstrTableName, [MarshalAs(UnmanagedType.BStr)] string bstrFieldName, ref int pVal);

	[DispId(85), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetFieldFormatMask([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[DispId(86), MethodImpl(MethodImplOptions.InternalCall)]
	int GetFieldEditLength([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(87)]
	void CloseTemporary();

	[DispId(88), MethodImpl(MethodImplOptions.InternalCall)]
	void OnUpdateRecordset([In] int TableHandle);

	[DispId(89), MethodImpl(MethodImplOptions.InternalCall)]
	void SetFilterObject([In] int TableHandle, [In, MarshalAs(UnmanagedType.Interface)] APFilter newValue);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(90)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string CreateFilter([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.Interface)] APSingleRecord SingleRecord, [In] bool UseBooleanOr, [In] bool UseLikeOnString);

	[DispId(91), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object GetFieldValueByIndex([In] int nTableIndex, [In] int FieldIndex);

	/// <summary>
	/// Like GetFieldMemberShip, this returns through a ref int. HGetFieldIndex delivers the same
	/// kind of result as its return value, so code moving between the two families must change the
	/// call shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(92)]
	void GetFieldIndex(int nTableIndex, [MarshalAs(UnmanagedType.BStr)] string FieldName, ref int pVal);

	[DispId(93), MethodImpl(MethodImplOptions.InternalCall)]
	int GetParentTableIndex([In] int nTableIndex);

	[DispId(94), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetCategoryField([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[DispId(95), MethodImpl(MethodImplOptions.InternalCall)]
	void DeleteTableRecord([In] int nTableIndex, [In] int lRecordID);

	[DispId(96), MethodImpl(MethodImplOptions.InternalCall)]
	void NewAdressRecordId([In] int nTableIndex, [In] int lRecordID, [In] int lRecordMainID, [In] bool ShowAllContacts, [In] bool ShowAllAdditional);

	/// <summary>
	/// GetFirstTableHandle takes no argument, and GetNextTableHandle takes the current handle and
	/// returns another int. Walking handles therefore means feeding each result back into the next
	/// call.
	/// </summary>
	[DispId(97), MethodImpl(MethodImplOptions.InternalCall)]
	int GetFirstTableHandle();

	[DispId(98), MethodImpl(MethodImplOptions.InternalCall)]
	int GetNextTableHandle([In] int nCurrentTableHandle);

	/// <summary>
	/// The H-prefixed members from here mirror the index-based ones above with nTableHandle in
	/// place of nTableIndex. They have their own DispIds, so late-bound callers reach them under
	/// different numbers than their index-based counterparts.
	/// </summary>
	[DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
	void HMoveFirst([In] int nTableHandle);

	[DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
	void HMoveLast([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
	void HMovePrevious([In] int nTableHandle);

	[DispId(103), MethodImpl(MethodImplOptions.InternalCall)]
	void HMoveNext([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object HGetFieldValue([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[DispId(105), MethodImpl(MethodImplOptions.InternalCall)]
	void HPutFieldValue([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
	void HMoveID([In] int nTableHandle, [In] int nId, [In] APFindDirection eDirection);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(107)]
	bool HIsBOF([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(108)]
	bool HIsEOF([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(109)]
	bool HIsQueried([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
	int HGetTableHandle([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(111)]
	void HSetSortOrder([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(112)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string HGetSortOrderName([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(113)]
	bool HGetSortOrderDirection([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(114)]
	int HGetCurrentId([In] int nTableHandle);

	[DispId(115), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object HGetRecordSet([In] int nTableHandle);

	/// <summary>
	/// get_HScope and set_HScope share DispId 116 because they are the property-get and
	/// property-put of one indexed COM property keyed by the handle. C# cannot declare such an
	/// indexed property on this interface, so it appears as two SpecialName methods.
	/// </summary>
	[DispId(116), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
	APRecordScope get_HScope([In] int nTableHandle);

	/// <summary>
	/// The argument order follows the COM put accessor: the handle index comes first and the new
	/// value last.
	/// </summary>
	[DispId(116), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
	void set_HScope([In] int nTableHandle, [In] APRecordScope pVal);

	[DispId(117), MethodImpl(MethodImplOptions.InternalCall)]
	bool HGetReadOnly([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(118)]
	void HSetPermanentBookmark([In] int nTableHandle, [In] int nBookmark);

	[DispId(119), MethodImpl(MethodImplOptions.InternalCall)]
	void HNewParentId([In] int nTableHandle, [In] int nNewId);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
	bool HIsFirstPosition([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
	bool HIsLastPosition([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(122)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string HGetTableParent([In] int nTableHandle);

	[DispId(123), MethodImpl(MethodImplOptions.InternalCall)]
	bool HHasChildren([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(124)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string HGetTableName([In] int nTableHandle);

	[DispId(125), MethodImpl(MethodImplOptions.InternalCall)]
	void HDoManualQuery([In] int nTableHandle);

	[DispId(126), MethodImpl(MethodImplOptions.InternalCall)]
	void HFind([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);

	[DispId(127), MethodImpl(MethodImplOptions.InternalCall)]
	bool HGetIsSystem([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

	[DispId(128), MethodImpl(MethodImplOptions.InternalCall)]
	void HSetFilter([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter);

	[DispId(129), MethodImpl(MethodImplOptions.InternalCall)]
	void HAddNewRecord([In] int nTableHandle, [In] APAddNewRecordFlags newVal, [In, MarshalAs(UnmanagedType.Interface)] APAskHierarchyDlgResult pAskHierarchyDlgResult);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(130)]
	void HDeleteRecord([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(131)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APSingleRecord HGetCurrentSingleRecord([In] int nTableHandle);

	[DispId(132), MethodImpl(MethodImplOptions.InternalCall)]
	void HRequeryTable([In] int nTableHandle, [In] int nCurrentId);

	[DispId(133), MethodImpl(MethodImplOptions.InternalCall)]
	void HRemoveTable([In] int nTableHandle);

	[DispId(134), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APSingleRecord HGetNewSingleRecord([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(135)]
	int HGetRecordCount([In] int nTableHandle);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(136)]
	void HAddNewSubRecord([In] int nTableHandle, [In] int nMainId);

	[DispId(137), MethodImpl(MethodImplOptions.InternalCall)]
	void HUpdateViewTable([In] int nTableHandle, [In] int nCurrentId);

	[DispId(138), MethodImpl(MethodImplOptions.InternalCall)]
	void HUpdateViewCurrentRecord([In] int nTableHandle);

	[DispId(139), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object HGetFieldValueByIndex([In] int nTableHandle, [In] int FieldIndex);

	/// <summary>
	/// Unlike GetFieldIndex, this returns the index directly instead of through a ref parameter.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(140)]
	int HGetFieldIndex([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string FieldName);

	[DispId(141), MethodImpl(MethodImplOptions.InternalCall)]
	int HGetParentTableHandle([In] int nTableHandle);

	[DispId(142), MethodImpl(MethodImplOptions.InternalCall)]
	void HDeleteTableRecord([In] int nTableHandle, [In] int lRecordID);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(143)]
	void HNewAdressRecordId([In] int nTableHandle, [In] int lRecordID, [In] int lRecordMainID, [In] bool ShowAllContacts, [In] bool ShowAllAdditional);

	/// <summary>
	/// HRegisterTableUsage and HAddTable take an existing nTableHandle plus a RelationField string
	/// and return an int. This differs from RegisterTableUsage and AddTable, which take no handle.
	/// </summary>
	[DispId(144), MethodImpl(MethodImplOptions.InternalCall)]
	int HRegisterTableUsage([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string RelationField);

	[DispId(145), MethodImpl(MethodImplOptions.InternalCall)]
	int HAddTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In, MarshalAs(UnmanagedType.BStr)] string RelationField, [In] APRecordScope eScope);

	[DispId(146), MethodImpl(MethodImplOptions.InternalCall)]
	void SetParentHandle([In] int nTableHandle, [In] int nParentTableHandle);

	[DispId(147), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APDataSource HGetDataSource([In] int nTableHandle);

	[DispId(148), MethodImpl(MethodImplOptions.InternalCall)]
	int GetTableHandleByIndex([In] int nTableIndex);

	[DispId(149), MethodImpl(MethodImplOptions.InternalCall)]
	void HAddToQuery([In] int nTableHandle, [In] int IdToAdd);

	[DispId(150), MethodImpl(MethodImplOptions.InternalCall)]
	void HRemoveFromQuery([In] int nTableHandle, [In] int IdToRemove);

	[DispId(151), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetCurrentFilterCriteria([In] int nTableHandle, [In, MarshalAs(UnmanagedType.BStr)] string AdditionalFilter, [In] bool vbDisplayHierarchyData);

	[DispId(152), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string HGetRelationField([In] int nTableHandle);

	[DispId(200), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APDataSource GetUpdateResultDataSource([In, MarshalAs(UnmanagedType.Interface)] APUpdateResult pUpdateResult);

	/// <summary>
	/// returnOpened crosses as a VARIANT_BOOL. DestroyDataSource is a native call separate from
	/// releasing the managed wrapper, and the RCW keeps its own reference to the native object
	/// until it is released or collected.
	/// </summary>
	[DispId(201), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APDataSource CreateDataSource([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In] bool returnOpened);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
	void DestroyDataSource([In, MarshalAs(UnmanagedType.Interface)] APDataSource pVal);

	[DispId(208), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APKeywordManager GetNewKeywordManager([In] int nDataSourceId);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(209)]
	[return: MarshalAs(UnmanagedType.Interface)]
	APImageManager GetNewImageManager([In] int nDataSourceId);

	/// <summary>
	/// As with GetRecordSet, the result is typed only as IUnknown, and the caller must cast it to a
	/// COM interface, which runs QueryInterface.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object GetDBPermissionControllerBridge();

	[MethodImpl(MethodImplOptions.InternalCall), DispId(211)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetTableFilterWhereSql([In, MarshalAs(UnmanagedType.BStr)] string Tablename, [In] bool IsForeignGroup);

	[DispId(214), MethodImpl(MethodImplOptions.InternalCall)]
	void Reorganization([In] APReorganizationFlags ReorgMode);

	/// <summary>
	/// DateTime crosses as an OLE Automation DATE, a double counting whole days with the time of
	/// day as the fraction, so noon is .5. DateTime.Kind is not carried, and very small sub-second
	/// parts may be rounded.
	/// </summary>
	[DispId(216), MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string ConvertToDate([In] DateTime pDate, [In] bool vbWithQuteWhenNeeded);

	[MethodImpl(MethodImplOptions.InternalCall), DispId(217)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string CreateDateFilter([In, MarshalAs(UnmanagedType.BStr)] string DBColumnName, [In, MarshalAs(UnmanagedType.BStr)] string DateAsString);

	/// <summary>
	/// The open database's settings (GroupAssignmentControl reads GroupAddressesEnabled and
	/// UserGroupCount from it).
	/// </summary>
	[DispId(218)]
	APDatabaseSettings DatabaseSettings
	{
		// The getter is the COM property-get for DispId 218. The settings object comes back as an
		// interface pointer wrapped in an RCW, so every read of the property makes a native call.
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
}
