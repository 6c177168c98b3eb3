/*
 * Declares an IUnknown-based COM interface that registers a module's property pages by type and
 * sequence number, and sets whether a module loads on start.
 */
using System;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    [ComImport]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("264BC00C-A2D9-409B-9436-40DC0B278440")]
    public interface IAPModuleManagerInstall
    {
        /// <summary>
        /// Class ids are passed by ref so that they match the GUID pointer parameters of the COM
        /// signature.
        /// </summary>
        void RegisterPropertyPage([In] APPropPageType PageType, 
                                  [In] int nSequenceNumber, 
                                  [In] ref System.Guid clsidModule, 
                                  [In] ref System.Guid clsidPropPage);
        void LoadOnStart([In] ref System.Guid clsidModule, [In] bool bLoadIt);
    }
}
