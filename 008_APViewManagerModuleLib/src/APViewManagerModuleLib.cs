/*
 * Declares two COM interop interfaces through which managed code drives a native view component:
 * naming, field binding, fonts, values, child components, text mappings and serialization. Neither
 * has a managed body; calls go through the runtime's COM wrapper to whatever object implements the
 * matching GUID. The two interfaces list the same members in the same order with the same DispIds,
 * and IAPViewComponent then adds OnDeleteComponent and GetDependentControlIds at the end. Parent
 * and child links in both interfaces are typed as IAPViewComponent, so walking the tree always
 * yields the newer interface.
 */
namespace APViewManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this as a dual interface. Early-bound
    /// calls use the vtable slot given by declaration order, and late-bound calls use the DispId.
    /// Reordering, inserting or removing members shifts the slots and sends calls to the wrong
    /// native method, so any change must mirror the component's type library exactly.
    /// </summary>
    [ComImport, Guid("59CBB3AD-DA58-42D9-894F-2DF967FE57DD"), TypeLibType(0x1040)]
    public interface IAPViewComponent : IAPViewComponent11
    {
        /// <summary>
        /// Returns a string with no MarshalAs attribute; COM interop marshals string returns as
        /// BSTR by default, which matches the other getters.
        /// </summary>
        [DispId(12)]
        string GetFocusTargetName(int nCookie);
        [DispId(0x1f)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int nCookie);
        [DispId(0x20)]
        void SetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x21)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In] int nCookie);
        [DispId(0x22)]
        void SetFieldName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// Together with SetComponentParent, GetChild, AddComponent and IsChildOf, this lets
        /// callers navigate and edit the component tree from managed code.
        /// </summary>
        [DispId(0x23)]
        IAPViewComponent GetComponentParent();
        [DispId(0x24)]
        void SetComponentParent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);
        [DispId(0x25)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
        [DispId(0x26)]
        void SetLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
        /// <summary>
        /// The Struct marshaling maps the object to a COM VARIANT, so any value a VARIANT can carry
        /// may come back and callers must check its runtime type. SetValue uses the same mapping in
        /// the other direction.
        /// </summary>
        [DispId(0x27)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In] int nCookie);
        [DispId(40)]
        void SetValue([In] int nCookie, [In, MarshalAs(UnmanagedType.Struct)] object newVal);
        /// <summary>
        /// Takes a position index. RemoveComponent and GetChild use the same indexing, so indexes
        /// from one call only stay valid until the children change.
        /// </summary>
        [DispId(0x29)]
        void AddComponent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int nIndex);
        [DispId(0x2b)]
        void RemoveComponent([In] int nIndex);
        [DispId(0x2c)]
        void CreateYourself();
        /// <summary>
        /// Text mappings are added and removed by key but read by position through
        /// GetTextMappingKey and GetTextMappingValue; ClearTextMapping drops them all.
        /// </summary>
        [DispId(0x2d)]
        void AddTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
        [DispId(0x2e)]
        void RemoveTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
        [DispId(0x2f)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetInfoText([In] int nCookie);
        [DispId(0x30)]
        void SetInfoText([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// The OLE_HANDLE alias marks this int as a 32-bit handle value, not a pointer-sized one.
        /// </summary>
        [DispId(0x31)] [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([In] int nCookie);
        [DispId(0x39)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontDescriptor();
        [DispId(0x3a)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelFontDescriptor();
        [DispId(60)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserLevelFieldName([In] int nCookie);
        [DispId(0x3d)]
        void RemoveFont();
        [DispId(0x3e)]
        void RemoveLabelFont();
        [DispId(0x3f)]
        IAPViewComponent GetChild([In] int nIndex);
        [DispId(0x42)]
        void DestroyYourself();
        /// <summary>
        /// A bool with no MarshalAs attribute defaults to VARIANT_BOOL in COM interop. That is the
        /// same as the explicit VariantBool on the matching member of IAPViewComponent10, so both
        /// declarations marshal identically.
        /// </summary>
        [DispId(0x43)]
        bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x44)]
        void ChangeComponentDatabaseLink([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);
        [DispId(0x45)]
        bool IsChildOf([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x48)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingKey([In] int nIndex);
        [DispId(0x49)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingValue([In] int nIndex);
        [DispId(0x4e)]
        void SetFocusTargetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// The file, string and clipboard variants below each pair a Serialize call with a Load
        /// call. Each Load call takes the format that its matching Serialize call produces.
        /// </summary>
        [DispId(0x4f)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(80)]
        void LoadComponentFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x51)] [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString();
        [DispId(0x52)]
        void LoadComponentFromString([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x53)]
        void SerializeComponentToClipboard();
        [DispId(0x54)]
        void LoadComponentFromClipboard();
        /// <summary>
        /// vbKeepChildren is a bool and so marshals as VARIANT_BOOL by default. Unlike
        /// RemoveComponent, this overload lets the caller choose what happens to the removed
        /// component's children.
        /// </summary>
        [DispId(0x58)]
        void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);
        [DispId(0x59)]
        void ClearTextMapping();
        /// <summary>
        /// Present only on IAPViewComponent. Because it is declared after every member shared with
        /// IAPViewComponent10, the shared members keep the same vtable positions in both
        /// interfaces.
        /// </summary>
        [DispId(0x5e)]
        bool OnDeleteComponent([In] bool bCheckDependency);
        /// <summary>
        /// The SAFEARRAY of BSTR arrives as a System.Array, so callers must cast its elements to
        /// string or copy them into a string array.
        /// </summary>
        [DispId(0x5f)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        Array GetDependentControlIds();
    }

    /// <summary>
    /// Has its own GUID and does not appear in IAPViewComponent's base list, so casting a COM
    /// object to this interface works only if the native object answers QueryInterface for this
    /// GUID.
    /// </summary>
    [ComImport, Guid("1E65C00C-2D98-490C-A501-D293CC0B218C"), TypeLibType(0x1040)]
    public interface IAPViewComponent10
    {
        [DispId(12)]
        string GetFocusTargetName(int nCookie);
        [DispId(0x1f)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int nCookie);
        [DispId(0x20)]
        void SetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x21)]
        string GetFieldName([In] int nCookie);
        [DispId(0x22)]
        void SetFieldName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// GetComponentParent here declares the Interface marshaling explicitly, but both
        /// declarations still return the newer IAPViewComponent type.
        /// </summary>
        [DispId(0x23)] [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetComponentParent();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        void SetComponentParent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);
        [DispId(0x25)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
        [DispId(0x26)]
        void SetLabelFont([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In] int nSize);
        [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x27)]
        object GetValue([In] int nCookie);
        [DispId(40)]
        void SetValue([In] int nCookie, [In, MarshalAs(UnmanagedType.Struct)] object newVal);
        [DispId(0x29)]
        void AddComponent([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In] int nIndex);
        [DispId(0x2b)]
        void RemoveComponent([In] int nIndex);
        [DispId(0x2c)]
        void CreateYourself();
        [DispId(0x2d)]
        void AddTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
        [DispId(0x2e)]
        void RemoveTextMapping([In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
        [DispId(0x2f)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetInfoText([In] int nCookie);
        [DispId(0x30)]
        void SetInfoText([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x31)] [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([In] int nCookie);
        [DispId(0x39)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFontDescriptor();
        [DispId(0x3a)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelFontDescriptor();
        [DispId(60)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserLevelFieldName([In] int nCookie);
        [DispId(0x3d)]
        void RemoveFont();
        [DispId(0x3e)]
        void RemoveLabelFont();
        /// <summary>
        /// An index that GetChild accepts also works with RemoveComponent and RemoveComponent2 on
        /// the same parent, as long as the children have not changed in between.
        /// </summary>
        [DispId(0x3f)] [return: MarshalAs(UnmanagedType.Interface)]
        IAPViewComponent GetChild([In] int nIndex);
        [DispId(0x42)]
        void DestroyYourself();
        /// <summary>
        /// Marked VariantBool explicitly, so the native method must return VARIANT_BOOL, where -1
        /// is true and 0 is false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)] [DispId(0x43)]
        bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x44)]
        void ChangeComponentDatabaseLink([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int nCookie);
        [return: MarshalAs(UnmanagedType.VariantBool)] [DispId(0x45)]
        bool IsChildOf([In, MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        [DispId(0x48)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingKey([In] int nIndex);
        [DispId(0x49)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingValue([In] int nIndex);
        [DispId(0x4e)]
        void SetFocusTargetName([In] int nCookie, [In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4f)]
        void SerializeComponentToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(80)]
        void LoadComponentFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x51)] [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString();
        [DispId(0x52)]
        void LoadComponentFromString([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(0x53)]
        void SerializeComponentToClipboard();
        [DispId(0x54)]
        void LoadComponentFromClipboard();
        [DispId(0x58)]
        void RemoveComponent2([In] int nIndex, [In] bool vbKeepChildren);
        /// <summary>
        /// Ends this interface. The members after ClearTextMapping in IAPViewComponent are not
        /// reachable through an IAPViewComponent10 reference.
        /// </summary>
        [DispId(0x59)]
        void ClearTextMapping();
    }
}
