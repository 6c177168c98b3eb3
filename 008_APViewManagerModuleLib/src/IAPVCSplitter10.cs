/*
 * Gives .NET code a managed view of a native COM dual interface, so a component can be driven
 * through the runtime's COM interop. Every member is a signature with no body, and the runtime
 * sends each call to the native object. Strings cross as BSTRs, object values as VARIANTs,
 * components as interface pointers, and one result comes back as a SAFEARRAY of BSTRs. Early-bound
 * calls use the vtable slot given by declaration order, while late-bound IDispatch callers use
 * each member's DispId. A failing HRESULT from the native side becomes a managed exception,
 * because no member uses PreserveSig.
 */
namespace APViewManagerModuleLib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// IAPVCSplitter10 Interface
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [GuidAttribute("89F4C00C-D1D9-4711-AF01-2F3DA38CE8D9")]
    public interface IAPVCSplitter10 : IAPViewComponent {
        
        /// <summary>
        /// Declaration order, not DispId, fixes the vtable slot for early-bound calls. Inserting,
        /// removing or reordering members shifts every later slot, so calls would land on the wrong
        /// native method. The DispIds (12, 31, 32, ...) may have gaps and matter only to callers
        /// going through IDispatch.
        /// </summary>
        [DispIdAttribute(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetFocusTargetName(int nCookie);
        
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and then frees the native
        /// buffer, so the caller holds nothing native afterwards.
        /// </summary>
        [DispIdAttribute(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetName([In()] int nCookie);
        
        /// <summary>
        /// A managed null string crosses as a null BSTR. The marshaler allocates the BSTR for
        /// newVal and frees it again once the call returns.
        /// </summary>
        [DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetName([In()] int nCookie, [In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispIdAttribute(33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetFieldName([In()] int nCookie);
        
        [DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFieldName([In()] int nCookie, [In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// The native interface pointer comes back wrapped in a runtime callable wrapper, and a
        /// null pointer arrives as null.
        /// </summary>
        [DispIdAttribute(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IAPViewComponent GetComponentParent();
        
        /// <summary>
        /// Passing null sends a null interface pointer to the native side.
        /// </summary>
        [DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetComponentParent([In()] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent newVal);
        
        [DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFont([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In()] int nSize);
        
        [DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLabelFont([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrStyle, [In()] int nSize);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return converts the native VARIANT into a boxed
        /// managed value. For example, VT_I4 becomes a boxed int, VT_BSTR a string and VT_EMPTY
        /// null, so callers must test or cast the type.
        /// </summary>
        [DispIdAttribute(39)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetValue([In()] int nCookie);
        
        /// <summary>
        /// The marshaler builds the VARIANT from the runtime type of newVal. For example, null
        /// becomes VT_EMPTY, an int VT_I4 and a string VT_BSTR. A type with no VARIANT mapping
        /// throws before the native call is made.
        /// </summary>
        [DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetValue([In()] int nCookie, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
        
        /// <summary>
        /// No range check happens on the managed side, so nIndex goes to the native object as
        /// given. Any rejection comes back only as the exception raised from its failing HRESULT.
        /// </summary>
        [DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddComponent([In()] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent, [In()] int nIndex);
        
        [DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveComponent([In()] int nIndex);
        
        [DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateYourself();
        
        [DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddTextMapping([In()] [MarshalAs(UnmanagedType.BStr)] string bstrKey, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrValue);
        
        [DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveTextMapping([In()] [MarshalAs(UnmanagedType.BStr)] string bstrKey);
        
        [DispIdAttribute(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetInfoText([In()] int nCookie);
        
        [DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetInfoText([In()] int nCookie, [In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// ComAliasName only records the type library alias stdole.OLE_HANDLE for tools, and the
        /// value still crosses as a plain 32-bit int.
        /// </summary>
        [DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")]
        int GetOleHandle([In()] int nCookie);
        
        [DispIdAttribute(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetFontDescriptor();
        
        [DispIdAttribute(58)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetLabelFontDescriptor();
        
        [DispIdAttribute(60)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetUserLevelFieldName([In()] int nCookie);
        
        [DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveFont();
        
        [DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveLabelFont();
        
        [DispIdAttribute(63)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IAPViewComponent GetChild([In()] int nIndex);
        
        [DispIdAttribute(66)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DestroyYourself();
        
        /// <summary>
        /// A bool return with no MarshalAs in a COM interface is marshaled as VARIANT_BOOL by
        /// default. The native -1 and 0 therefore map to true and false.
        /// </summary>
        [DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsEqual([In()] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        
        [DispIdAttribute(68)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ChangeComponentDatabaseLink([In()] [MarshalAs(UnmanagedType.BStr)] string TableName, [In()] [MarshalAs(UnmanagedType.BStr)] string UserLevelFieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] int nCookie);
        
        /// <summary>
        /// Like IsEqual, this passes the argument as a raw interface pointer and reads the answer
        /// as a VARIANT_BOOL.
        /// </summary>
        [DispIdAttribute(69)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsChildOf([In()] [MarshalAs(UnmanagedType.Interface)] IAPViewComponent pComponent);
        
        [DispIdAttribute(72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetTextMappingKey([In()] int nIndex);
        
        [DispIdAttribute(73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetTextMappingValue([In()] int nIndex);
        
        /// <summary>
        /// Unlike the other cookie parameters, nCookie here has no [In] attribute. For a by-value
        /// int this changes nothing, since the value is only copied in.
        /// </summary>
        [DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFocusTargetName(int nCookie, [In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SerializeComponentToFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadComponentFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The whole result arrives as one BSTR that is copied into a managed string.
        /// LoadComponentFromString takes a string across the same BSTR marshaling in the other
        /// direction.
        /// </summary>
        [DispIdAttribute(81)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string SerializeComponentToString();
        
        [DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadComponentFromString([In()] [MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SerializeComponentToClipboard();
        
        [DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadComponentFromClipboard();
        
        /// <summary>
        /// vbKeepChildren is a managed bool marshaled as VARIANT_BOOL, so true travels as -1 and
        /// false as 0.
        /// </summary>
        [DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveComponent2([In()] int nIndex, [In()] bool vbKeepChildren);
        
        [DispIdAttribute(89)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearTextMapping();
        
        /// <summary>
        /// Both the bCheckDependency argument and the result use the default VARIANT_BOOL
        /// marshaling for bool in COM interfaces.
        /// </summary>
        [DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool OnDeleteComponent([In()] bool bCheckDependency);
        
        /// <summary>
        /// The return type is System.Array rather than string[] because a marshaled SAFEARRAY keeps
        /// its own rank and bounds, and its lower bound need not be zero. Walk it with
        /// GetLowerBound and GetUpperBound, and expect string elements because of the VT_BSTR
        /// subtype.
        /// </summary>
        [DispIdAttribute(95)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Array GetDependentControlIds();
        
        /// <summary>
        /// Both coordinates and the result pass as raw 32-bit ints with no managed conversion. What
        /// the returned index means, including any not-found value, is decided only by the native
        /// object.
        /// </summary>
        [DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetChildIndexForPoint([In()] int x, [In()] int y);
    }
}
