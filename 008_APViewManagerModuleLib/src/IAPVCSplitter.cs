/*
 * Declares a managed view of a COM dual interface, so .NET code can call a native component
 * through the runtime's interop layer; nothing here is implemented in managed code. The interface
 * extends IAPVCSplitter10 and adds members for names, field names, fonts, values, info text, child
 * components, text mappings and serialization, many of them keyed by an int nCookie. Each member
 * carries a DispId, so late-bound IDispatch callers and early-bound vtable callers reach the same
 * native method. MarshalAs attributes fix how strings, variants, interface pointers and arrays
 * cross the boundary. The interface holds no state of its own; every call goes straight to the COM
 * object behind the runtime callable wrapper.
 */
namespace APViewManagerModuleLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means a cast from a COM object to this interface makes the runtime call
    /// QueryInterface with the Guid below, so that Guid must match the native interface exactly or
    /// the cast fails. FDual makes the members vtable-bound: base-interface slots come first, then
    /// these members in declaration order. Reordering, inserting or deleting a member here shifts
    /// every later slot, and calls would land on the wrong native method. Since PreserveSig is not
    /// applied, a failing HRESULT from any member surfaces as an exception, such as COMException,
    /// instead of a return code.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1B52802D-2B12-4AC0-9357-D6CAADD5AB6D")]
    public interface IAPVCSplitter : APViewManagerModuleLib.IAPVCSplitter10 {
        
        /// <summary>
        /// InternalCall with no body tells the runtime to route the call through its COM stub. The
        /// BStr return is turned into a managed string, and the marshaller frees the native BSTR.
        /// DispIds here are not contiguous: 12, then 31 onward, with gaps. Each value must equal
        /// the type-library DispId, because IDispatch callers invoke by number, not by declaration
        /// position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);
        
        /// <summary>
        /// GetName, SetName and the field-name pair below take the same int nCookie as a selector.
        /// In on a by-value int does not change how the value is marshalled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// The managed string is copied into a fresh BSTR for the call. A null string is passed as
        /// a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void SetName([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// Paired with SetFieldName below, using the same cookie convention as GetName and SetName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldName([System.Runtime.InteropServices.In()] int nCookie);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void SetFieldName([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. A null native
        /// pointer comes back as null, so callers must check before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetComponentParent();
        
        /// <summary>
        /// Passing a managed object here hands the native side an interface pointer for it,
        /// obtained through QueryInterface for IAPViewComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void SetComponentParent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent newVal);
        
        /// <summary>
        /// Font is given as three separate parts: name string, style string and an int size. Each
        /// part is marshalled independently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void SetFont([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.In()] int nSize);
        
        /// <summary>
        /// Same shape as SetFont, but DispId 38 targets the label font. GetLabelFontDescriptor and
        /// RemoveLabelFont below act on the same label-font side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void SetLabelFont([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.In()] int nSize);
        
        /// <summary>
        /// UnmanagedType.Struct on object means the native return is a VARIANT, converted to a
        /// boxed managed value. For example, VT_I4 arrives as an int, VT_BSTR as a string, and
        /// VT_EMPTY as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// The object is converted to a VARIANT by its runtime type: an int goes as VT_I4, a string
        /// as VT_BSTR, and null as VT_EMPTY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void SetValue([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);
        
        /// <summary>
        /// The component goes across as an interface pointer, together with an int position.
        /// RemoveComponent, RemoveComponent2 and GetChild below also address children by an int
        /// index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void AddComponent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// Takes only an index. RemoveComponent2 at DispId 88 adds a bool for keeping children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        void RemoveComponent([System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Any failure reported by the native side arrives
        /// as an exception, not a result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void CreateYourself();
        
        /// <summary>
        /// Key and value are both BStr strings. The stored pairs can be read back positionally
        /// through GetTextMappingKey and GetTextMappingValue, and removed by key or cleared all at
        /// once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        void AddTextMapping([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue);
        
        /// <summary>
        /// Removal is addressed by key string, whereas reads below are addressed by int index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void RemoveTextMapping([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey);
        
        /// <summary>
        /// GetInfoText and SetInfoText use the same cookie convention as the name accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetInfoText([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// Setter counterpart of GetInfoText, with a string converted to a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void SetInfoText([System.Runtime.InteropServices.In()] int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// ComAliasName only records the type-library type stdole.OLE_HANDLE as metadata. The
        /// managed value is a plain 32-bit int with no handle wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")]
        int GetOleHandle([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// Returns the font as a single string, unlike SetFont, which takes name, style and size
        /// separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFontDescriptor();
        
        /// <summary>
        /// Label-font counterpart of GetFontDescriptor, using the same single-string form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLabelFontDescriptor();
        
        /// <summary>
        /// Cookie-keyed like GetFieldName. The same user-level field name string is the second
        /// argument of ChangeComponentDatabaseLink.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetUserLevelFieldName([System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// Takes no arguments; it is the counterpart of SetFont, as RemoveLabelFont is of
        /// SetLabelFont.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        void RemoveFont();
        
        /// <summary>
        /// Acts on the label font only, leaving the font set through SetFont to RemoveFont.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void RemoveLabelFont();
        
        /// <summary>
        /// Index-based child lookup. The result is wrapped like GetComponentParent's, so null comes
        /// back as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetChild([System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// Counterpart of CreateYourself, with no arguments or result. Any failure arrives as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void DestroyYourself();
        
        /// <summary>
        /// An unannotated bool in a COM interop signature is marshalled as VARIANT_BOOL, where true
        /// is -1 and false is 0. The same holds for IsChildOf, RemoveComponent2 and
        /// OnDeleteComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        bool IsEqual([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        
        /// <summary>
        /// All four values go in one call: table name, user-level field name, field name, and the
        /// cookie last. Argument order follows the vtable signature and must not be rearranged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void ChangeComponentDatabaseLink([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserLevelFieldName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, [System.Runtime.InteropServices.In()] int nCookie);
        
        /// <summary>
        /// Takes an interface pointer like IsEqual and returns a VARIANT_BOOL converted to bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        bool IsChildOf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);
        
        /// <summary>
        /// The key and value getters share one int index. Reading the key and the value at the same
        /// index gives one mapping pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingKey([System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// Value counterpart of GetTextMappingKey. Use the same index to get the matching pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingValue([System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// Unlike the other cookie parameters, nCookie here has no In attribute. For a by-value int
        /// this does not alter marshalling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        void SetFocusTargetName(int nCookie, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// The file name is passed as a BSTR. LoadComponentFromFile takes the same kind of path to
        /// read it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        void SerializeComponentToFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Counterpart of SerializeComponentToFile; file or format problems reported by the native
        /// side surface as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        void LoadComponentFromFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// String form of serialization. Its result can be fed back to LoadComponentFromString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SerializeComponentToString();
        
        /// <summary>
        /// Takes the BSTR produced by SerializeComponentToString, converted from a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        void LoadComponentFromString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// Clipboard form of serialization, with no arguments. It pairs with
        /// LoadComponentFromClipboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        void SerializeComponentToClipboard();
        
        /// <summary>
        /// Reads back from the clipboard, the counterpart of SerializeComponentToClipboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        void LoadComponentFromClipboard();
        
        /// <summary>
        /// Like RemoveComponent, but with a VARIANT_BOOL flag carried by vbKeepChildren.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        void RemoveComponent2([System.Runtime.InteropServices.In()] int nIndex, [System.Runtime.InteropServices.In()] bool vbKeepChildren);
        
        /// <summary>
        /// Removes every text mapping at once, whereas RemoveTextMapping removes one by key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        void ClearTextMapping();
        
        /// <summary>
        /// Both the argument and the result cross as VARIANT_BOOL, converted to and from bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        bool OnDeleteComponent([System.Runtime.InteropServices.In()] bool bCheckDependency);
        
        /// <summary>
        /// The native SAFEARRAY of BSTRs comes back as System.Array, not string[], so callers must
        /// cast or index through Array methods. Its lower bound is taken from the SAFEARRAY, so
        /// loops should use GetLowerBound and GetUpperBound rather than assuming it starts at zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        System.Array GetDependentControlIds();
        
        /// <summary>
        /// Takes two int coordinates and returns an int index. That index fits the index-based
        /// members such as GetChild and RemoveComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        int GetChildIndexForPoint([System.Runtime.InteropServices.In()] int x, [System.Runtime.InteropServices.In()] int y);
    }
}
