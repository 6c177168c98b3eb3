/*
 * Declares the managed view of a dual COM interface, named by its GUID, that extends
 * IAPVCTableControl10 with members for component naming and linking, child components, text
 * mappings, fonts, serialization and table columns. Because of ComImport, nothing in managed code
 * implements it: casting a runtime callable wrapper to this type makes the runtime query the COM
 * object for this GUID, and every call runs in the native object. Early-bound calls reach the
 * native code through vtable slots taken from declaration order, while late-bound IDispatch
 * callers use each member's DispId. Strings travel as BSTRs, object values as VARIANTs and
 * components as interface pointers.
 */
namespace APViewManagerModuleLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the GUID makes the runtime ask the native object for this interface on each
    /// cast, so a cast fails with InvalidCastException when the object does not expose it. FDual
    /// and FDispatchable mean the same members are reachable both through the vtable and through
    /// IDispatch. The runtime builds a ComImport interface's vtable from its own declarations, in
    /// order, without the inherited interface's methods, so inserting, removing or reordering any
    /// member shifts every later slot and calls the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E105CFAF-6F59-453C-B636-A5A6643E3966")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAPVCTableControl11 : APViewManagerModuleLib.IAPVCTableControl10 {
        /// <summary>
        /// This is declared first while its setter, SetFocusTargetName at DispId 78, sits far
        /// below. Vtable order follows declaration order, not DispIds, so the two are not moved to
        /// sit together. Its nCookie lacks InAttribute, but a by-value int only ever travels in, so
        /// this makes no difference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFocusTargetName(int nCookie);

        /// <summary>
        /// No member carries PreserveSig, so each native method's HRESULT is hidden: a failing one
        /// is thrown as an exception, and a declared return value is the native out-retval
        /// parameter. The BSTR returned here is converted to a managed string and freed by the
        /// marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetName([System.Runtime.InteropServices.InAttribute()] int nCookie);

        /// <summary>
        /// A null newVal is passed as a null BSTR rather than an empty one. Whether the native side
        /// treats the two alike is not fixed by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void SetName([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// Each getter in this interface that takes nCookie is declared with a matching setter
        /// taking nCookie first, here SetFieldName at DispId 34.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFieldName([System.Runtime.InteropServices.InAttribute()] int nCookie);

        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void SetFieldName([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// The returned pointer is wrapped in a runtime callable wrapper, or comes back as null for
        /// a null pointer. Holding the wrapper keeps a reference on the native object until the
        /// wrapper is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetComponentParent();

        /// <summary>
        /// A managed object passed here is handed over as an IAPViewComponent interface pointer, so
        /// it must implement that interface in a COM-visible way. Null is passed as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void SetComponentParent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent newVal);

        /// <summary>
        /// The font is given as three separate values, a name, a style and an integer size, each
        /// passed by value. SetLabelFont and SetHeaderFont take the same three parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void SetFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] int nSize);

        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void SetLabelFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] int nSize);

        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT, so the result's runtime type
        /// depends on the VARIANT type the native code fills in, for example a string, an int or
        /// null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.InAttribute()] int nCookie);

        /// <summary>
        /// The object is marshaled to a VARIANT from its runtime type, so a boxed int becomes VT_I4
        /// and a string becomes VT_BSTR. A type with no VARIANT mapping fails at call time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void SetValue([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// The component pointer and an integer index are both passed in. This declaration sets no
        /// range on nIndex, so any check belongs to the native implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void AddComponent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent, [System.Runtime.InteropServices.InAttribute()] int nIndex);

        /// <summary>
        /// RemoveComponent2 at DispId 88 takes the same index plus an extra boolean.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        void RemoveComponent([System.Runtime.InteropServices.InAttribute()] int nIndex);

        /// <summary>
        /// Takes no arguments and returns nothing, so its only visible outcome here is success or a
        /// thrown exception. DestroyYourself at DispId 66 has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void CreateYourself();

        /// <summary>
        /// Both key and value are BSTRs; RemoveTextMapping takes only the key, while
        /// GetTextMappingKey and GetTextMappingValue take an integer index instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        void AddTextMapping([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue);

        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void RemoveTextMapping([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey);

        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetInfoText([System.Runtime.InteropServices.InAttribute()] int nCookie);

        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void SetInfoText([System.Runtime.InteropServices.InAttribute()] int nCookie, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// OLE_HANDLE is carried as a 32-bit int, and ComAliasName only records the type name in
        /// metadata for tools; it does not change marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")]
        int GetOleHandle([System.Runtime.InteropServices.InAttribute()] int nCookie);

        /// <summary>
        /// This and GetLabelFontDescriptor take no cookie and return a single BSTR, unlike the font
        /// setters, which take three separate values.
        /// </summary>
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

        /// <summary>
        /// Takes an integer index and returns an interface pointer, wrapped like
        /// GetComponentParent's result and null for a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        APViewManagerModuleLib.IAPViewComponent GetChild([System.Runtime.InteropServices.InAttribute()] int nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void DestroyYourself();

        /// <summary>
        /// The returned bool comes from the native out-retval after the HRESULT has been checked,
        /// so a failure surfaces as an exception, not as false. IsChildOf has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        bool IsEqual([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);

        /// <summary>
        /// Three BSTRs and an int go in, in this exact order; the parameter order is part of the
        /// vtable signature and must match the native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void ChangeComponentDatabaseLink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserLevelFieldName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, [System.Runtime.InteropServices.InAttribute()] int nCookie);

        [System.Runtime.InteropServices.DispIdAttribute(69)]
        bool IsChildOf([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] APViewManagerModuleLib.IAPViewComponent pComponent);

        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingKey([System.Runtime.InteropServices.InAttribute()] int nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextMappingValue([System.Runtime.InteropServices.InAttribute()] int nIndex);

        /// <summary>
        /// Pairs with GetFocusTargetName at DispId 12 despite sitting far from it in declaration
        /// order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        void SetFocusTargetName(int nCookie, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// This and LoadComponentFromFile take only a file name as a BSTR; any file access happens
        /// inside the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        void SerializeComponentToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [System.Runtime.InteropServices.DispIdAttribute(80)]
        void LoadComponentFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// The string form is returned as a BSTR and converted to a managed string;
        /// LoadComponentFromString takes a BSTR in the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SerializeComponentToString();

        [System.Runtime.InteropServices.DispIdAttribute(82)]
        void LoadComponentFromString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

        [System.Runtime.InteropServices.DispIdAttribute(83)]
        void SerializeComponentToClipboard();

        [System.Runtime.InteropServices.DispIdAttribute(84)]
        void LoadComponentFromClipboard();

        /// <summary>
        /// vbKeepChildren is a managed bool passed by value; the declaration fixes no index range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        void RemoveComponent2([System.Runtime.InteropServices.InAttribute()] int nIndex, [System.Runtime.InteropServices.InAttribute()] bool vbKeepChildren);

        [System.Runtime.InteropServices.DispIdAttribute(89)]
        void ClearTextMapping();

        /// <summary>
        /// bCheckDependency is a bool in, and the result is a bool out-retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        bool OnDeleteComponent([System.Runtime.InteropServices.InAttribute()] bool bCheckDependency);

        /// <summary>
        /// The SAFEARRAY of BSTRs is returned as System.Array, not string[], because a SAFEARRAY
        /// may have any lower bound. Callers should index from GetLowerBound(0) or enumerate it,
        /// not assume a zero start.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        System.Array GetDependentControlIds();

        /// <summary>
        /// Takes a column name and an integer width; InstallColumns, RemoveAllColumns and the
        /// column getters and setters below work on columns by integer index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        void CreateSingleColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] int nWidth);

        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetColumnName([System.Runtime.InteropServices.InAttribute()] int nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(109)]
        void InstallColumns();

        /// <summary>
        /// Takes a column name and returns an int; the declaration alone fixes no value for a name
        /// that is not found, so check the native behaviour before comparing the result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        int FindColumnIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrColumName);

        [System.Runtime.InteropServices.DispIdAttribute(117)]
        void RemoveAllColumns();

        /// <summary>
        /// GetColumnWidth and SetColumnWidth form an index-keyed pair, like GetColumnFormat and
        /// SetColumnFormat and GetColumnCaption and SetColumnCaption below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int GetColumnWidth([System.Runtime.InteropServices.InAttribute()] int nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(119)]
        void SetColumnWidth([System.Runtime.InteropServices.InAttribute()] int nIndex, [System.Runtime.InteropServices.InAttribute()] int newVal);

        /// <summary>
        /// Takes the same name, style and size triple as SetFont; GetHeaderFontDescriptor and
        /// RemoveHeaderFont match GetFontDescriptor and RemoveFont.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        void SetHeaderFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStyle, [System.Runtime.InteropServices.InAttribute()] int nSize);

        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetHeaderFontDescriptor();

        [System.Runtime.InteropServices.DispIdAttribute(122)]
        void RemoveHeaderFont();

        [System.Runtime.InteropServices.DispIdAttribute(126)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetColumnFormat([System.Runtime.InteropServices.InAttribute()] int nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(127)]
        void SetColumnFormat([System.Runtime.InteropServices.InAttribute()] int nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);

        /// <summary>
        /// x and y go in as two plain ints and a single int comes back; what the result and
        /// coordinates mean is defined only by the native implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        int HitTest([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y);

        [System.Runtime.InteropServices.DispIdAttribute(130)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetColumnCaption([System.Runtime.InteropServices.InAttribute()] int nIndex);

        /// <summary>
        /// As the last declared member this takes the final vtable slot, so a new member can go
        /// after it without moving any existing slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(131)]
        void SetColumnCaption([System.Runtime.InteropServices.InAttribute()] int nIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
    }
}
