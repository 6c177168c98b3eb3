/*
 * Declares a COM interface for a native user control, with a capability check by
 * APVCUserControlSupports value, a write-only edit-mode switch, and a WillUnload notification that
 * takes no arguments.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("662548D3-001A-49FE-92DE-8DB5046B6D2B")]
    public interface IVcUserControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSupported([In] APVCUserControlSupports eQuestion);
        [DispId(0x20)]
        bool EditMode { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WillUnload();
    }
}
