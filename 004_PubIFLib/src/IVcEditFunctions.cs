/*
 * Declares a COM interface for edit commands: EnableCommand returns APVCEditFlags for an
 * APVCEditCommand, and ExecuteCommand runs that command and returns a bool.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FFD5E189-D136-4923-9C42-AC10EF77EEED")]
    public interface IVcEditFunctions
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        APVCEditFlags EnableCommand([In] APVCEditCommand EditCommand);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ExecuteCommand([In] APVCEditCommand EditCommand);
    }
}
