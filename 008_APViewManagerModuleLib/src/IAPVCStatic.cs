/*
 * Declares the managed view of a COM interface so .NET code can call a native view component
 * through a runtime callable wrapper. No method has a managed body. Each call is forwarded to the
 * COM object, either through its vtable or, for late-bound callers, through IDispatch using the
 * member's DispId. Strings cross the boundary as BSTRs, object values as VARIANTs, component
 * references as interface pointers, and the dependent id list as a SAFEARRAY of BSTRs. No method
 * uses PreserveSig, so a failing HRESULT from the object surfaces as a managed exception rather
 * than as a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APViewManagerModuleLib
{
    /// <summary>
    /// The Guid is the interface id the runtime asks for in QueryInterface when a wrapper is cast
    /// to this type. The CLR builds the vtable only from the members declared in this body, in
    /// declaration order, not from the base interface's members. Reordering, inserting or deleting
    /// a member here therefore shifts every later slot and misroutes early-bound calls.
    /// </summary>
    [ComImport]
    [Guid("6945C00C-4CE5-4679-A9D2-DDA57C8F832A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAPVCStatic : IAPViewComponent
    {
        /// <summary>
        /// InternalCall marks a stub whose body the runtime supplies by calling into the COM
        /// object. The DispId must match the object's type library, because late-bound callers
        /// locate the member by that number alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int nCookie);

        /// <summary>
        /// A null newVal is passed as a null BSTR, and a non-null string is copied into a freshly
        /// allocated BSTR for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SetName([In] int nCookie, [In] [MarshalAs(UnmanagedType.BStr)] string newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In] int nCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        void SetFieldName([In] int nCookie, [In] [MarshalAs(UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// IAPViewComponent. A null pointer comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentParent();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void SetComponentParent([In] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        void SetFont([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        void SetLabelFont([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

        /// <summary>
        /// The VARIANT result is converted by its variant type. For example, VT_I4 arrives as a
        /// boxed int, VT_BSTR as a string, and VT_EMPTY as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In] int nCookie);

        /// <summary>
        /// newVal is packed into a VARIANT chosen from its runtime type. A boxed int becomes VT_I4,
        /// a string becomes VT_BSTR, and null becomes VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        void SetValue([In] int nCookie, [In] [MarshalAs(UnmanagedType.Struct)] object newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        void AddComponent([In] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int nIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        void RemoveComponent([In] int nIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        void CreateYourself();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        void AddTextMapping([In] [MarshalAs(UnmanagedType.BStr)] string bstrKey, [In] [MarshalAs(UnmanagedType.BStr)] string bstrValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        void RemoveTextMapping([In] [MarshalAs(UnmanagedType.BStr)] string bstrKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInfoText([In] int nCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        void SetInfoText([In] int nCookie, [In] [MarshalAs(UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// The OLE_HANDLE alias only records the type-library name; the value is marshaled as a
        /// plain 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([In] int nCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontDescriptor();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelFontDescriptor();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserLevelFieldName([In] int nCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        void RemoveFont();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(62)]
        void RemoveLabelFont();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetChild([In] int nIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        void DestroyYourself();

        /// <summary>
        /// With no MarshalAs, a bool result in a COM interface method is read as a VARIANT_BOOL, so
        /// 0 becomes false and VARIANT_TRUE (-1) becomes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(68)]
        void ChangeComponentDatabaseLink([In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] [MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(69)]
        bool IsChildOf([In] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingKey([In] int nIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingValue([In] int nIndex);

        /// <summary>
        /// Unlike its getter and the other setters, nCookie carries no In attribute here, but an
        /// int passed by value marshals the same either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        void SetFocusTargetName(int nCookie, [In] [MarshalAs(UnmanagedType.BStr)] string newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(79)]
        void SerializeComponentToFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        void LoadComponentFromFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        void LoadComponentFromString([In] [MarshalAs(UnmanagedType.BStr)] string newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(83)]
        void SerializeComponentToClipboard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(84)]
        void LoadComponentFromClipboard();

        /// <summary>
        /// vbKeepChildren is sent as a VARIANT_BOOL, so true arrives as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(88)]
        void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(89)]
        void ClearTextMapping();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(94)]
        bool OnDeleteComponent([In] bool bCheckDependency);

        /// <summary>
        /// The SAFEARRAY of BSTRs is returned as a System.Array whose elements are strings. A
        /// one-dimensional, zero-based result can be cast to string[].
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(95)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        Array GetDependentControlIds();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void SetBitmap([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void SetResourceBitmap([In] int nResourceID);

        /// <summary>
        /// The ref string is marshaled both ways. The caller's current value goes in as a BSTR, and
        /// whatever BSTR the object leaves there replaces the caller's variable after the call. C#
        /// requires the variable to be assigned before it is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        void GetBitmapName([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        void GetBitmapPath([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void InsertChildContainer();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        void SetSizeToBitmap();

        /// <summary>
        /// The OLE_COLOR alias does not change marshaling: the color arrives as an unsigned 32-bit
        /// value exactly as the object returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(110)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetGradientColor([In] int Index);

        /// <summary>
        /// Index and newVal pass by value. The same Index identifies the slot that GetGradientColor
        /// reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        void SetGradientColor([In] int Index, [In] [ComAliasName("stdole.OLE_COLOR")] uint newVal);
    }
}
