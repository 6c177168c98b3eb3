/*
 * Declares a dual COM interface, fixed by its GUID, through which managed code calls a native view
 * component. The runtime marshals each call, either through the vtable or late-bound through
 * IDispatch by the DispId. Strings cross as BSTRs, values as VARIANTs, components as interface
 * pointers, and one list comes back as a SAFEARRAY of BSTRs. Many getters and setters take an int
 * cookie as their first argument, while the font, text mapping and serialization members act on
 * the component without one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APViewManagerModuleLib {
    /// <summary>
    /// ComImport means there is no managed implementation; an instance is obtained by casting a COM
    /// object, which succeeds only if the native object answers QueryInterface for this GUID.
    /// Declaration order fixes the vtable slots used by early-bound calls, so inserting, removing
    /// or reordering members shifts every later slot; late-bound callers rely on the DispId
    /// instead.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("3792BBE4-5A0C-48D2-A825-DC740D7E6CE3")]
    public interface IAPViewComponent11 : IAPViewComponent10 {

        #region IAPViewComponent11 Members

        /// <summary>
        /// Its setter is SetFocusTargetName further down. The returned BSTR is copied into a
        /// managed string and then freed by the marshaler.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);

        #endregion

        #region IAPViewComponent11 Members

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int nCookie);

        /// <summary>
        /// A null managed string is passed as a null BSTR, not as an empty one.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In] int nCookie);

        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFieldName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// Returns a runtime callable wrapper around the parent's interface pointer;
        /// SetComponentParent below passes such a pointer the other way.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentParent();

        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetComponentParent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);

        /// <summary>
        /// Takes no cookie, unlike the name and value accessors; GetFontDescriptor and RemoveFont
        /// below also take none, and the label font has its own parallel set.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);

        /// <summary>
        /// The VARIANT result is converted by the marshaler, so VT_I4 arrives as a boxed int,
        /// VT_BSTR as a string and VT_EMPTY as null.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In] int nCookie);

        /// <summary>
        /// The VARIANT type is chosen from the runtime type of newVal: a boxed int goes as VT_I4, a
        /// string as VT_BSTR and null as VT_EMPTY.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetValue([In] int nCookie, [In, MarshalAs(UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// Places the component at nIndex; RemoveComponent and RemoveComponent2 remove by the same
        /// kind of index, and GetChild reads by it.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddComponent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int nIndex);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveComponent([In] int nIndex);

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CreateYourself();

        /// <summary>
        /// Entries are written and removed by key but read back by position through
        /// GetTextMappingKey and GetTextMappingValue, and ClearTextMapping drops them all.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);

        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey);

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInfoText([In] int nCookie);

        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetInfoText([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// ComAliasName only records the type library alias; the handle arrives as a plain 32-bit
        /// int.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([In] int nCookie);

        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontDescriptor();

        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelFontDescriptor();

        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserLevelFieldName([In] int nCookie);

        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveFont();

        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveLabelFont();

        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetChild([In] int nIndex);

        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DestroyYourself();

        /// <summary>
        /// In COM interface signatures a bool is marshaled as VARIANT_BOOL by default, so a native
        /// VARIANT_TRUE arrives as true.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);

        /// <summary>
        /// Takes the table name, user level field name and field name together with the cookie in
        /// one call.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ChangeComponentDatabaseLink([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);

        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool IsChildOf([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);

        /// <summary>
        /// Reads the key at a position; GetTextMappingValue with the same nIndex reads the value
        /// that goes with it.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingKey([In] int nIndex);

        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingValue([In] int nIndex);

        [DispId(78)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocusTargetName(int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// Serialization comes in three pairs, to and from a file, a BSTR and the clipboard, each
        /// writer followed by the loader that reads its form back.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadComponentFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(81)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString();

        [DispId(82)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadComponentFromString([In, MarshalAs(UnmanagedType.BStr)] string newVal);

        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SerializeComponentToClipboard();

        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadComponentFromClipboard();

        /// <summary>
        /// Differs from RemoveComponent only by the vbKeepChildren flag, which is marshaled as
        /// VARIANT_BOOL like the other bool parameters.
        /// </summary>
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);

        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearTextMapping();

        /// <summary>
        /// The bool result is marshaled as VARIANT_BOOL, like IsEqual and IsChildOf.
        /// </summary>
        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool OnDeleteComponent([In] bool bCheckDependency);

        /// <summary>
        /// The marshaler builds a managed array of strings from the SAFEARRAY, taking its rank and
        /// bounds from it, so enumerating the result as an Array avoids relying on a zero-based
        /// one-dimensional shape.
        /// </summary>
        [DispId(95)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        Array GetDependentControlIds();

        #endregion

    }
}
