/*
 * Declares COM calls for deleting a component, optionally after checking dependent child controls,
 * for creating a component as a copy, and for listing dependent control IDs, which arrive as a
 * SAFEARRAY of BSTRs typed only as Array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("E7A09F53-28BE-4852-8643-05D704B769F2")]
    public interface IVcEditModeEx
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OnDeleteComponent([In] bool checkDependentChildControls);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateComponentAsCopy([In] bool pNewVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        Array GetDependentControlIds();
    }
}
