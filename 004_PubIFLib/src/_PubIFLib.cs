/*
 * Declares the event interfaces that native controls fire into managed sinks, along with one
 * handler delegate and a counted GUID array struct. _IAPAppStateEvents binds through its IUnknown
 * vtable. The other three are dispinterfaces whose single method is invoked by DispId 1, so those
 * ids must match the native event source.
 */
namespace PubIFLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    


    [ComImport()]
    [Guid("091EC00C-2EC8-4589-A8E8-53B1787DF35D")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IAPAppStateEvents {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NewState(int newVal);
    }

    [ComImport()]
    [Guid("8EA3C00C-FC14-41A4-BF28-E45A35AF38AF")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAPComboBoxEvents {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnSelectionChanged(int ControlID);
    }
    
    /// <summary>
    /// Matches the OnSelectionChanged signature so a managed handler receives the same int, and
    /// ComVisible(false) keeps the delegate out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IAPComboBoxEvents_OnSelectionChangedEventHandler(int ControlID);

    [ComImport()]
    [Guid("A0A9650F-0E00-4ECF-B3E6-E6A9B9AEB3A7")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAPVCTableControlEvents {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnRightButtonUp([In] int ScreenX, [In] int ScreenY);
    }

    [ComImport()]
    [Guid("87A31581-122B-43EE-BC15-132101A0D482")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAPVCUserControlEvents {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged();
    }
    
    
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComConversionLoss()]
    public struct tagCAUUID {
        
        /// <summary>
        /// pElems points to unmanaged memory holding cElems consecutive 16-byte GUIDs. With cElems
        /// 3 the data spans 48 bytes, and it must be read manually because the marshaler does not
        /// convert it.
        /// </summary>
        public uint cElems;
        
        [ComConversionLoss()]
        public System.IntPtr pElems;
    }
}
