
/*
 * Declares the Windows shell taskbar COM interface and its constants, so managed code can drive
 * taskbar progress, overlay icons, thumbnail toolbars and tab previews. ITaskbarList3 lists its
 * methods flattened in inheritance order, ITaskbarList, then ITaskbarList2, then its own, because
 * COM interop calls them by vtable slot; reordering or removing one shifts later calls onto wrong
 * slots. HrInit has to run before the other methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MB.UI.TaskBarManager
{
    #region COM Interface Defs

    [ComImport]
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000000-0000-0000-C000-000000000046")]
    public interface IUnknown
    {
        /// <summary>
        /// Without PreserveSig, interop throws on a failing HRESULT and returns the interface
        /// pointer as the result.
        /// </summary>
        IntPtr QueryInterface(ref Guid riid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        uint AddRef();
        [MethodImpl(MethodImplOptions.PreserveSig)]
        uint Release();
    }

    [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    internal interface ITaskbarList3
    {
        // ITaskbarList
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void HrInit();
        /// <summary>
        /// PreserveSig on a void method drops the returned HRESULT instead of raising an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void AddTab(IntPtr hwnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void DeleteTab(IntPtr hwnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ActivateTab(IntPtr hwnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void SetActiveAlt(IntPtr hwnd);

        // ITaskbarList2
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void MarkFullscreenWindow(IntPtr hwnd,
            [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);

        // ITaskbarList3
        void SetProgressValue(IntPtr hwnd, UInt64 ullCompleted, UInt64 ullTotal);
        /// <summary>
        /// These methods lack PreserveSig, so a failing HRESULT is thrown as a COMException.
        /// </summary>
        void SetProgressState(IntPtr hwnd, TBPFLAG tbpFlags);

        void RegisterTab(IntPtr hwndTab, IntPtr hwndMDI);
        void UnregisterTab(IntPtr hwndTab);
        void SetTabOrder(IntPtr hwndTab, IntPtr hwndInsertBefore);
        void SetTabActive(IntPtr hwndTab, IntPtr hwndMDI, TBATFLAG tbatFlags);
        
        void ThumbBarAddButtons(IntPtr hwnd, uint cButtons,
            [MarshalAs(UnmanagedType.LPArray)] THUMBBUTTON[] pButtons);
        void ThumbBarUpdateButtons(IntPtr hwnd, uint cButtons,
            [MarshalAs(UnmanagedType.LPArray)] THUMBBUTTON[] pButtons);
        void ThumbBarSetImageList(IntPtr hwnd, IntPtr himl);
        void SetOverlayIcon(IntPtr hwnd, IntPtr hIcon,
            [MarshalAs(UnmanagedType.LPWStr)] string pszDescription);
        void SetThumbnailTooltip(IntPtr hwnd,
            [MarshalAs(UnmanagedType.LPWStr)] string pszTip);
        void SetThumbnailClip(IntPtr hwnd, ref RECT prcClip);
    }

    #endregion

    #region Enums

    internal enum Win32Const : int
    {
        WM_COMMAND = 0x0111,
    }

    internal enum TBPFLAG
    {
        TBPF_NOPROGRESS = 0,
        TBPF_INDETERMINATE = 0x1,
        TBPF_NORMAL = 0x2,
        TBPF_ERROR = 0x4,
        TBPF_PAUSED = 0x8
    }

    internal enum TBATFLAG
    {
        TBATF_USEMDITHUMBNAIL = 0x1,
        TBATF_USEMDILIVEPREVIEW = 0x2
    }

    // Message is sent when the user clicks on ThumbBar button
    internal enum THBN_MSG
    {
        /// <summary>
        /// Arrives as the high word of a WM_COMMAND wParam, with the button id in the low word.
        /// </summary>
        THBN_CLICKED = 0x1800
    }

    internal enum THBMASK
    {
        /// <summary>
        /// Marks which THUMBBUTTON fields are valid; combine with OR, e.g. THB_ICON | THB_TOOLTIP
        /// is 0x6.
        /// </summary>
        THB_BITMAP = 0x1,
        THB_ICON = 0x2,
        THB_TOOLTIP = 0x4,
        THB_FLAGS = 0x8
    }

    internal enum THBFLAGS
    {
        THBF_ENABLED = 0,
        THBF_DISABLED = 0x1,
        THBF_DISMISSONCLICK = 0x2,
        THBF_NOBACKGROUND = 0x4,
        THBF_HIDDEN = 0x8
    }
    #endregion
}
