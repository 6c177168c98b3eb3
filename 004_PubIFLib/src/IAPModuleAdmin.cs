/*
 * Declares an IUnknown-based COM interface with a shutdown call and an init call. Vtable slots
 * follow declaration order, so the two calls must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("E414C00C-1E0D-416F-BA0F-7E8390AB17DF")]
    public interface IAPModuleAdmin
    {
        void DoShutDown();
        void Init();
    }
}
