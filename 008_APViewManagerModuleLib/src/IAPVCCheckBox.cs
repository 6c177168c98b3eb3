/*
 * Declares a COM interface through which managed code drives a check-box view component that lives
 * in native code. Each call goes through a runtime-generated wrapper, so no member has a managed
 * body. The wrapper turns .NET strings into BSTRs, object into VARIANT, component references into
 * COM interface pointers and string arrays into SAFEARRAYs, and back again. Many getters and
 * setters take an int nCookie argument that is passed on unchanged. Other members manage child
 * components, text mappings, fonts and saving or loading a component through a file, a string or
 * the clipboard.
 */
namespace APViewManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes a cast of a COM object to this interface perform a
    /// QueryInterface for that IID. FDual plus FDispatchable lets the component be called either
    /// through its vtable or by DispId through IDispatch. For vtable calls the slot of each member
    /// follows its position in this declaration, so reordering or inserting members sends calls to
    /// the wrong native method.
    /// </summary>
    [ComImport, Guid("9565C00C-59BD-42E0-9F99-48D58FA03515"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPVCCheckBox : IAPViewComponent
    {
        /// <summary>
        /// MethodImplOptions.InternalCall with MethodCodeType.Runtime tells the CLR to supply the
        /// call itself through the COM wrapper. Without PreserveSig, a failing HRESULT is raised as
        /// an exception and the native retval becomes the return value. Unlike the other nCookie
        /// parameters this one has no [In], which changes nothing for an int passed by value.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);
        /// <summary>
        /// The BSTR returned by the native side is copied into a managed string and freed by the
        /// marshaler, so callers hold no unmanaged memory afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)][return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int nCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void SetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In] int nCookie);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFieldName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// A returned interface pointer arrives wrapped in a runtime callable wrapper, and the same
        /// wrapper type is passed back in by SetComponentParent.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentParent();
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetComponentParent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT, converted to the matching
        /// managed type; for example VT_BSTR becomes string and VT_EMPTY becomes null.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In] int nCookie);
        /// <summary>
        /// DispId 40 is decimal, equal to 0x28, so it sits in sequence between GetValue at 0x27 and
        /// AddComponent at 0x29.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] int nCookie, [In, MarshalAs(UnmanagedType.Struct)] object newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        void AddComponent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2b)]
        void RemoveComponent([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        void CreateYourself();
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        void RemoveTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)][return: MarshalAs(UnmanagedType.BStr)]
        string GetInfoText([In] int nCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        void SetInfoText([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// ComAliasName only records that the native type is OLE_HANDLE, and the value crosses as a
        /// 32-bit int.
        /// </summary>
        [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([In] int nCookie);
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetFontDescriptor();
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelFontDescriptor();
        /// <summary>
        /// DispId 60 is 0x3c, following 0x3a above, so no member in this interface uses 0x3b.
        /// DispIds are matched by number when calls go through IDispatch, so they must not be
        /// renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60)][return: MarshalAs(UnmanagedType.BStr)]
        string GetUserLevelFieldName([In] int nCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3d)]
        void RemoveFont();
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveLabelFont();
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetChild([In] int nIndex);
        [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DestroyYourself();
        /// <summary>
        /// A bool return like this one is the retval of the native method, so it is read only after
        /// the HRESULT has been checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x44)]
        void ChangeComponentDatabaseLink([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x45)]
        bool IsChildOf([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingKey([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x49)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingValue([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4e)]
        void SetFocusTargetName(int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// DispId 80 is 0x50, between SerializeComponentToFile at 0x4f and
        /// SerializeComponentToString at 0x51.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadComponentFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString();
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadComponentFromString([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SerializeComponentToClipboard();
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadComponentFromClipboard();
        /// <summary>
        /// RemoveComponent2 has its own DispId and vtable slot apart from RemoveComponent, and the
        /// vbKeepChildren flag is the only difference between their parameter lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58)]
        void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);
        [DispId(0x59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearTextMapping();
        [DispId(0x5e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool OnDeleteComponent([In] bool bCheckDependency);
        /// <summary>
        /// The SAFEARRAY of BSTR comes back as a System.Array whose elements are strings. Its
        /// bounds may come from the SAFEARRAY, so read them with GetLowerBound and GetUpperBound
        /// rather than assuming the array starts at 0.
        /// </summary>
        [DispId(0x5f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        Array GetDependentControlIds();
    }
}
