/*
 * Extends the new-record flag interface with a generated where-clause string, error text, bulk
 * deletion and Touch, reachable only through the vtable because it derives from IUnknown.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("35AE2B80-0F8F-4BE9-BCF0-4ABA03520F4F"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IAPDataSourceEx : IAPDataSourceEx10
    {
        /// <summary>
        /// Both base members are redeclared with new so they take the first slots, as in
        /// IAPDataSourceEx10, since the runtime does not lay out inherited members and dropping
        /// them would shift every later slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        new void SetNewRecordFlag([In] bool newVal);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new bool GetNewRecordFlag();
        /// <summary>
        /// A get-only indexer exposed as WhereStatement that passes both flags to the COM getter
        /// and returns a BSTR.
        /// </summary>
        [DispId(0xc9), IndexerName("WhereStatement")]
        string this[[In] bool vbInclusiveUserDefined, [In] bool vbIgnoreReadOnlyRecords] { [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)][return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorInfoString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        void DeleteAll2([In] bool checkForSubAddresses);
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)]
        void Touch();
    }
}
