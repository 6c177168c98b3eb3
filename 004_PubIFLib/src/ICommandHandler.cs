/*
 * Declares an IUnknown-based COM interface for a command handler. The handler installs, deinstalls
 * and checks itself through an IAPCommandManagerInstall. It runs commands by name through
 * OnCommand and updates their UI state through OnCommandUI with an ICommandUI. It also reports its
 * class id and module type as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("B758C00C-EA3D-4EF2-A353-973EEA974B2D")]
    public interface ICommandHandler
    {
        /// <summary>
        /// The arg parameter is optional and is marshalled as a VARIANT, so a caller can leave it
        /// out.
        /// </summary>
        void OnCommand([In, MarshalAs(UnmanagedType.BStr)] string cmdName,
                       [In, Optional, MarshalAs(UnmanagedType.Struct)] object arg);

        void OnCommandUI([In, MarshalAs(UnmanagedType.BStr)] string cmdName,
                         [In, MarshalAs(UnmanagedType.Interface)] ICommandUI pCmdUI);

        void Install([In, MarshalAs(UnmanagedType.Interface)] IAPCommandManagerInstall pCmdMan);

        void Deinstall([In, MarshalAs(UnmanagedType.Interface)] IAPCommandManagerInstall pCmdMan);

        void IsInstalled([In, MarshalAs(UnmanagedType.Interface)] IAPCommandManagerInstall pCmdMan);

        /// <summary>
        /// Property getters take vtable slots after the five methods, so keep both the order and
        /// the dispatch ids.
        /// </summary>
        [DispId(1610678277)]
        string CLSID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610678278)]
        string ModuleType
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
