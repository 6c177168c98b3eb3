using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PubIFLib
{
    /// <summary>
    /// Menu position handed to ICommandUIPropsInit.MenuPos and made by
    /// IAPCommandManagerInstall.CreateStdMenuPos; no caller reads its members.
    /// </summary>
    [ComImport]
    [Guid("5B0C7E21-3F4A-4D8E-9C61-2A7D4E8B1F03")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMenuPos
    {
    }

    /// <summary>
    /// Base of IVcUserControlBridge; its own slots are not used by any caller.
    /// </summary>
    [ComImport]
    [Guid("9E3A6C52-7B1D-4F08-A4C2-5D8E1F6B3A97")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVcUserControlBridge11
    {
    }

    /// <summary>
    /// Configuration side of a view control: its own config dialog and which tables and fields
    /// may be bound to it.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C41F8D27-6A3E-4B95-8E10-7F2D9B4A6C38")]
    public interface IVcEditMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ConfigDialog([In] bool var);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AllowTable([In, MarshalAs(UnmanagedType.BStr)] string TableName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AllowField([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.IUnknown)] object pFieldDefinition);
    }

    /// <summary>
    /// The CoClass attribute lets "new APComboBox()" create APComboBoxClass.
    /// </summary>
    [ComImport]
    [Guid("0A14C00C-EC11-4EAF-9561-E45BEEE8C2BC")]
    [CoClass(typeof(APComboBoxClass))]
    public interface APComboBox : IAPComboBox
    {
    }

    /// <summary>
    /// Managed view of the _IAPComboBoxEvents source; _IAPComboBoxEvents_EventProvider does the
    /// connection-point work.
    /// </summary>
    [ComEventInterface(typeof(_IAPComboBoxEvents), typeof(_IAPComboBoxEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IAPComboBoxEvents_Event
    {
        event _IAPComboBoxEvents_OnSelectionChangedEventHandler OnSelectionChanged;
    }

    internal sealed partial class _IAPComboBoxEvents_EventProvider
    {
        ~_IAPComboBoxEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        return;
                    }
                    foreach (_IAPComboBoxEvents_SinkHelper sink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
