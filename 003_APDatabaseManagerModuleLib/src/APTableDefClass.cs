/*
 * Wraps the table-definition COM class. Each extern method has no managed body, so the runtime
 * forwards the call to the COM object, passing strings as BSTR and bool as VARIANT_BOOL. A failing
 * HRESULT from the COM side is raised as an exception rather than returned.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("0DF5C00C-D66F-430C-8BE4-F4FC53F30714")]
    public class APTableDefClass : IAPTableDef, APTableDef
    {
        /// <summary>
        /// The DispId values are the identifiers late-bound callers use through IDispatch. Changing
        /// one breaks those calls even if early-bound code still works.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool HasDefaultField([In] APDefaultFields __MIDL__IAPTableDef100000);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reorganization([In] APReorganizationFlags ReorgMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TranslateSQL([In, MarshalAs(UnmanagedType.BStr)] string bstrWithULN, [In] bool AddTablename);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool HasOption([In, ComAliasName("APDatabaseManagerModuleLib.APTableOptions")] APTableOptions eOptionToCheck);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void Close();
    }
}
