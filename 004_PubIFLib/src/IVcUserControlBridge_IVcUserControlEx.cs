/*
 * Declares the COM vtable interfaces through which managed code drives a native user-control host.
 * IVcUserControlBridge adds initialization, control creation, tab-order navigation, settings load
 * and save, edit mode and color setting to IVcUserControlBridge11, and IVcUserControlEx exposes a
 * control identifier. Calls go through the interface vtable, so member order fixes slot order and
 * must not change. No method uses PreserveSig, so a failing HRESULT surfaces as a COMException,
 * and each declared return value comes from the native retval parameter.
 */
namespace PubIFLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IVcUserControlBridge Interface
    /// </summary>
    [ComImport()]
    [Guid("D275E712-11CA-4AC3-8195-FBDBCFA6B5AC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcUserControlBridge : PubIFLib.IVcUserControlBridge11 {
        
        /// <summary>
        /// All three arguments are marshaled as BSTRs, and the bool reports the native outcome of a
        /// call that did not fail.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool Initalize([In, MarshalAs(UnmanagedType.BStr)] string AssemblyLocation, [In, MarshalAs(UnmanagedType.BStr)] string AssemblyPath, [In, MarshalAs(UnmanagedType.BStr)] string ClassName);
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool ImplementsInterface([In, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
    
        /// <summary>
        /// The tab-order queries and moves below take no arguments, and each returns the bool
        /// supplied by the native side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IsLastTabControl();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IsFirstTabControl();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool SelectFirstTabControl();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool SelectLastTabControl();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool MoveNextTabControl();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool MovePreviousTabControl();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool CreateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
    
        /// <summary>
        /// The enum crosses as its int value, so eSupportsSettings arrives as 0.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool UcIsSupported([In] PubIFLib.MefControlSupport controlSupport);
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UcLoadUserSettings([In, MarshalAs(UnmanagedType.BStr)] string newVal);
    
        /// <summary>
        /// Pairs with UcLoadUserSettings: the settings text comes back as a BSTR, which the
        /// marshaler turns into a managed string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string UcSaveUserSettings();
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UcLoadSettings([In, MarshalAs(UnmanagedType.BStr)] string newVal);
    
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string UcSaveSettings();
    
        /// <summary>
        /// Write-only: callers can set edit mode, but this interface offers no getter.
        /// </summary>
        [DispId(205)]
        bool UcEditMode {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    
        /// <summary>
        /// colorType selects which color role changes, and newVal is a raw 32-bit OLE_COLOR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetUcColor([In] PubIFLib.MefColorType colorType, [In] [ComAliasName("stdole.OLE_COLOR")] uint newVal);
    }
    
    /// <summary>
    /// IVcUserControlEx Interface
    /// </summary>
    [ComImport()]
    [Guid("53D22CB6-0E3D-4B7D-882A-444A1212B87F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcUserControlEx {
        
        [DispId(1)]
        string ControlID {
            // Read-only, and the identifier comes back as a BSTR.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
