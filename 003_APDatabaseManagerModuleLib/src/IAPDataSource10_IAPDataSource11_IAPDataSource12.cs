/*
 * Declares three versions of a dual COM interface through which managed code calls an unmanaged
 * data-source object. The runtime supplies every method body and marshals each call: strings
 * become BSTRs, object values become VARIANTs, and results are converted back again.
 * IAPDataSource11 extends IAPDataSource10 by one method, and IAPDataSource12 extends
 * IAPDataSource11 by one more. Each derived interface restates every inherited member with new, in
 * the same order and with the same dispatch IDs, because COM interop builds a derived interface's
 * vtable only from the members it declares itself. Callers get one of these interfaces by casting
 * a COM object, which succeeds only when the object answers a query for that interface's GUID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APDatabaseManagerModuleLib
{
  /// <summary>
  /// The GUID must equal the interface ID the unmanaged object answers to. FDual with FDispatchable
  /// means each member is reachable both through its vtable slot, taken in declaration order, and
  /// through IDispatch by its DispId, so neither the order nor the IDs can change without breaking
  /// callers.
  /// </summary>
  [ComImport()]
  [Guid("BA1CC00C-E8BC-41E9-B91B-DB84D78D1AA0")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IAPDataSource10
  {
    /// <summary>
    /// InternalCall leaves the body to the runtime's COM call stub. The returned BSTR is copied
    /// into a managed string and then freed by the marshaler, so callers never own native memory
    /// here.
    /// </summary>
    [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFieldNameByIndex([In] int nIndex);

    [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFieldDisplayNameByIndex([In] int nIndex);

    /// <summary>
    /// UnmanagedType.Struct on an object means a VARIANT. The managed value returned is whatever
    /// the VARIANT held, for example a boxed int, a string, or null for an empty VARIANT.
    /// </summary>
    [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

    /// <summary>
    /// vVal travels as a VARIANT, so the managed type passed in decides the variant type the native
    /// side sees: an int becomes a four-byte integer and a string becomes a BSTR.
    /// </summary>
    [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);

    /// <summary>
    /// The result arrives as a COM interface pointer wrapped by the runtime for the managed type
    /// APUpdateResult. eFlags crosses as the enum's underlying integer.
    /// </summary>
    [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    APUpdateResult Update([In] APUpdateFlags eFlags);

    /// <summary>
    /// AddNew and the Move methods return nothing and are not marked PreserveSig. A failing HRESULT
    /// from the native object therefore surfaces as a thrown exception, usually COMException,
    /// rather than as a return value; the same holds for every member here.
    /// </summary>
    [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNew();

    [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFieldDisplayName([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalName);

    [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    bool GetOpen();

    [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetTableName();

    [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveFirst();

    [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveNext();

    [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MovePrevious();

    [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveLast();

    [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveID([In] int nId, [In] APFindDirection eDirection);

    /// <summary>
    /// bstrCriteria crosses as a BSTR, so a null string reaches the native side as a null BSTR
    /// pointer. The direction argument uses the same enum as MoveID and is passed as its integer
    /// value.
    /// </summary>
    [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Find([In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);

    [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

    [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    int GetRecordCount();

    /// <summary>
    /// The enum result has no MarshalAs attribute, so the native integer is read straight into
    /// APSingleRecordDataType without any conversion.
    /// </summary>
    [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    APSingleRecordDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

    /// <summary>
    /// SpecialName flags the get_ prefix in metadata as an accessor name. C# still calls it as an
    /// ordinary method that takes the field name.
    /// </summary>
    [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    int get_SingleFieldMembership([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

    [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsReadOnly();

    /// <summary>
    /// FieldName drops the bstr prefix the other parameters use, but it marshals identically as a
    /// BSTR.
    /// </summary>
    [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    int GetFieldIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

    /// <summary>
    /// Apart from the lookup key, this mirrors GetFieldValue: it takes an int index instead of a
    /// name and returns the same VARIANT-marshaled object.
    /// </summary>
    [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetFieldValueByIndex([In] int FieldIndex);

    [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    void SetFieldValueByIndex([In] int FieldIndex, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
  }
  
  /// <summary>
  /// This has its own GUID, so an object can support IAPDataSource10 without this interface. In
  /// that case a cast to IAPDataSource11 throws InvalidCastException.
  /// </summary>
  [ComImport()]
  [Guid("3A3DCC64-EFF7-4C79-8199-8BEC1BAF876E")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IAPDataSource11 : IAPDataSource10
  {
      /// <summary>
      /// Each new redeclaration reserves a vtable slot in the base interface's order. Dropping or
      /// reordering one would shift every later slot, including RequeryData, and send calls to the
      /// wrong native method.
      /// </summary>
      [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetFieldNameByIndex([In] int nIndex);
      [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetFieldDisplayNameByIndex([In] int nIndex);
      [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new  object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
      [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
      [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new  APUpdateResult Update([In] APUpdateFlags eFlags);
      [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void AddNew();
      [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetFieldDisplayName([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalName);
      [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  bool GetOpen();
      [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetTableName();
      [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveFirst();
      [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveNext();
      [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MovePrevious();
      [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveLast();
      [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveID([In] int nId, [In] APFindDirection eDirection);
      [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void Find([In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
      [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void Delete();
      [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  int GetRecordCount();
      [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  APSingleRecordDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
      [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        new  int get_SingleFieldMembership([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
      [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  bool IsReadOnly();
      [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  int GetFieldIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName);
      [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new  object GetFieldValueByIndex([In] int FieldIndex);
      [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void SetFieldValueByIndex([In] int FieldIndex, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
    /// <summary>
    /// RequeryData is the only member this version adds. Declared after every inherited one, it
    /// takes the next vtable slot and DispId 36.
    /// </summary>
    [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RequeryData();
  }
  
  /// <summary>
  /// This applies the same pattern one level deeper. A cast to IAPDataSource12 queries this GUID,
  /// and the object must lay out all members of both earlier versions in the same slot order.
  /// </summary>
  [ComImport()]
  [Guid("7299E70F-5679-4B5E-AE1B-4F6A77EB9FE7")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IAPDataSource12 : IAPDataSource11
  {
      /// <summary>
      /// The list repeats the IAPDataSource10 members followed by RequeryData, so the vtable
      /// positions match IAPDataSource11 exactly before the new member.
      /// </summary>
      [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetFieldNameByIndex([In] int nIndex);
      [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetFieldDisplayNameByIndex([In] int nIndex);
      [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new  object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
      [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
      [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new  APUpdateResult Update([In] APUpdateFlags eFlags);
      [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void AddNew();
      [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetFieldDisplayName([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalName);
      [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  bool GetOpen();
      [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new  string GetTableName();
      [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveFirst();
      [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveNext();
      [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MovePrevious();
      [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveLast();
      [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void MoveID([In] int nId, [In] APFindDirection eDirection);
      [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void Find([In, MarshalAs(UnmanagedType.BStr)] string bstrCriteria, [In] APFindDirection eDirection);
      [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void Delete();
      [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  int GetRecordCount();
      [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  APSingleRecordDataType GetFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
      [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        new  int get_SingleFieldMembership([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
      [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  bool IsReadOnly();
      [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  int GetFieldIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName);
      [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new  object GetFieldValueByIndex([In] int FieldIndex);
      [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void SetFieldValueByIndex([In] int FieldIndex, [In, MarshalAs(UnmanagedType.Struct)] object vVal);
      /// <summary>
      /// RequeryData must stay last among the inherited members, mirroring its position in
      /// IAPDataSource11, or GetReleationFieldName would land in its slot.
      /// </summary>
      [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new  void RequeryData();

    /// <summary>
    /// GetReleationFieldName is the single addition here: it takes no arguments and returns a BSTR
    /// copied into a managed string. Late-bound callers find it by DispId 39, so that number must
    /// keep matching the one the native object exposes.
    /// </summary>
    [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetReleationFieldName();
  }
}
