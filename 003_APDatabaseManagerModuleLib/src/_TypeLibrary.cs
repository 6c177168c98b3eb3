/*
 * Declares managed views of COM interfaces so that .NET code can call an unmanaged
 * database-manager component through runtime-callable wrappers, with no logic of its own: each
 * call crosses into the COM object identified by the interface GUID. In the table-definition,
 * table-collection and update-result chains, each newer interface derives from an older one and
 * re-declares the older members, in the same order, before its own. This matters because COM
 * interop builds the vtable only from the members declared on the interface itself, in declaration
 * order. No member sets PreserveSig, so a failing HRESULT is thrown as an exception and the
 * declared return value is the native [out, retval].
 */
namespace APDatabaseManagerModuleLib
{
	using System;
	using System.Runtime.InteropServices;


	/// <summary>
	/// TypeLibType 256 is FOleAutomation. InterfaceIsIUnknown means no IDispatch, so callers reach
	/// the three methods only by vtable position, and their order here must match the native
	/// layout.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(256)))]
	[System.Runtime.InteropServices.Guid("37CCC00C-DD7C-4953-8671-B3E1B7931018")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	public interface IFieldDefPermission
	{

		/// <summary>
		/// The bool result travels as the native retval, marshaled by default as a VARIANT_BOOL in
		/// COM interfaces, and an error surfaces as an exception rather than as false.
		/// </summary>
		bool IsReadOnly(bool RightForForeignGroup);

		bool IsVisible(bool RightForForeignGroup);

		/// <summary>
		/// The argument is marshaled as a plain COM interface pointer, so the caller must pass a
		/// COM object or a wrapper that exposes that interface.
		/// </summary>
		APFieldRights FieldRight([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APDataSource pAdressDataSource);
	}

	/// <summary>
	/// An IUnknown-only interface with a single vtable method, so adding members anywhere but after
	/// it would shift the native slot.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)256))]
	[System.Runtime.InteropServices.Guid("FA2E1B81-C287-4108-BFCA-BE114BBF5767")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	public interface IRuntimeFilter
	{

		/// <summary>
		/// Both strings go in as BSTRs and the returned BSTR is converted to a managed string and
		/// freed by the marshaler. A null managed string is passed as a null BSTR.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetRuntimeFilterWhereSQL([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Tablename);
	}

	/// <summary>
	/// With no InterfaceType attribute the interface defaults to dual, and 4160 is FDual plus
	/// FDispatchable. The five IAPTableDef20 members are repeated in order so that Close lands in
	/// the slot after them; dropping or reordering any of them would send calls to the wrong native
	/// method.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("233EC00C-BAED-419A-AE7A-32BE7726AD19")]
	[ComImport()]
	[TypeLibType(((short)4160))]
	public interface IAPTableDef : IAPTableDef20
	{

		/// <summary>
		/// Late-bound callers use these DispIds rather than positions, so each number must keep
		/// matching the component's dispatch table even where the numbers skip values.
		/// </summary>
		[DispId(6)]
		bool HasDefaultField(APDefaultFields __MIDL__IAPTableDef100000);

		[DispId(7)]
		void Reorganization(APReorganizationFlags ReorgMode);

		[DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string TranslateSQL([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrWithULN, bool AddTablename);

		/// <summary>
		/// The settings node is passed as an IDispatch pointer, so the object given must support
		/// late binding.
		/// </summary>
		[DispId(12)]
		void Serialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);

		/// <summary>
		/// ComAliasName only records the type-library alias name; the value still marshals as the
		/// enum's underlying integer.
		/// </summary>
		[DispId(14)]
		bool HasOption([System.Runtime.InteropServices.ComAliasName("APDatabaseManagerModuleLib.APTableOptions")] APTableOptions eOptionToCheck);

		[DispId(16)]
		void Close();
	}

	/// <summary>
	/// This is the root of the table-definition chain, and its four methods fix the first four
	/// custom vtable slots that every derived interface repeats.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)4160))]
	[System.Runtime.InteropServices.Guid("F822C00C-299B-4EE9-B3DA-EF3D24AD5724")]
	[ComImport()]
	public interface IAPTableDef10
	{

		[DispId(6)]
		bool HasDefaultField(APDefaultFields __MIDL__IAPTableDef100000);

		[DispId(7)]
		void Reorganization(APReorganizationFlags ReorgMode);

		[DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string TranslateSQL([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrWithULN, bool AddTablename);

		[DispId(12)]
		void Serialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);
	}

	/// <summary>
	/// Repeats the four IAPTableDef10 methods at identical DispIds and appends HasOption, so the
	/// new member follows them in the vtable.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)4160))]
	[System.Runtime.InteropServices.Guid("34ADC00C-7469-428A-8249-112C5F835F8A")]
	[ComImport()]
	public interface IAPTableDef20 : IAPTableDef10
	{

		[DispId(6)]
		bool HasDefaultField(APDefaultFields __MIDL__IAPTableDef100000);

		[DispId(7)]
		void Reorganization(APReorganizationFlags ReorgMode);

		[DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string TranslateSQL([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrWithULN, bool AddTablename);

		[DispId(12)]
		void Serialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);

		[DispId(14)]
		bool HasOption([System.Runtime.InteropServices.ComAliasName("APDatabaseManagerModuleLib.APTableOptions")] APTableOptions eOptionToCheck);
	}

	/// <summary>
	/// This is the root of the table-collection chain; its five members define the leading slots
	/// that IAPTableDefs11 and IAPTableDefs re-declare.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)4160))]
	[System.Runtime.InteropServices.Guid("3657C00C-1934-4362-8623-71EEE47A27D6")]
	[ComImport()]
	public interface IAPTableDefs10
	{

		/// <summary>
		/// The returned table definition is marshaled back as an interface pointer and wrapped in a
		/// runtime-callable wrapper.
		/// </summary>
		[DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		[DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefByIndex(int lIndex);

		[DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, int lDefaultFields, APTable eTableType);

		[DispId(5)]
		void RebuildDefinitions();

		[DispId(7)]
		void Serialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode, bool IsStoring);
	}

	/// <summary>
	/// Re-declares all six IAPTableDefs11 members in the same order and DispIds, then adds the
	/// lookup by numeric ID as the last vtable slot.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("170C68C6-32FD-4D47-945A-0120DFA0EDF5")]
	[ComImport()]
	[TypeLibType(((short)4160))]
	public interface IAPTableDefs : IAPTableDefs11
	{

		[DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		[DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefByIndex(int lIndex);

		[DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, int lDefaultFields, APTable eTableType);

		[DispId(5)]
		void RebuildDefinitions();

		[DispId(7)]
		void Serialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode, bool IsStoring);

		/// <summary>
		/// Item is marshaled as a VARIANT, so its managed type decides the variant type sent. For
		/// example, an int becomes VT_I4 and a string becomes VT_BSTR.
		/// </summary>
		[DispId(10)]
		void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);

		[DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefById(int lID);
	}

	/// <summary>
	/// Re-declares the five IAPTableDefs10 members unchanged and adds Remove at DispId 10 as the
	/// next slot.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.Guid("91C0C00C-0BC5-4C6B-B5FC-0000A70CB18F")]
	[ComImport()]
	public interface IAPTableDefs11 : IAPTableDefs10
	{

		[DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);

		[DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef GetTableDefByIndex(int lIndex);

		[DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APTableDef Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName, int lDefaultFields, APTable eTableType);

		[DispId(5)]
		void RebuildDefinitions();

		[DispId(7)]
		void Serialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode, bool IsStoring);

		[DispId(10)]
		void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
	}

	/// <summary>
	/// The large dual record interface; vtable slots follow declaration order, and the gaps in the
	/// DispId numbering create no slots. New members therefore belong only at the end.
	/// </summary>
	[ComImport()]
	[TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("851EE15D-8442-46DE-8753-DB97FF5D68DD")]
	public interface IAPSingleRecord11 : IAPSingleRecord10
	{

		/// <summary>
		/// The VARIANT result becomes a managed object. For example, VT_I4 arrives as a boxed int
		/// and VT_EMPTY as null.
		/// </summary>
		[DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		object GetFieldValue([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

		/// <summary>
		/// The [In] marks limit marshaling to caller-to-component, and the new value travels as a
		/// VARIANT built from its managed type.
		/// </summary>
		[DispId(3)]
		void SetFieldValue([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNewVal);

		[DispId(4)]
		void RemoveFields();

		[DispId(5)]
		void AddField([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

		[DispId(6)]
		void RemoveField([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

		[DispId(7)]
		void AddFields(bool bRemoveExisting, int eFieldMembership);

		[DispId(8)]
		void LoadData();

		/// <summary>
		/// The flags are passed as enum integers and the result comes back as an interface pointer.
		/// </summary>
		[DispId(9)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APUpdateResult SaveData(APUpdateFlags eFlags, bool bSaveAll, bool bCallUpdate);

		[DispId(12)]
		void ClearData();

		[DispId(13)]
		bool IsFieldChanged([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

		/// <summary>
		/// Both arguments are raw IUnknown pointers, so the managed signature accepts any COM
		/// object and does not bind to a specific interface type.
		/// </summary>
		[DispId(14)]
		void SaveAsXML([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIXMLDOMDocument, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIXMLDOMNode);

		[DispId(15)]
		void LoadFromXML([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIXMLDOMNode);

		[DispId(16)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string SaveAsString();

		[DispId(17)]
		void LoadFromString([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrVal);

		[DispId(18)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetLogicalFieldName(int nIndex);

		[DispId(19)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetUserLevelFieldName(int nIndex);

		[DispId(20)]
		APSingleRecordDataType GetDataType([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);

		[DispId(21)]
		bool IsReadOnly();

		[DispId(23)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		APUpdateResult SaveDataEx(APUpdateFlags eFlags, APSingleRecordUpdateFlags eSRFlags);

		[DispId(24)]
		void LoadID();

		[DispId(27)]
		void LoadFieldData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);

		[DispId(28)]
		void LoadDataEx(APSingleRecordLoadFlag eFlag);

		[DispId(29)]
		void LoadFieldDataEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, APSingleRecordLoadFlag eFlag);

		/// <summary>
		/// Takes both a field name and an index and returns the value as a VARIANT, converted in
		/// the same way as in GetFieldValue.
		/// </summary>
		[DispId(30)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		object GetFieldValueByIndex([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, int FieldIndex);

		[DispId(32)]
		void RequeryData();

		[DispId(33)]
		void RecordInserted();
	}

	/// <summary>
	/// A single-method dual interface; the directory string is passed as a BSTR.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.Guid("AA97C00C-4AAB-47E8-93B9-9AAF5B49B94D")]
	[ComImport()]
	public interface IAPSystemDatabase
	{

		[DispId(1)]
		void Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSystemDirectory);
	}

	/// <summary>
	/// Repeats both IAPUpdateResult11 setters at DispIds 5 and 6 so that their vtable slots line up
	/// with the base.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)4160))]
	[System.Runtime.InteropServices.Guid("D9DB4CAF-2F9D-4ADD-AFA4-D1E21B369478")]
	[ComImport()]
	public interface IAPUpdateResult : IAPUpdateResult11
	{

		[DispId(5)]
		void SetErrorCode(APDatabaseErrors newVal);

		[DispId(6)]
		void SetErrorFieldName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
	}

	/// <summary>
	/// Declares the two setters after the inherited members, with the error code sent as an enum
	/// integer and the field name as a BSTR.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.Guid("6D19612C-BE0C-4DC8-9D46-403A604E398C")]
	[ComImport()]
	public interface IAPUpdateResult11 : IAPUpdateResult10
	{

		[DispId(5)]
		void SetErrorCode(APDatabaseErrors newVal);

		[DispId(6)]
		void SetErrorFieldName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
	}
}
