/*
 * Wraps the update-result COM object that IAPDataSource.Update hands back. Its two setters forward
 * an APDatabaseErrors code and a BSTR field name to the COM object, and a failing HRESULT becomes
 * an exception.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("BC7DC00C-FB15-4BEA-BDA5-C000E1274CB4")]
    public class APUpdateResultClass : IAPUpdateResult, APUpdateResult
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void SetErrorCode([In] APDatabaseErrors newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void SetErrorFieldName([In, MarshalAs(UnmanagedType.BStr)] string newVal);
    }
}
