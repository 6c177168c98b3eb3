/*
 * Binds a managed class to a COM coclass identified by its GUID, so creating APDataSourceClass
 * activates the native object and each extern method is carried into that object by the runtime
 * rather than running managed code. The members cover reading and writing field values by name or
 * index, moving between records, counting, sorting, building where text, and opening and closing.
 * What each one does, and any order of calls it needs, is decided by the native object. Strings
 * cross as BSTRs and object values as VARIANTs, while the two lists of ChangeFieldValues cross as
 * SAFEARRAYs.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with ClassInterfaceType.None means no class interface is generated, so callers
    /// reach these members through IAPDataSource or APDataSource. FCanCreate marks the coclass as
    /// creatable, which lets managed code construct it with new.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D7AFC00C-55A4-4A39-AFE1-5ACE1F1A08FC"), ComConversionLoss, ClassInterface(ClassInterfaceType.None)]
    public class APDataSourceClass : IAPDataSource, APDataSource
    {
        /// <summary>
        /// Every member is extern with InternalCall and MethodCodeType.Runtime, so the CLR forwards
        /// the call to the COM object. The DispId is the dispatch identifier used when a member is
        /// invoked late-bound through IDispatch, so each number has to match the server's
        /// definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldNameByIndex([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldDisplayNameByIndex([In] int nIndex);
        /// <summary>
        /// The returned VARIANT is converted to object, so the managed type depends on the variant
        /// type the server sends back; for example, VT_BSTR arrives as string and VT_I4 as int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldValue([MarshalAs(UnmanagedType.BStr), In] string bstrFieldName);
        /// <summary>
        /// vVal is marshalled into a VARIANT, so it must be a type the marshaller can convert, such
        /// as a string, a number, a bool or a DateTime; null becomes VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void SetFieldValue([MarshalAs(UnmanagedType.BStr), In] string bstrFieldName, [MarshalAs(UnmanagedType.Struct), In] object vVal);
        /// <summary>
        /// The result comes back as a COM interface pointer, wrapped in a runtime callable wrapper
        /// typed as APUpdateResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APUpdateResult Update([In] APUpdateFlags eFlags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void AddNew();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldDisplayName([MarshalAs(UnmanagedType.BStr), In] string bstrLogicalName);
        /// <summary>
        /// A bool result here, and elsewhere in the class, uses the default COM marshalling as
        /// VARIANT_BOOL, so any nonzero value from the server reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern bool GetOpen();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTableName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void MovePrevious();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void MoveLast();
        /// <summary>
        /// eDirection crosses as the enum's underlying integer, and the server interprets that
        /// number; the same holds for APFindDirection in Find and APUpdateFlags in Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)]
        public virtual extern void MoveID([In] int nId, [In] APFindDirection eDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)]
        public virtual extern void Find([MarshalAs(UnmanagedType.BStr), In] string bstrCriteria, [In] APFindDirection eDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(24)]
        public virtual extern int GetRecordCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26)]
        public virtual extern APSingleRecordDataType GetFieldDataType([MarshalAs(UnmanagedType.BStr), In] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(39)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetReleationFieldName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern void RepositionToId([In] int nId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(103)]
        public virtual extern int GetExactRecordCount([In] int Options);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(106)]
        public virtual extern int GetRecordCountUsingWhere([MarshalAs(UnmanagedType.BStr), In] string whereFilter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(111)]
        public virtual extern void CancelEditMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(112)]
        public virtual extern int GetTableHandle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(113)]
        public virtual extern void ChangeParent([In] int OldSuperID, [In] int NewSuperID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(114)]
        public virtual extern void Open();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(115)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(116)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWhereSQL([In] bool InclusiveUserDefined, [In] bool IgnoreReadOnlyRecords);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(118)]
        public virtual extern void ReloadViewData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(119)]
        public virtual extern void AddNewEx([In] int ParentRecordId, [MarshalAs(UnmanagedType.BStr), In] string RelationFiled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(120)]
        public virtual extern void DestroyYourself();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(121)]
        public virtual extern void SetSortOrder([MarshalAs(UnmanagedType.BStr), In] string bstrSortName, [In] bool vbDescending);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(122)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSortOrder();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(123)]
        public virtual extern bool GetSortOrderDirection();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(124)]
        public virtual extern bool SetAbsolutePosition([In] int nPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(125)]
        public virtual extern int GetAbsolutePosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(126)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldValueAsString([MarshalAs(UnmanagedType.BStr), In] string bstrFieldName);
        /// <summary>
        /// ColumnNames travels as a SAFEARRAY of BSTR, so its elements must be strings, while
        /// newValues is a SAFEARRAY of VARIANT and can hold mixed types. [In] on these ref
        /// parameters keeps the marshalling one-way, so changes the server makes to either array
        /// are not copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(203)]
        public virtual extern int ChangeFieldValues([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] ref Array ColumnNames, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] ref Array newValues, [In] bool TranslateValuesInSQL, [In] bool QueriedOnly, [MarshalAs(UnmanagedType.BStr), In] string bstrAddinalWhere);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(204)]
        public virtual extern void StartUsing();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(205)]
        public virtual extern void SetRelationInfo([MarshalAs(UnmanagedType.BStr), In] string bstrParentTableName, [MarshalAs(UnmanagedType.BStr), In] string bstrRelationField);
        /// <summary>
        /// SpecialName together with the get_ prefix gives this the shape of a property getter that
        /// takes a field name, which is how a parameterized COM property appears in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(28)]
        public virtual extern int get_SingleFieldMembership([MarshalAs(UnmanagedType.BStr), In] string bstrFieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)]
        public virtual extern bool IsReadOnly();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        public virtual extern int GetFieldIndex([MarshalAs(UnmanagedType.BStr), In] string FieldName);
        /// <summary>
        /// As with GetFieldValue, the result is a VARIANT converted to object, so its managed type
        /// follows whatever variant type the server returns for that index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldValueByIndex([In] int FieldIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32)]
        public virtual extern void SetFieldValueByIndex([In] int FieldIndex, [MarshalAs(UnmanagedType.Struct), In] object vVal);
        /// <summary>
        /// The DispIds in this class are not in sequence; for example, 15 is followed by 21 and 40
        /// by 103. Each id therefore has to be taken from the server's definition rather than
        /// inferred from its neighbours.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        public virtual extern void RequeryData();
    }
}
