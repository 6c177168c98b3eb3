/*
 * Wraps a creatable COM coclass for a database file, and each extern call is carried into the
 * native object. Load takes a file name as a BSTR, Save takes no arguments, ChangePassword passes
 * the old and new passwords, and CheckPassword returns a bool.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, Guid("C81CC00C-9535-4422-BED1-853A36247886"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class APDatabaseFileClass : IAPDatabaseFile, APDatabaseFile
    {
        /// <summary>
        /// The DispIds here start at 4, and each must match the server's dispatch definition for
        /// late-bound calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void ChangePassword([MarshalAs(UnmanagedType.BStr), In] string bstrOldPW, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewPW);
        /// <summary>
        /// The bool result is marshalled from VARIANT_BOOL by default, so any nonzero value from
        /// the server reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern bool CheckPassword([In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);
    }
}
