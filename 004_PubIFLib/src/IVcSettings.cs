/*
 * Declares a COM interface that creates a component from an XML node, serializes it to a node, and
 * exposes a get-only flag reporting whether the control was modified.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport, Guid("1CCDB483-8B26-43FB-AD89-2F72F029E9F9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcSettings
    {
        /// <summary>
        /// The node travels as a raw IUnknown, so its type is not checked at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateComponent([In, MarshalAs(UnmanagedType.IUnknown)] object IXmlDomNode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SerializeComponent([In, MarshalAs(UnmanagedType.IUnknown)] object IXmlDomNode);
        [DispId(0x26)]
        bool ControlModified { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
