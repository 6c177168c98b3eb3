/*
 * Exposes an unmanaged view component to .NET through COM interop, covering its name and field
 * name, parent and child components, fonts, value, info text, text mappings, serialization to a
 * file, a string or the clipboard, and the bitmap it shows. Every call is forwarded by the runtime
 * to the COM object behind the interface, with strings crossing as BSTRs, values as VARIANTs and
 * components as interface pointers. Many getters and setters take an int cookie that is passed
 * through unchanged with the call.
 */
namespace APViewManagerModuleLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The GUID must match the interface identifier the COM object answers to in QueryInterface, or
    /// casting a COM object to this interface fails. FDual and FDispatchable let callers reach
    /// members either through the vtable or through IDispatch by each method's DispId. For an
    /// imported interface the vtable slots follow the order of the declarations here, so inserting,
    /// removing or reordering members sends early-bound calls to the wrong native method even when
    /// every DispId is still correct.
    /// </summary>
    [ComImport(), Guid("C5F8C00C-7EE2-434A-91D4-00D2389FB52E"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IAPVCBitmap : global::APViewManagerModuleLib.IAPViewComponent
    {
        
        /// <summary>
        /// InternalCall marks a member with no managed body, and the runtime's COM interop stub
        /// performs the call. BStr makes the marshaler turn the native BSTR result into a managed
        /// string. nCookie has no [In] here, but an int passed by value only travels to the callee,
        /// so it behaves like the [In] cookies elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In()] int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SetName([In()] int nCookie, [In(), MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In()] int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        void SetFieldName([In()] int nCookie, [In(), MarshalAs(UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// A null native interface pointer comes back as null, and any other pointer is wrapped so
        /// it can be used as an IAPViewComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        global::APViewManagerModuleLib.IAPViewComponent GetComponentParent();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void SetComponentParent([In(), MarshalAs(UnmanagedType.Interface)] global::APViewManagerModuleLib.IAPViewComponent newVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        void SetFont([In(), MarshalAs(UnmanagedType.BStr)] string bstrName, [In(), MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In()] int nSize);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        void SetLabelFont([In(), MarshalAs(UnmanagedType.BStr)] string bstrName, [In(), MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In()] int nSize);
        
        /// <summary>
        /// UnmanagedType.Struct on an object means a VARIANT, so the result is the boxed managed
        /// value matching the VARIANT's type, and SetValue converts the object it is given into a
        /// VARIANT the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In()] int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        void SetValue([In()] int nCookie, [In(), MarshalAs(UnmanagedType.Struct)] object newVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        void AddComponent([In(), MarshalAs(UnmanagedType.Interface)] global::APViewManagerModuleLib.IAPViewComponent pComponent, [In()] int nIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        void RemoveComponent([In()] int nIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        void CreateYourself();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        void AddTextMapping([In(), MarshalAs(UnmanagedType.BStr)] string bstrKey, [In(), MarshalAs(UnmanagedType.BStr)] string bstrValue);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        void RemoveTextMapping([In(), MarshalAs(UnmanagedType.BStr)] string bstrKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInfoText([In()] int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        void SetInfoText([In()] int nCookie, [In(), MarshalAs(UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// ComAliasName records that this int is the stdole OLE_HANDLE type, so the value is a raw
        /// 32-bit handle rather than a managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([In()] int nCookie);
        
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
        string GetUserLevelFieldName([In()] int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        void RemoveFont();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(62)]
        void RemoveLabelFont();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        [return: MarshalAs(UnmanagedType.Interface)]
        global::APViewManagerModuleLib.IAPViewComponent GetChild([In()] int nIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        void DestroyYourself();
        
        /// <summary>
        /// With no MarshalAs, a bool on a COM interface uses the VARIANT_BOOL representation, which
        /// the marshaler maps to true or false; the same holds for IsChildOf and OnDeleteComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        bool IsEqual([In(), MarshalAs(UnmanagedType.Interface)] global::APViewManagerModuleLib.IAPViewComponent pComponent);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(68)]
        void ChangeComponentDatabaseLink([In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In(), MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In(), MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] int nCookie);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(69)]
        bool IsChildOf([In(), MarshalAs(UnmanagedType.Interface)] global::APViewManagerModuleLib.IAPViewComponent pComponent);
        
        /// <summary>
        /// Keys and values are read by index, so a caller pairs GetTextMappingKey and
        /// GetTextMappingValue with the same index to rebuild one key-to-value entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingKey([In()] int nIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextMappingValue([In()] int nIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        void SetFocusTargetName(int nCookie, [In(), MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(79)]
        void SerializeComponentToFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        void LoadComponentFromFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SerializeComponentToString();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        void LoadComponentFromString([In(), MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(83)]
        void SerializeComponentToClipboard();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(84)]
        void LoadComponentFromClipboard();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(88)]
        void RemoveComponent2([In()] int nIndex, [In()] bool vbKeepChildren);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(89)]
        void ClearTextMapping();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(94)]
        bool OnDeleteComponent([In()] bool bCheckDependency);
        
        /// <summary>
        /// A SafeArray of VT_BSTR arrives as a System.Array rather than a string[], so callers cast
        /// or iterate its elements as strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(95)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        System.Array GetDependentControlIds();
        
        /// <summary>
        /// Name and path are both passed as BSTRs, while SetResourceBitmap takes an int resource
        /// identifier instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void SetBitmap([In(), MarshalAs(UnmanagedType.BStr)] string bstrName, [In(), MarshalAs(UnmanagedType.BStr)] string bstrPath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void SetResourceBitmap([In()] int nResourceID);
    }
}
