/*
 * Gives .NET code a typed way to call a COM tab control through the runtime's COM wrappers. The
 * interface extends IAPVCTabControl10 and adds members for names, fonts, values, child components,
 * text mappings, serialization, dependency checks and tab colors, many of them keyed by an int
 * cookie or an int index. Every call crosses the COM boundary: strings travel as BSTRs, object
 * values as VARIANTs, and component references as interface pointers. A failing HRESULT surfaces
 * as an exception rather than as a return code. The interface holds no logic, so all behaviour
 * comes from the COM object behind it.
 */
namespace APViewManagerModuleLib {
    using System;
    
    
    /// <summary>
    /// ComImport means the runtime never implements this interface itself. A cast of a COM wrapper
    /// to it runs QueryInterface with the GUID below, and that call fails with InvalidCastException
    /// if the object does not expose that IID. FDual with FDispatchable marks the interface as
    /// callable both through the vtable and late-bound through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("a3337fe2-8861-4998-9d0b-703c762386c3")]
    public interface IAPVCTabControl : APViewManagerModuleLib.IAPVCTabControl10 {
        
        /// <summary>
        /// For an imported interface the declaration order fixes the vtable slots, and the DispId
        /// fixes the dispatch identifier for late-bound callers. Reordering members, inserting
        /// members or renumbering DispIds would make calls land on the wrong native method. The
        /// BStr return is copied into a managed string, and the marshaler then frees the native
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);
        
        /// <summary>
        /// Getter and setter come as separate methods rather than as a C# property, so each call
        /// maps directly to one dispatch ID. The [In] markings tell the marshaler that nothing is
        /// copied back to the caller after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// The managed string is converted to a fresh BSTR for the call and released afterwards. A
        /// null string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void SetName([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldName([System.Runtime.InteropServices.In()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void SetFieldName([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// The component comes back as an interface pointer wrapped in a runtime-callable wrapper.
        /// Two calls may return wrappers around the same native object, so comparing them with ==
        /// in C# is not a reliable identity test.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetComponentParent();
        
        /// <summary>
        /// The interface pointer passed here is the IAPViewComponent view of newVal, so the
        /// argument must be a COM object or a COM-visible type that can supply that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void SetComponentParent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent newVal);
        
        /// <summary>
        /// The font is passed as three loose values, a name string, a style string and an int size,
        /// and not as a font object. SetLabelFont below uses the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void SetFont([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.In()] int nSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void SetLabelFont([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.In()] int nSize);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT. The caller receives whatever
        /// managed type the runtime maps the VARIANT to, such as a string, a boxed number or null,
        /// and has to test the type before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// The managed object is packed into a VARIANT before the call. Its runtime type decides
        /// the variant type: an int becomes VT_I4 and a string becomes VT_BSTR, for example.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void SetValue([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);
        
        /// <summary>
        /// The component is passed as an interface pointer together with an int position. What
        /// positions are accepted is decided by the native object, and a rejected call surfaces as
        /// an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void AddComponent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        void RemoveComponent([System.Runtime.InteropServices.In()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void CreateYourself();
        
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        void AddTextMapping([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void RemoveTextMapping([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey);
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetInfoText([System.Runtime.InteropServices.In()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void SetInfoText([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// ComAliasName only records the stdole.OLE_HANDLE type name for tools. The value itself
        /// crosses as a plain 32-bit int and is not converted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([System.Runtime.InteropServices.In()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFontDescriptor();
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLabelFontDescriptor();
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetUserLevelFieldName([System.Runtime.InteropServices.In()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        void RemoveFont();
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void RemoveLabelFont();
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetChild([System.Runtime.InteropServices.In()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void DestroyYourself();
        
        /// <summary>
        /// A C# bool on a COM interface defaults to VARIANT_BOOL, where true is -1 and false is 0.
        /// IsChildOf and the bool parameters further down are marshaled the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        bool IsEqual([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        
        /// <summary>
        /// The three strings and the cookie all travel in a single call. Each string is converted
        /// to its own BSTR for that call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void ChangeComponentDatabaseLink([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserLevelFieldName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, [System.Runtime.InteropServices.In()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        bool IsChildOf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        
        /// <summary>
        /// The key and value getters take the same index, so they are called in pairs to read one
        /// mapping.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingKey([System.Runtime.InteropServices.In()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingValue([System.Runtime.InteropServices.In()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        void SetFocusTargetName(int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// Only the file name crosses the boundary. The native object does the reading and writing,
        /// so I/O failures come back as COM exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        void SerializeComponentToFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        void LoadComponentFromFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SerializeComponentToString();
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        void LoadComponentFromString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        void SerializeComponentToClipboard();
        
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        void LoadComponentFromClipboard();
        
        /// <summary>
        /// This overload adds a VARIANT_BOOL flag, vbKeepChildren, which RemoveComponent does not
        /// take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        void RemoveComponent2([System.Runtime.InteropServices.In()] int nIndex, [System.Runtime.InteropServices.In()] bool vbKeepChildren);
        
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        void ClearTextMapping();
        
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        bool OnDeleteComponent([System.Runtime.InteropServices.In()] bool bCheckDependency);
        
        /// <summary>
        /// A SAFEARRAY of BSTRs comes back as System.Array rather than string[], so the caller
        /// should read its rank and bounds (GetLowerBound, GetUpperBound) before indexing. The
        /// elements are managed strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        System.Array GetDependentControlIds();
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        void CreateSingleTab([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// OLE_COLOR is carried as a 32-bit unsigned value. The alias records the type for tools
        /// only, and the marshaler does not translate the number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
        uint GetTabColor([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// The color uses the same uint encoding that GetTabColor returns, so a value read from one
        /// tab can be passed back unchanged to set the same color on another tab.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        void SetTabColor([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] uint newVal);
    }
}
