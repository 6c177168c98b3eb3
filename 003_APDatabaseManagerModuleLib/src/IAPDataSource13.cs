/*
 * Declares the managed view of a COM data source that reads and writes fields by name or index,
 * moves a cursor through records, finds, adds, deletes and commits them. The runtime forwards each
 * call to the wrapped COM object, either early-bound through the vtable or, as the interface is
 * dual and dispatchable, late-bound through IDispatch by DispId. Strings cross as BSTRs and field
 * values as VARIANTs. No method preserves its signature, so a failing HRESULT surfaces as an
 * exception.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// No InterfaceType is given, so the ComImport default of a dual interface applies, and the
    /// GUID must match the COM side or casting the object to this interface fails.
    /// </summary>
    [Guid("6E9B3478-B900-4E5E-89DD-C893372F5D87"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IAPDataSource13 : IAPDataSource12
    {
        /// <summary>
        /// Declaration order fixes each method's early-bound slot, so members must not be
        /// reordered, inserted or removed, while the DispIds only steer late-bound calls.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldNameByIndex([In] int nIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldDisplayNameByIndex([In] int nIndex);
        /// <summary>
        /// Values travel as VARIANTs, so the result is whatever managed type the VARIANT maps to,
        /// and SetFieldValue accepts any object the marshaler can turn into one.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        /// <summary>
        /// The result arrives as a COM interface pointer that the runtime wraps as an
        /// APUpdateResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)][return: MarshalAs(UnmanagedType.Interface)]
        APUpdateResult Update([In] APUpdateFlags eFlags);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNew();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldDisplayName([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        bool GetOpen();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTableName();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void MoveNext();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MovePrevious();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveLast();
        /// <summary>
        /// DispIds switch to hex here: 0x15 is 21, leaving a gap after MoveLast's 15, and the next
        /// ones run 0x16 to 0x18, which is 22 to 24.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveID([In] int nId, [In] APFindDirection eDirection);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Find([In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetRecordCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        APSingleRecordDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property named SingleFieldMembership
        /// that takes a field name, since C# cannot declare named indexed properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c), SpecialName]
        int get_SingleFieldMembership([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsReadOnly();
        /// <summary>
        /// Decimal 30 sits between 0x1d (29) and 0x1f (31), so the ids stay contiguous from
        /// IsReadOnly to GetFieldValueByIndex.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetFieldIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)][return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValueByIndex([In] int FieldIndex);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFieldValueByIndex([In] int FieldIndex, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequeryData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)][return: MarshalAs(UnmanagedType.BStr)]
        string GetReleationFieldName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        void RepositionToId([In] int nId);
    }
}
