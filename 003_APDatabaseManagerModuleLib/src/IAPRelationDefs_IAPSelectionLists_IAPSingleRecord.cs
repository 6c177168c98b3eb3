/*
 * Declares COM interfaces through which .NET code calls a native component for relation
 * definitions, selection lists and their items, and single records. No member has a managed body.
 * Each [ComImport] interface is bound by its Guid to a native interface, and the runtime forwards
 * every call through a runtime callable wrapper, either by vtable slot or, for late-bound callers,
 * by DispId. Derived interfaces redeclare each inherited member with `new`, in the same order and
 * ahead of their own members, because COM interop lays out a vtable only from the members declared
 * on the interface itself.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// FDual with FDispatchable lets callers bind early through the vtable or late through
    /// IDispatch. FNonExtensible tells late-bound callers that no members exist beyond those
    /// listed. The Guid is the interface ID requested from the native object, so it must stay
    /// identical to the native type library.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("B3598585-0817-4623-9D4F-23430353D664")]
    [ComImport]
    public interface IAPRelationDefs10
    {
        /// <summary>
        /// InternalCall marks a member with no managed body, so the call goes through the wrapper.
        /// Each member's position sets its vtable slot. Inserting, removing or reordering members
        /// shifts every later slot and sends early-bound calls to the wrong native method. A
        /// failing HRESULT surfaces as an exception, since PreserveSig is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APRelationDef GetRelationDefByIndex([In] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APRelationDef GetRelationDefByName([In, MarshalAs(UnmanagedType.BStr)] string Tablename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int GetChildCount([In, MarshalAs(UnmanagedType.BStr)] string Tablename);

        /// <summary>
        /// SettingsNode is marshaled as an IDispatch pointer, so the object passed must expose
        /// IDispatch. The bool travels as a VARIANT_BOOL, with true sent as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);
    }

    /// <summary>
    /// Repeats the four members of IAPRelationDefs10 with `new` so its first four slots match the
    /// base layout, then appends GetParentName. A caller holding either interface reaches the same
    /// native slot for each shared member.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("C035BCE8-BB53-4556-B03B-F2DD9A34D474")]
    [ComImport]
    public interface IAPRelationDefs : IAPRelationDefs10
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new APRelationDef GetRelationDefByIndex([In] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new APRelationDef GetRelationDefByName([In, MarshalAs(UnmanagedType.BStr)] string Tablename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        new int GetChildCount([In, MarshalAs(UnmanagedType.BStr)] string Tablename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        new void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);

        /// <summary>
        /// This is the only member not inherited, so it takes the slot right after Serialize. The
        /// table name goes in as a BSTR and the result comes back as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetParentName([In, MarshalAs(UnmanagedType.BStr)] string Tablename);
    }

    /// <summary>
    /// Inheriting IEnumerable lets foreach walk the list. Unlike the relation interfaces, this one
    /// lacks FNonExtensible, so late-bound callers are not told that its member set is fixed.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("C118C00C-A4A2-4A21-A932-CECAE80C4CF9")]
    [ComImport]
    public interface IAPSelectionList : IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT returned
        /// here as an IEnumerator, so foreach yields each VARIANT converted to an object. Declared
        /// first, it takes the first slot after the IDispatch methods.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The DispIds 2, 7, 10 and 11 must match the native type library. Gaps in the numbering do
        /// not matter, because late binding looks up each member by its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSelectionListItem Remove([In] int n);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SaveChanges();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSelectionListItem Find([In, MarshalAs(UnmanagedType.BStr)] string bstrShortName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Reload();
    }

    /// <summary>
    /// This single-member dual interface puts SaveChanges in zero-based slot 7, after the three
    /// IUnknown and four IDispatch slots.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("BABCC00C-0275-427F-B916-CE456912609A")]
    [ComImport]
    public interface IAPSelectionListItem
    {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveChanges();
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("FBF2C00C-727A-45DA-9B4E-1BA1DC76D9AB")]
    [ComImport]
    public interface IAPSelectionLists : IEnumerable
    {
        /// <summary>
        /// Iterates the collection of selection lists the same way IAPSelectionList does, through
        /// the DISPID_NEWENUM member.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSelectionList Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// The order of attributes on a member has no effect; only member order and the DispId
        /// value affect binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        APSelectionList Remove([In] int n);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APSelectionList Find([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reload();
    }

    /// <summary>
    /// Fixes the member order and DispIds that IAPSingleRecord repeats. Field values cross as
    /// VARIANTs and field names as BSTRs.
    /// </summary>
    [Guid("1223C00C-4786-49AE-AE5E-CC9DA2FA909F")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [ComImport]
    public interface IAPSingleRecord10
    {
        /// <summary>
        /// The returned VARIANT becomes a managed object according to its variant type: VT_I4
        /// becomes int, VT_BSTR becomes string, and VT_EMPTY becomes null. Callers must therefore
        /// test or cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// vNewVal is packed into a VARIANT from its runtime type. null goes in as VT_EMPTY and
        /// DBNull.Value as VT_NULL.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vNewVal);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFields();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddField([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveField([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// eFieldMembership is a plain int rather than an enum, so any value compiles and passes
        /// through unchanged.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddFields([In] bool bRemoveExisting, [In] int eFieldMembership);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadData();

        /// <summary>
        /// APUpdateFlags crosses as its underlying integer and both bools cross as VARIANT_BOOL.
        /// The returned interface pointer is wrapped in a runtime callable wrapper, and a null
        /// pointer arrives as null.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APUpdateResult SaveData([In] APUpdateFlags eFlags, [In] bool bSaveAll, [In] bool bCallUpdate);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool IsFieldChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// Both arguments are marshaled as IUnknown, so the compiler checks nothing about their
        /// type beyond being objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void SaveAsXML([In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMDocument, [In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMNode);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromXML([In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMNode);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAsString();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromString([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLogicalFieldName([In] int nIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserLevelFieldName([In] int nIndex);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        APSingleRecordDataType GetDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        bool IsReadOnly();

        /// <summary>
        /// Both flag arguments cross as their underlying integers. The result is wrapped the same
        /// way as SaveData's.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APUpdateResult SaveDataEx([In] APUpdateFlags eFlags, [In] APSingleRecordUpdateFlags eSRFlags);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadID();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFieldData([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadDataEx([In] APSingleRecordLoadFlag eFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        void LoadFieldDataEx([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] APSingleRecordLoadFlag eFlag);

        /// <summary>
        /// Takes both a field name and an index. The VARIANT result is converted the same way as
        /// GetFieldValue's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValueByIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int FieldIndex);
    }

    /// <summary>
    /// Redeclares all 24 members of IAPSingleRecord10, in the same order and with the same DispIds,
    /// then appends RequeryData, RecordInserted and GetCurrentUpdateResult. It extends
    /// IAPSingleRecord11, and its vtable comes from the members written here. Keeping this list
    /// aligned with the native interface, member for member, is what keeps early-bound calls
    /// landing on the right slot.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("4B698163-2710-464D-AC02-896203303271")]
    [ComImport]
    public interface IAPSingleRecord : IAPSingleRecord11
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vNewVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void RemoveFields();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddField([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void RemoveField([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddFields([In] bool bRemoveExisting, [In] int eFieldMembership);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        new void LoadData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new APUpdateResult SaveData([In] APUpdateFlags eFlags, [In] bool bSaveAll, [In] bool bCallUpdate);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearData();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsFieldChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        new void SaveAsXML([In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMDocument, [In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMNode);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void LoadFromXML([In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMNode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string SaveAsString();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void LoadFromString([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetLogicalFieldName([In] int nIndex);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetUserLevelFieldName([In] int nIndex);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new APSingleRecordDataType GetDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsReadOnly();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new APUpdateResult SaveDataEx([In] APUpdateFlags eFlags, [In] APSingleRecordUpdateFlags eSRFlags);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void LoadID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        new void LoadFieldData([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void LoadDataEx([In] APSingleRecordLoadFlag eFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        new void LoadFieldDataEx([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] APSingleRecordLoadFlag eFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetFieldValueByIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int FieldIndex);

        /// <summary>
        /// The three members declared only here come after the 24 redeclared ones, so with 7
        /// IDispatch slots first they start at zero-based slot 31.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void RequeryData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        void RecordInserted();

        /// <summary>
        /// Returns the update-result interface the same way SaveData does. A null pointer arrives
        /// as null.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APUpdateResult GetCurrentUpdateResult();
    }
}
