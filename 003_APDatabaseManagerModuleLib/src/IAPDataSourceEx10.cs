/*
 * Declares an IUnknown-based COM interface that sets and reads a boolean new-record flag, its two
 * methods taking the first vtable slots after IUnknown in declaration order.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("98853485-7C70-4093-AA3C-1AF77A81632E"), TypeLibType(TypeLibTypeFlags.FDual), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAPDataSourceEx10
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void SetNewRecordFlag([In] bool newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        bool GetNewRecordFlag();
    }
}
