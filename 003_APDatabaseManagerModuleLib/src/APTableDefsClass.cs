/*
 * Wraps the COM collection of table definitions. Its lookup and Add methods return APTableDef
 * interfaces marshalled as COM interface pointers, which callers then use through the
 * APTableDefClass members. Every method is an extern forwarded by the runtime, so argument checks
 * and lookup rules live in the COM object, and failures arrive as exceptions.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("6D76C00C-F605-4CF7-AB89-1B14CE249244"), ComImport]
    public class APTableDefsClass : IAPTableDefs, APTableDefs
    {
        /// <summary>
        /// The lookups by name, index and id each return an APTableDef interface pointer, and a
        /// null pointer from COM reaches the caller as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APTableDef GetTableDefByName([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APTableDef GetTableDefByIndex([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APTableDef Add([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName, [In] int lDefaultFields, [In] APTable eTableType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void RebuildDefinitions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);
        /// <summary>
        /// Item is marshalled as a VARIANT, so the managed signature accepts any object and only
        /// the COM side checks its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APTableDef GetTableDefById([In] int lID);
    }
}
