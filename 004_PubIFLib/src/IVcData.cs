/*
 * Declares a COM interface, called through its IUnknown vtable, that adds record-change
 * notifications and a watched-field callback to the basic table and field value binding. A
 * ComImport interface gains no vtable slots from its .NET base, so the base members are repeated
 * first, in the same order as in IVcDataBasic.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("940DC4A0-D96A-48A1-B187-C544F9DF1C98")]
    public interface IVcData : IVcDataBasic
    {
        /// <summary>
        /// The repeated members must keep IVcDataBasic's order, because reordering or removing any
        /// of them shifts every later slot and calls the wrong native method.
        /// </summary>
        [DispId(0xb)]
        string TableName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0xc)]
        string FieldName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)]
        bool ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetUCValue([In, MarshalAs(UnmanagedType.Struct)] object varNewValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUCValue();
        /// <summary>
        /// The C# return value is the native retval, and a failing HRESULT surfaces as an exception
        /// rather than as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CurrentRecordChanging([In, MarshalAs(UnmanagedType.BStr)] string TableName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CurrentRecordChanged([MarshalAs(UnmanagedType.BStr), In] string TableName);
        /// <summary>
        /// The SAFEARRAY of BSTRs arrives typed only as System.Array, so callers must cast its
        /// elements to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        Array GetWatchFields();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WatchFieldChanged([MarshalAs(UnmanagedType.BStr), In] string TableName, [MarshalAs(UnmanagedType.BStr), In] string FieldName, [MarshalAs(UnmanagedType.Struct), In] object ChangedValue);
    }
}
