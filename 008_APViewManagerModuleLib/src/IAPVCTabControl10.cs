/*
 * Declares a COM dual interface for managed callers. It extends IAPViewComponent and exposes
 * tab-control members, most of them addressed by an int cookie or index. With ComImport and the
 * fixed GUID there is no managed implementation; the runtime binds each call to an existing COM
 * object. Early-bound calls go through vtable slots taken from the declaration order below, and
 * late-bound calls go through IDispatch using each DispId. Strings cross as BSTR and object values
 * as VARIANT, and since no member uses PreserveSig, a failing HRESULT from any method is thrown as
 * a managed exception.
 */
namespace APViewManagerModuleLib {
    using System.Runtime.InteropServices;
    
    // Category: Interface 
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    [System.Runtime.InteropServices.GuidAttribute("83ACC00C-C956-4EAA-8F89-B2F3AFEA1205")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAPVCTabControl10 : IAPViewComponent {
        
        /// <summary>
        /// For a ComImport interface the CLR assigns vtable slots from these declarations in source
        /// order, after the IDispatch slots, and adds none for the inherited IAPViewComponent
        /// members. Inserting, removing or reordering a member therefore shifts every later slot
        /// and breaks early-bound calls, even when every DispId stays the same.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);
        
        /// <summary>
        /// The returned BSTR is the callee-allocated retval; the marshaler copies it into a managed
        /// string and frees it, and a null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        /// <summary>
        /// newVal is copied into a BSTR for the duration of the call, and passing null sends a null
        /// BSTR pointer rather than an empty string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void SetName([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string newVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldName([System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void SetFieldName([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string newVal);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// IAPViewComponent, and a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IAPViewComponent GetComponentParent();
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void SetComponentParent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent newVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void SetFont([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] int nSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void SetLabelFont([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] int nSize);
        
        /// <summary>
        /// UnmanagedType.Struct on object means VARIANT: the returned variant becomes its managed
        /// equivalent, for example VT_I4 to int, VT_BSTR to string and VT_EMPTY to null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        /// <summary>
        /// newVal is turned into a VARIANT by its runtime type, so 5 is sent as VT_I4, "5" as
        /// VT_BSTR and null as VT_EMPTY; the callee receives these as different types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void SetValue([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object newVal);
        
        /// <summary>
        /// pComponent is passed as a COM interface pointer. Which nIndex values are accepted is
        /// decided by the COM object, which can reject a value only through its HRESULT, and that
        /// HRESULT arrives here as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void AddComponent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        void RemoveComponent([System.Runtime.InteropServices.InAttribute()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void CreateYourself();
        
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        void AddTextMapping([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrKey, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void RemoveTextMapping([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrKey);
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetInfoText([System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void SetInfoText([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string newVal);
        
        /// <summary>
        /// The stdole.OLE_HANDLE alias only records the type-library name; the value marshals as a
        /// plain 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")]
        int GetOleHandle([System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFontDescriptor();
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLabelFontDescriptor();
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetUserLevelFieldName([System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        void RemoveFont();
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void RemoveLabelFont();
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IAPViewComponent GetChild([System.Runtime.InteropServices.InAttribute()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void DestroyYourself();
        
        /// <summary>
        /// Without a MarshalAs, a bool in a COM interface method marshals as VARIANT_BOOL, where 0
        /// becomes false and any nonzero value, normally -1, becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        bool IsEqual([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] IAPViewComponent pComponent);
        
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void ChangeComponentDatabaseLink([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string TableName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string UserLevelFieldName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string FieldName, [System.Runtime.InteropServices.InAttribute()] int nCookie);
        
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        bool IsChildOf([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] IAPViewComponent pComponent);
        
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingKey([System.Runtime.InteropServices.InAttribute()] int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingValue([System.Runtime.InteropServices.InAttribute()] int nIndex);
        
        /// <summary>
        /// SetFocusTargetName uses DispId 78 while its getter uses 12. Late-bound callers look
        /// members up by these numbers, so each DispId here must match the one the COM object
        /// reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        void SetFocusTargetName(int nCookie, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string newVal);
        
        /// <summary>
        /// bstrFileName reaches the COM object unchanged as a BSTR, so a relative path is resolved
        /// by that object and not by any managed rule.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        void SerializeComponentToFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        void LoadComponentFromFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SerializeComponentToString();
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        void LoadComponentFromString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string newVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        void SerializeComponentToClipboard();
        
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        void LoadComponentFromClipboard();
        
        /// <summary>
        /// vbKeepChildren marshals as a VARIANT_BOOL, so true arrives as -1 (VARIANT_TRUE) rather
        /// than 1. Late-bound callers reach this method through DispId 88, separately from
        /// RemoveComponent at 43.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        void RemoveComponent2([System.Runtime.InteropServices.InAttribute()] int nIndex, [System.Runtime.InteropServices.InAttribute()] bool vbKeepChildren);
        
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        void ClearTextMapping();
        
        /// <summary>
        /// Both bCheckDependency and the result cross as VARIANT_BOOL. The result comes from the
        /// retval, so no value exists when the call throws.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        bool OnDeleteComponent([System.Runtime.InteropServices.InAttribute()] bool bCheckDependency);
        
        /// <summary>
        /// The SAFEARRAY of BSTR becomes a System.Array of strings. A one-dimensional, zero-based
        /// array can be cast to string[], while other bounds need GetLowerBound and GetValue.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        System.Array GetDependentControlIds();
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        void CreateSingleTab([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrName);
        
        /// <summary>
        /// The OLE_COLOR value arrives as a uint. For an ordinary RGB colour the low three bytes
        /// hold red, green and blue from the least significant byte up, so 0x000000FF is pure red
        /// and 0x00FF0000 is pure blue; a high byte of 0x80 marks a system colour index instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        uint GetTabColor([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// newVal uses the same OLE_COLOR encoding, so bytes r, g and b combine as (uint)(r | g
        /// &lt;&lt; 8 | b &lt;&lt; 16); pure green (0, 255, 0) gives 0x0000FF00.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        void SetTabColor([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] [System.Runtime.InteropServices.InAttribute()] uint newVal);
    }
}
