/*
 * Declares COM interop interfaces through which managed code calls into an external COM component.
 * There are three groups: one interface takes a user name or permission value, one has three
 * parameterless record and cursor methods, and two field-definition interfaces share six members.
 * Each interface is marked ComImport with a fixed GUID and as dual and dispatchable, so calls go
 * through the runtime callable wrapper to the COM object, by vtable slot or by dispatch ID. No
 * logic or state lives here; member order and attributes must match the component's type library.
 */
namespace APDatabaseManagerModuleLib
{
    /// <summary>
    /// The GUID must equal the interface ID the COM object answers to in QueryInterface, or casting
    /// a COM object to this interface throws InvalidCastException. For an imported dual interface,
    /// declaration order sets the vtable slots, so reordering, adding or removing members would
    /// route calls to the wrong native methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("896AC00C-6BCC-45A3-B7C4-EE343C75821B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAPDatabaseSecurity
    {
        
        /// <summary>
        /// InternalCall with no body means the runtime forwards the call to the COM object. The
        /// user name goes out as a BSTR, and the result comes back as a COM interface pointer
        /// wrapped as APPermission.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        APPermission EffectivRights([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUserName);
        
        /// <summary>
        /// The bool is passed by reference so the COM side can write its answer into the caller's
        /// variable; callers read vbEnabled after the call, as there is no return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void TestUserPermission(APPermissionTypes eToTest, ref bool vbEnabled);
        
        /// <summary>
        /// Takes nothing and returns nothing, so any effect is on state held inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void ResetLoadedSettings();
    }
    
    /// <summary>
    /// The same import rules apply here: the GUID must match the component's interface ID and
    /// declaration order fixes the vtable layout. The dispatch IDs, here 2, 4 and 5, matter only to
    /// late-bound IDispatch callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("AB0DC00C-295A-45A9-880C-8A48A657632E")]
    public interface IAPDuplette
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void UpdateRecord();
        
        /// <summary>
        /// MoveNext and MovePrevious take no arguments and return nothing, so whatever position
        /// they change is kept inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void MoveNext();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void MovePrevious();
    }
    
    /// <summary>
    /// Inherits IAPFieldDef20, so a reference of this type also exposes that interface's members.
    /// Its first six members repeat those of IAPFieldDef10 with the same dispatch IDs, so a
    /// late-bound call by dispatch ID reaches the same member name through either interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("115EC00C-8304-49A4-92E1-04A56BF7CD83")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAPFieldDef : IAPFieldDef20
    {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool HasSelectionList();
        
        /// <summary>
        /// The enum argument selects the format, and the string returns as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string GetNameWithFormat([System.Runtime.InteropServices.InAttribute()] APFieldNameFormat eFormat);
        
        /// <summary>
        /// Returns SQL text built by the component as a BSTR; vbIsNotNull is a plain in parameter
        /// that the component reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        string GetIsNullSQLFilter([System.Runtime.InteropServices.InAttribute()] bool vbIsNotNull);
        
        /// <summary>
        /// SettingsNode is handed to the component as an IDispatch pointer rather than a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void Serialize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool TestMembership([System.Runtime.InteropServices.InAttribute()] APFieldMemberShip eTest);
        
        /// <summary>
        /// Takes two APFieldMemberShip values in one call, the same type TestMembership checks, so
        /// a change made here can be read back with TestMembership.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void ModifyMembership([System.Runtime.InteropServices.InAttribute()] APFieldMemberShip eAdd, [System.Runtime.InteropServices.InAttribute()] APFieldMemberShip eRemove);
        
        /// <summary>
        /// Value1 and Value2 are marshaled as VARIANTs, because of UnmanagedType.Struct on object.
        /// Any value convertible to a VARIANT can be passed, and the int flags go to the component
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string CreateSQLCriteria([System.Runtime.InteropServices.InAttribute()] APSQLOperation Operation, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value2, [System.Runtime.InteropServices.InAttribute()] int SQLStatamentFormatFlags);
        
        /// <summary>
        /// Runs inside the COM object; it does not release the managed runtime callable wrapper,
        /// whose lifetime the runtime handles separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        void Close();
        
        /// <summary>
        /// The result is a COM interface pointer wrapped as IAPFieldDefCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        IAPFieldDefCollection GetCalcFieldsWhereFieldInUse();
    }
    
    /// <summary>
    /// Its six members have the same signatures and dispatch IDs as the first six of IAPFieldDef,
    /// but it has its own GUID and no base interface. A COM object is therefore cast to it
    /// separately, and C# does not treat the two interfaces as interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("A918C00C-52B8-4EE2-BB85-252CBC8316BA")]
    public interface IAPFieldDef10
    {
        
        /// <summary>
        /// Vtable position follows declaration order here too, so these members must keep this
        /// order even though their dispatch IDs are not ascending.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool HasSelectionList();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string GetNameWithFormat([System.Runtime.InteropServices.InAttribute()] APFieldNameFormat eFormat);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        string GetIsNullSQLFilter([System.Runtime.InteropServices.InAttribute()] bool vbIsNotNull);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void Serialize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool TestMembership([System.Runtime.InteropServices.InAttribute()] APFieldMemberShip eTest);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void ModifyMembership([System.Runtime.InteropServices.InAttribute()] APFieldMemberShip eAdd, [System.Runtime.InteropServices.InAttribute()] APFieldMemberShip eRemove);
    }
}
