/*
 * Declares the minimal COM contract for binding a native control to one table and field: set the
 * names, set a read-only flag, and move the value in and out as a VARIANT. The member order fixes
 * the vtable layout that IVcData repeats.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("80D7620E-6495-44DD-A3D8-BF6748F08A12")]
    public interface IVcDataBasic
    {
        [DispId(0xb)]
        string TableName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0xc)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)]
        bool ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// UnmanagedType.Struct sends the boxed object across as a VARIANT, and GetUCValue returns
        /// one the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetUCValue([In, MarshalAs(UnmanagedType.Struct)] object varNewValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUCValue();
    }
}
