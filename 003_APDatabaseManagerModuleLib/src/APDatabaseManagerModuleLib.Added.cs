/*
 * Declares the managed COM interop surface of a database manager type library. It holds dual
 * interfaces whose methods the runtime forwards to the COM object by vtable slot or by DispId, and
 * coclass interfaces that let new create the implementing class. It also holds the single-record
 * event interface with one handler delegate per event, and finalizer cleanup for two event
 * providers. Calls flow into the COM server with strings sent as BSTRs and interface pointers
 * wrapped in runtime callable wrappers, and failing HRESULTs are raised as exceptions. The
 * providers share their connection point and sink list with their add_/remove_ methods and guard
 * them by locking the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APDatabaseManagerModuleLib
{
    // Declarations the type library's other files use but that were missing. The interfaces
    // carry the members of the coclass that implements them (same DispIds); GUIDs of interfaces
    // not known from the other files are new.

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("D774CACE-B356-4A64-97B1-C80F0AD8CA0E")]
    [ComImport]
    public interface IAPDatabaseFile
    {
        /// <summary>
        /// The file name crosses as a BSTR; because the interface is ComImport, the runtime
        /// forwards the call to the COM object and turns a failing HRESULT into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Load([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

        /// <summary>
        /// No argument is passed, so where and what it writes is decided entirely inside the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Save();

        /// <summary>
        /// Old password first, then new, both as BSTRs; the differing order of In and MarshalAs
        /// attributes on the two parameters has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void ChangePassword([MarshalAs(UnmanagedType.BStr), In] string bstrOldPW, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewPW);

        /// <summary>
        /// On a COM interface a bool return is marshaled as VARIANT_BOOL by default, so the native
        /// true value of -1 arrives as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool CheckPassword([In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);
    }

    /// <summary>
    /// For a dual interface the runtime places the vtable slots after IDispatch's in declaration
    /// order, so adding or reordering members here changes which native slot an early-bound call
    /// reaches.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("62581487-17F6-40BC-8C9E-3BDE988EA76E")]
    [ComImport]
    public interface IAPDatabaseSettings
    {
        /// <summary>
        /// Same DispId pattern as IAPDatabaseFile.CheckPassword but at DispId 5, so late-bound
        /// callers must not assume the two interfaces number their members alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool CheckPassword([In] [MarshalAs(UnmanagedType.BStr)] string bstrPassword);

        /// <summary>
        /// Both passwords are passed as BSTRs; the result of a wrong old password is decided by the
        /// COM object and would surface as an exception if it returns a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void ChangePassword([In] [MarshalAs(UnmanagedType.BStr)] string bstrOldPassword, [In] [MarshalAs(UnmanagedType.BStr)] string bstrNewPassword);

        /// <summary>
        /// Read-only: only a getter is declared, so managed code cannot set this property through
        /// this interface.
        /// </summary>
        [DispId(1)]
        bool GroupAddressesEnabled
        {
            // The getter is forwarded through the same slot or DispId mechanism as the methods
            // above.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A database setting by name, as text (GroupAssignmentControl reads "UserGroupCount").
        /// </summary>
        [DispId(0)]
        string this[[In, MarshalAs(UnmanagedType.BStr)] string bstrName]
        {
            // DispId 0 makes the indexer the default member, so late-bound callers can read a
            // setting without naming the property; the BSTR result arrives as a managed string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Declares no members of its own; casting an object to it only makes the runtime query the
    /// object for this interface's GUID.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("34BB01F8-D950-4314-A4B6-AF6B71BFDB7F")]
    [ComImport]
    public interface IAPFieldDef20 : IAPFieldDef10
    {
    }

    /// <summary>
    /// Has no members; a cast to it merely checks, through QueryInterface, that the object supports
    /// this GUID.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("E67ED713-63A3-40B2-8129-CA03F3D04A8D")]
    [ComImport]
    public interface IAPFieldDefCollection
    {
    }

    /// <summary>
    /// Its methods hand back APFieldDef, the coclass interface, so results can be used directly
    /// with the APFieldDef members.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("BA96A3B0-C67F-4947-B4C2-A5628E3A39CE")]
    [ComImport]
    public interface IAPFieldDefs
    {
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper; the valid index
        /// range is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APFieldDef GetFieldDefByIndex([In] int lIndex);

        /// <summary>
        /// Looks a field definition up by a name sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APFieldDef GetFieldDefByName([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// The field is passed as a COM interface pointer and vbMoveUp as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void MoveFieldDef([In] [MarshalAs(UnmanagedType.Interface)] APFieldDef pField, [In] bool vbMoveUp);

        /// <summary>
        /// Lookup by numeric ID, an alternative to the index and name lookups above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APFieldDef GetFieldDefByID([In] int lID);

        /// <summary>
        /// SettingsNode is marshaled as IDispatch, so the object passed must be exposable through
        /// IDispatch; IsStoring is sent as a VARIANT_BOOL flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Serialize([In] [MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);
    }

    /// <summary>
    /// A cursor-style interface: several methods take no argument, so which entry they affect is
    /// decided by state held inside the COM object.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("C63BB3F6-00DA-45FD-B5F4-1108FF4B6848")]
    [ComImport]
    public interface IAPFieldPermissions
    {
        /// <summary>
        /// APFieldRights is passed as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Add([In] int lFieldID, [In] APFieldRights eRights);

        /// <summary>
        /// Takes no field ID, so the entry it removes comes from the object's own current position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DeleteCurrent();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void MoveNext();

        /// <summary>
        /// Takes the field ID as a plain 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Find([In] int lFieldID);

        /// <summary>
        /// No arguments; which pending changes it writes is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Update();
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("FDF679BC-EF91-4B33-A10F-0DB95454DAFC")]
    [ComImport]
    public interface IAPFilter
    {
        /// <summary>
        /// Takes no arguments; what it saves is held in the filter object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SaveChanges();

        /// <summary>
        /// Unlike IAPFilters.Serialize, this overload has no IsStoring flag, only the settings
        /// node.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Serialize([In] [MarshalAs(UnmanagedType.IDispatch)] object SettingsNode);
    }

    /// <summary>
    /// Deriving from IEnumerable lets managed code run foreach over the filters.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("2F1E90DE-2190-408D-B373-2FD23A86B477")]
    [ComImport]
    public interface IAPFilters : IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; the custom marshaler turns the returned IEnumVARIANT into
        /// an IEnumerator, and new hides IEnumerable.GetEnumerator so this declaration is the one
        /// used.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the created filter as an APFilter wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APFilter Add([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// UnmanagedType.Struct sends the argument as a VARIANT, so an integer or a string can be
        /// passed and the COM object decides how to interpret it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Same node-plus-flag shape as IAPFieldDefs.Serialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Serialize([In] [MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);

        /// <summary>
        /// SpecialName with the get_ prefix exposes a parameterized property getter as a plain
        /// method, since C# has no named indexed properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APFilter get_FilterByID([In] int ID);
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("D9FD5004-9B40-4177-9A64-B8F12717B458")]
    [ComImport]
    public interface IAPHistoryList
    {
        /// <summary>
        /// The record is identified by a 32-bit ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void AddRecord([In] int ID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void RemoveRecord([In] int ID);
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("AADD4E11-0A92-46A4-AEE9-2DE786D021B5")]
    [ComImport]
    public interface IAPImageManager
    {
        /// <summary>
        /// No arguments; what it reloads is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Requery();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Remove();
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("68053D5B-60AC-4002-87AF-E302CCBC75E8")]
    [ComImport]
    public interface IAPIndex
    {
        /// <summary>
        /// lNumber selects which sort-order position gets the field name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetSortOrderFieldName([In] int lNumber, [In] [MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// Takes no arguments and acts on the index object's own state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void CancelChanges();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Serialize([In] [MarshalAs(UnmanagedType.IDispatch)] object SettingsNode);

        /// <summary>
        /// vbUserLevelName picks between two forms of the name for the same position lNumber.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSortOrderFieldName([In] int lNumber, [In] bool vbUserLevelName);

        /// <summary>
        /// Same position numbering as GetSortOrderFieldName, but returns the field definition
        /// instead of its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APFieldDef GetSortOrderFieldDef([In] int lNumber);
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("4C41AAE7-B359-464E-8066-4F1CE9FFB22B")]
    [ComImport]
    public interface IAPIndexes
    {
        /// <summary>
        /// vbIsColumnName tells the COM object how to read bstrName.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APIndex GetIndexByName([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] bool vbIsColumnName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APIndex GetIndexByIndex([In] int lIndex);

        /// <summary>
        /// Has no In attribute, but an interface parameter is still passed in by default.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([MarshalAs(UnmanagedType.Interface)] APIndex pIndexToDelete);

        /// <summary>
        /// Creates an index from a sort-order column name and returns its wrapper.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        APIndex Add([In, MarshalAs(UnmanagedType.BStr)] string bstrSortOrderColumn);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] APIndex pIndex);

        /// <summary>
        /// Returns VARIANT_BOOL, marshaled to a managed bool.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ExistsSystemIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalColumnName);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("B78FD60F-F9BF-420A-87A6-77AFA9B233B1")]
    [ComImport]
    public interface IAPKeywordManager
    {
        /// <summary>
        /// Another cursor-style interface: MoveFirst and MoveNext position it, and AddToCurrent and
        /// GetKeywordFieldValue take no record argument.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Requery();

        /// <summary>
        /// The argument travels as a VARIANT, so either an ID or a name can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void AddToCurrent([MarshalAs(UnmanagedType.Struct)] object vIDorName);

        /// <summary>
        /// The VARIANT result arrives as a boxed object, or null for an empty VARIANT; callers must
        /// cast it themselves.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetKeywordFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);

        /// <summary>
        /// Returns a VARIANT, not a typed ID, so callers must unbox or convert it.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AddNewKeyword([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// DispId 103 lies outside this interface's low range; late-bound callers must use exactly
        /// this number.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetKeywordId([In, MarshalAs(UnmanagedType.BStr)] string keywordName);
    }

    /// <summary>
    /// IUnknown-only and not dispatchable: calls go solely through vtable slots in declaration
    /// order, so late binding cannot reach these members.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FOleAutomation))]
    [Guid("1AF3F280-311D-4B1F-A780-126F48DE20D2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IAPKeywordManager2
    {
        /// <summary>
        /// Returns a 32-bit integer; its meaning is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetGardatraTableRight();

        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMaxGardatraTableRight();
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("CC922AA4-0D58-4183-8EEB-36643C2DBB6F")]
    [ComImport]
    public interface IAPPermission
    {
        /// <summary>
        /// Both arguments are plain ints, unlike Test, which takes APPermissionTypes, so callers
        /// cast enum values to int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Modify([In] int eToAdd, [In] int eToRemove);

        /// <summary>
        /// The enum value is passed as its underlying integer and the answer comes back as
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool Test([In] APPermissionTypes eToTest);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void CancelChanges();

        /// <summary>
        /// Without arguments; pairs with CancelChanges, which also acts on the object's own pending
        /// state.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();

        /// <summary>
        /// The member name is spelled as declared; renaming it would break late-bound callers that
        /// match by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool SupportsPermssion([In] APTable eTable);
    }

    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("471B3BF0-9060-4F8B-8161-DDB5A5C41611")]
    [ComImport]
    public interface IAPRelationDef
    {
        /// <summary>
        /// Takes only the settings node, with no direction flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode);
    }

    /// <summary>
    /// Has no members; used only as a type that a cast can query for.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("0E87FBAE-76B8-43A7-B32F-CAA8ECADF68C")]
    [ComImport]
    public interface IAPUpdateResult10
    {
    }

    /// <summary>
    /// An empty interface: only its GUID matters, for QueryInterface on a cast.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [Guid("2ED74673-3850-41C4-BA57-65B96EB50D35")]
    [ComImport]
    public interface APAskHierarchyDlgResult
    {
    }

    /// <summary>
    /// Coclass interfaces: the CoClass attribute lets "new APX()" create APXClass. Each has the
    /// GUID of its default interface.
    /// </summary>
    [ComImport, Guid("D774CACE-B356-4A64-97B1-C80F0AD8CA0E"), CoClass(typeof(APDatabaseFileClass))]
    public interface APDatabaseFile : IAPDatabaseFile
    {
    }

    /// <summary>
    /// The compiler turns new APDatabaseSecurity() into creation of APDatabaseSecurityClass
    /// followed by a cast to this interface.
    /// </summary>
    [ComImport, Guid("896AC00C-6BCC-45A3-B7C4-EE343C75821B"), CoClass(typeof(APDatabaseSecurityClass))]
    public interface APDatabaseSecurity : IAPDatabaseSecurity
    {
    }

    [ComImport, Guid("62581487-17F6-40BC-8C9E-3BDE988EA76E"), CoClass(typeof(APDatabaseSettingsClass))]
    public interface APDatabaseSettings : IAPDatabaseSettings
    {
    }

    [ComImport, Guid("A4ABBBE7-41B1-4C25-8EBB-84510290BD50"), CoClass(typeof(APDataSourceClass))]
    public interface APDataSource : IAPDataSource
    {
    }

    [ComImport, Guid("AB0DC00C-295A-45A9-880C-8A48A657632E"), CoClass(typeof(APDupletteClass))]
    public interface APDuplette : IAPDuplette
    {
    }

    [ComImport, Guid("115EC00C-8304-49A4-92E1-04A56BF7CD83"), CoClass(typeof(APFieldDefClass))]
    public interface APFieldDef : IAPFieldDef
    {
    }

    [ComImport, Guid("BA96A3B0-C67F-4947-B4C2-A5628E3A39CE"), CoClass(typeof(APFieldDefsClass))]
    public interface APFieldDefs : IAPFieldDefs
    {
    }

    [ComImport, Guid("C63BB3F6-00DA-45FD-B5F4-1108FF4B6848"), CoClass(typeof(APFieldPermissionsClass))]
    public interface APFieldPermissions : IAPFieldPermissions
    {
    }

    [ComImport, Guid("FDF679BC-EF91-4B33-A10F-0DB95454DAFC"), CoClass(typeof(APFilterClass))]
    public interface APFilter : IAPFilter
    {
    }

    [ComImport, Guid("2F1E90DE-2190-408D-B373-2FD23A86B477"), CoClass(typeof(APFiltersClass))]
    public interface APFilters : IAPFilters
    {
    }

    [ComImport, Guid("D9FD5004-9B40-4177-9A64-B8F12717B458"), CoClass(typeof(APHistoryListClass))]
    public interface APHistoryList : IAPHistoryList
    {
    }

    [ComImport, Guid("AADD4E11-0A92-46A4-AEE9-2DE786D021B5"), CoClass(typeof(APImageManagerClass))]
    public interface APImageManager : IAPImageManager
    {
    }

    [ComImport, Guid("68053D5B-60AC-4002-87AF-E302CCBC75E8"), CoClass(typeof(APIndexClass))]
    public interface APIndex : IAPIndex
    {
    }

    [ComImport, Guid("4C41AAE7-B359-464E-8066-4F1CE9FFB22B"), CoClass(typeof(APIndexesClass))]
    public interface APIndexes : IAPIndexes
    {
    }

    [ComImport, Guid("B78FD60F-F9BF-420A-87A6-77AFA9B233B1"), CoClass(typeof(APKeywordManagerClass))]
    public interface APKeywordManager : IAPKeywordManager
    {
    }

    [ComImport, Guid("CC922AA4-0D58-4183-8EEB-36643C2DBB6F"), CoClass(typeof(APPermissionClass))]
    public interface APPermission : IAPPermission
    {
    }

    [ComImport, Guid("471B3BF0-9060-4F8B-8161-DDB5A5C41611"), CoClass(typeof(APRelationDefClass))]
    public interface APRelationDef : IAPRelationDef
    {
    }

    [ComImport, Guid("C035BCE8-BB53-4556-B03B-F2DD9A34D474"), CoClass(typeof(APRelationDefsClass))]
    public interface APRelationDefs : IAPRelationDefs
    {
    }

    /// <summary>
    /// Its coclass is APSelectionListClass_2, so new APSelectionList() creates that class.
    /// </summary>
    [ComImport, Guid("C118C00C-A4A2-4A21-A932-CECAE80C4CF9"), CoClass(typeof(APSelectionListClass_2))]
    public interface APSelectionList : IAPSelectionList
    {
    }

    [ComImport, Guid("BABCC00C-0275-427F-B916-CE456912609A"), CoClass(typeof(APSelectionListItemClass))]
    public interface APSelectionListItem : IAPSelectionListItem
    {
    }

    [ComImport, Guid("FBF2C00C-727A-45DA-9B4E-1BA1DC76D9AB"), CoClass(typeof(APSelectionListsClass))]
    public interface APSelectionLists : IAPSelectionLists
    {
    }

    [ComImport, Guid("4B698163-2710-464D-AC02-896203303271"), CoClass(typeof(APSingleRecordClass))]
    public interface APSingleRecord : IAPSingleRecord
    {
    }

    /// <summary>
    /// Flags handed to SaveDataEx and to the OnDataSaving/OnDataSaved events; no caller names a
    /// value, so none is declared here.
    /// </summary>
    public enum APSingleRecordUpdateFlags
    {
    }

    /// <summary>
    /// Managed side of the database manager's event source; _IAPDatabaseManagerEvents_EventProvider
    /// does the connection-point work through its add_/remove_ methods.
    /// </summary>
    [ComEventInterface(typeof(_IAPDatabaseManagerEvents), typeof(_IAPDatabaseManagerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IAPDatabaseManagerEvents_Event
    {
    }

    /// <summary>
    /// Event source of APSingleRecord, raised through IDispatch. The GUID is the one
    /// _ISingleRecordEvents_EventProvider asks the connection point container for.
    /// </summary>
    [ComImport]
    [Guid("B0BC97CF-E683-40D1-9A81-5C22BF5D7033")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ISingleRecordEvents
    {
        /// <summary>
        /// The COM source calls these methods on connected sinks through IDispatch.Invoke, choosing
        /// the method by DispId; old and new values arrive as VARIANTs.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnValueChanging([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vOldValue, [In, MarshalAs(UnmanagedType.Struct)] object vNewValue);

        /// <summary>
        /// Carries one VARIANT value, against two for OnValueChanging.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnValueChanged([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

        /// <summary>
        /// Only the raising record, as an IDispatch pointer, is passed.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataLoading([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataLoaded([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord);

        /// <summary>
        /// The flags enum declares no members, yet an enum holds any value of its underlying int,
        /// so the raw flag bits still reach handlers intact.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataSaving([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In] APSingleRecordUpdateFlags eFlags);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataSaved([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In] APSingleRecordUpdateFlags eFlags);

        /// <summary>
        /// nReason is a plain int whose values are not defined here.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRequeryData([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In] int nReason);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRecordInserted([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord);
    }

    /// <summary>
    /// Managed side of the single-record event source; _ISingleRecordEvents_EventProvider does the
    /// connection-point work through its add_/remove_ methods.
    /// </summary>
    [ComEventInterface(typeof(_ISingleRecordEvents), typeof(_ISingleRecordEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ISingleRecordEvents_Event
    {
    }

    /// <summary>
    /// Handler delegates of _ISingleRecordEvents, one per event method with the same parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnValueChangingEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vOldValue, [In, MarshalAs(UnmanagedType.Struct)] object vNewValue);

    /// <summary>
    /// Each delegate repeats its event method's parameter list exactly, including the marshaling
    /// attributes.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnValueChangedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnDataLoadingEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord);

    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnDataLoadedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord);

    /// <summary>
    /// The flags arrive as an APSingleRecordUpdateFlags holding whatever integer the source sent.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnDataSavingEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In] APSingleRecordUpdateFlags eFlags);

    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnDataSavedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In] APSingleRecordUpdateFlags eFlags);

    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnRequeryDataEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord, [In] int nReason);

    [ComVisible(false)]
    public delegate void _ISingleRecordEvents_OnRecordInsertedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object pSingleRecord);

    internal sealed partial class _IAPDatabaseManagerEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still connected and releases the connection point; Dispose runs
        /// it through reflection.
        /// </summary>
        ~_IAPDatabaseManagerEvents_EventProvider()
        {
            // Locks the provider instance, so this cleanup cannot overlap other code that locks
            // the same instance, such as sink registration.
            lock (this)
            {
                // An exception escaping a finalizer ends the process, so every failure here is
                // caught and dropped.
                try
                {
                    // With no connection point held there is nothing to unadvise; returning inside
                    // lock and try still releases the lock.
                    if (m_ConnectionPoint == null)
                    {
                        return;
                    }
                    // Each sink helper holds the cookie its Advise call returned; if one Unadvise
                    // throws, the loop stops and ReleaseComObject is skipped.
                    foreach (_IAPDatabaseManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Drops the runtime callable wrapper's reference to the connection point.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    internal sealed partial class _ISingleRecordEvents_EventProvider
    {
        /// <summary>
        /// Runs the same unadvise-and-release steps as the other provider, through Cleanup.
        /// </summary>
        ~_ISingleRecordEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void Cleanup()
        {
            // Same instance lock as above, so cleanup and sink registration cannot interleave.
            lock (this)
            {
                // Failures are swallowed because this also runs on the finalizer thread.
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        return;
                    }
                    // One Unadvise per connected sink, using the cookie each helper keeps.
                    foreach (_ISingleRecordEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
