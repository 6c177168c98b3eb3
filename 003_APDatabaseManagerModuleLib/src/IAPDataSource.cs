/*
 * Declares the COM interface to a record source. Every member is an extern that the runtime
 * forwards to the COM object, so any state lives there and not in managed code. The dual and
 * dispatchable flags let the interface be called through its vtable or through IDispatch, so both
 * the member order and each DispId are part of the binary contract. Strings cross as BSTR, values
 * as VARIANT and bools as VARIANT_BOOL, and a failing HRESULT is rethrown as an exception instead
 * of being returned.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComConversionLoss marks that part of the COM type information could not be expressed in this
    /// managed declaration.
    /// </summary>
    [ComImport, ComConversionLoss, Guid("A4ABBBE7-41B1-4C25-8EBB-84510290BD50"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IAPDataSource : IAPDataSource13
    {
        /// <summary>
        /// The declaration order defines the vtable slots that early-bound calls use. Inserting,
        /// removing or reordering a member shifts the later slots and sends calls to the wrong COM
        /// method.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldNameByIndex([In] int nIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetFieldDisplayNameByIndex([In] int nIndex);
        /// <summary>
        /// The VARIANT result converts to object: VT_EMPTY becomes null and VT_NULL becomes
        /// DBNull.Value, so callers must test for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// vVal goes out as a VARIANT: null is sent as VT_EMPTY and DBNull.Value as VT_NULL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        /// <summary>
        /// Returns an APUpdateResult interface. eFlags can combine APUpdateFlags bits; for example,
        /// eIgnoreDuplettes | eForceTouchRecord gives 1 + 4 = 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APUpdateResult Update([In] APUpdateFlags eFlags);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNew();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldDisplayName([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalName);
        /// <summary>
        /// VARIANT_BOOL results convert to bool, with 0 read as false.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetOpen();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        string GetTableName();
        /// <summary>
        /// The Move methods take no arguments and return nothing, so a failure can only surface as
        /// an exception raised from the HRESULT.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveFirst();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveNext();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MovePrevious();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveLast();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void MoveID([In] int nId, [In] APFindDirection eDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void Find([In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        void Delete();
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetRecordCount();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        APSingleRecordDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// SpecialName with the get_ prefix follows the property-getter naming pattern, but the
        /// member is still called as a method with the field name as its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c), SpecialName]
        int get_SingleFieldMembership([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsReadOnly();
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetFieldIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValueByIndex([In] int FieldIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void SetFieldValueByIndex([In] int FieldIndex, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequeryData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetReleationFieldName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        void RepositionToId([In] int nId);
        /// <summary>
        /// Options is a plain int, so no enum limits which values reach the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)]
        int GetExactRecordCount([In] int Options);
        /// <summary>
        /// whereFilter travels as a BSTR, and a null string is sent as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        int GetRecordCountUsingWhere([In, MarshalAs(UnmanagedType.BStr)] string whereFilter);
        [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelEditMode();
        [DispId(0x70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetTableHandle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71)]
        void ChangeParent([In] int OldSuperID, [In] int NewSuperID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x72)]
        void Open();
        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        /// <summary>
        /// Both flags are VARIANT_BOOL parameters, and the SQL text comes back as a BSTR; it is
        /// null if the COM side returns a null BSTR.
        /// </summary>
        [DispId(0x74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWhereSQL([In] bool InclusiveUserDefined, [In] bool IgnoreReadOnlyRecords);
        [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReloadViewData();
        [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNewEx([In] int ParentRecordId, [In, MarshalAs(UnmanagedType.BStr)] string RelationFiled);
        [DispId(120), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DestroyYourself();
        /// <summary>
        /// vbDescending crosses as a VARIANT_BOOL. GetSortOrder and GetSortOrderDirection return a
        /// BSTR and a VARIANT_BOOL, matching the types of these two arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79)]
        void SetSortOrder([In, MarshalAs(UnmanagedType.BStr)] string bstrSortName, [In] bool vbDescending);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSortOrder();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7b)]
        bool GetSortOrderDirection();
        /// <summary>
        /// Unlike the void Move and Reposition members, this returns a VARIANT_BOOL the caller can
        /// test.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7c)]
        bool SetAbsolutePosition([In] int nPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d)]
        int GetAbsolutePosition();
        /// <summary>
        /// Returns a BSTR, and a null BSTR reaches the caller as null, so check the result before
        /// calling string methods on it.
        /// </summary>
        [DispId(0x7e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldValueAsString([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// ColumnNames is marshalled as a SAFEARRAY of BSTR and newValues as a SAFEARRAY of
        /// VARIANT. The managed arrays must hold strings and VARIANT-convertible values
        /// respectively, or marshalling throws before the COM call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        int ChangeFieldValues([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] ref Array ColumnNames, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] ref Array newValues, [In] bool TranslateValuesInSQL, [In] bool QueriedOnly, [In, MarshalAs(UnmanagedType.BStr)] string bstrAddinalWhere);
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartUsing();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)]
        void SetRelationInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrParentTableName, [In, MarshalAs(UnmanagedType.BStr)] string bstrRelationField);
    }
}
