/*
 * Declares managed wrappers for the COM classes of a database manager component, plus the enums
 * passed to and returned from them. Each class is a ComImport shell. Its Guid is the CLSID the
 * runtime uses when the class is created with new. Each extern InternalCall method has no managed
 * body, so a call goes through the runtime callable wrapper to the COM object's implementation of
 * the listed interfaces. The classes declare no fields, so all record, index, permission and list
 * state lives in the COM objects. Enum values cross the boundary as integers, so their numbers
 * must stay as declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace APDatabaseManagerModuleLib
{
    /// <summary>
    /// Wrapper for the index collection object. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach these members through IAPIndexes or APIndexes, and those
    /// interfaces fix the member layout. A failing HRESULT from any method surfaces as a .NET
    /// exception rather than a return code.
    /// </summary>
    [Guid("85A6C00C-C09F-4F35-87CA-A53F55AAC1F9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class APIndexesClass : IAPIndexes, APIndexes
    {
        /// <summary>
        /// DispId numbers identify members for IDispatch callers and must match the type library.
        /// The name is marshaled as a BSTR and the bool as a COM boolean. A null interface pointer
        /// comes back as null; any other pointer comes back wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APIndex GetIndexByName([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] bool vbIsColumnName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APIndex GetIndexByIndex([In] int lIndex);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Interface)] APIndex pIndexToDelete);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APIndex Add([In, MarshalAs(UnmanagedType.BStr)] string bstrSortOrderColumn);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] APIndex pIndex);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ExistsSystemIndex([In, MarshalAs(UnmanagedType.BStr)] string bstrLogicalColumnName);
        
        /// <summary>
        /// SettingsNode is marshaled as IDispatch, so the object passed must be reachable through
        /// IDispatch. The same node-plus-flag shape recurs in APRelationDefsClass.Serialize, while
        /// APRelationDefClass.Serialize takes only the node.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);
    }
    /// <summary>
    /// Implements both IAPKeywordManager and IAPKeywordManager2, so members from either interface
    /// are reachable through one wrapper instance.
    /// </summary>
    [Guid("C40FC00C-6936-4BD4-85AB-ED20112E9D01")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class APKeywordManagerClass : IAPKeywordManager, APKeywordManager, IAPKeywordManager2
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveFirst();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void MoveNext();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Requery();
        
        /// <summary>
        /// vIDorName is marshaled as a VARIANT, so the VARIANT type follows the .NET type passed
        /// in. For example, an int becomes VT_I4 and a string becomes VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void AddToCurrent([MarshalAs(UnmanagedType.Struct)] object vIDorName);
        
        /// <summary>
        /// The VARIANT result is converted to a .NET object. Callers must check or cast its runtime
        /// type: VT_EMPTY arrives as null and VT_I4 as a boxed int.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetKeywordFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object AddNewKeyword([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetKeywordId([In, MarshalAs(UnmanagedType.BStr)] string keywordName);
        
        /// <summary>
        /// This member and the next carry no DispId attribute, unlike the other members of this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetGardatraTableRight();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetMaxGardatraTableRight();
    }
    /// <summary>
    /// Wrapper for the permission object. Modify takes raw ints while Test takes the typed enum.
    /// </summary>
    [Guid("AF50C00C-8B81-4D7A-B171-C5C08D66E9FB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class APPermissionClass : IAPPermission, APPermission
    {
        /// <summary>
        /// Because both arguments are plain ints, several APPermissionTypes values can be OR'ed and
        /// cast before the call. For example, ePermFileOpen | ePermFileSave gives 1 | 16 = 17.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Modify([In] int eToAdd, [In] int eToRemove);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool Test([In] APPermissionTypes eToTest);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void CancelChanges();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool SupportsPermssion([In] APTable eTable);
    }
    /// <summary>
    /// Each of the 13 members is a distinct power of two, from 1 up to 4096, so every combination
    /// is a unique sum within the low 13 bits. The spellings match the type library and must not be
    /// changed.
    /// </summary>
    public enum APPermissionTypes
    {
        ePermFileOpen = 1,
        ePermFileOpenExclusive = 2,
        ePermFileConfiguaration = 4,
        ePermFileAccessRight = 8,
        ePermFileSave = 16,
        ePermFileSynch = 32,
        ePermFileImport = 64,
        ePermFileExport = 128,
        ePermFileReorg = 256,
        ePermFileDelete = 512,
        ePermAdrTableAddRecord = 1024,
        ePermAdrTableDelRecord = 2048,
        ePermAdrAddKeyword = 4096
    }
    /// <summary>
    /// Members take implicit values 0 through 5. Inserting a member anywhere but the end shifts the
    /// later values and breaks agreement with the integers the COM side uses.
    /// </summary>
    public enum APQueryMode
    {
        eQueryDeleteExisting,
        eQueryAddToExisting,
        eQueryRemoveFromExisting,
        eQueryInQuery,
        eQueryDeleteExistingQBE,
        eQueryModeUndefined
    }
    /// <summary>
    /// Values are explicit and not contiguous, and declaration order does not follow numeric order:
    /// eEventMoveNext (40) precedes eEventMovePrevious (38). Compare by name or value, never by
    /// declaration position.
    /// </summary>
    public enum APRecordEventType
    {
        eEventMoveFirst = 36,
        eEventMoveNext = 40,
        eEventMovePrevious = 38,
        eEventMoveLast = 35,
        eEventPageDown = 34,
        eEventPageUp = 33,
        eEventSetBookmark = 32,
        eEventDeleteRecord = 46,
        eEventInsertRecord = 45,
        eEventReloadCurrent = 41,
        eEventNoReloadTable = 43,
        eEventCenterRecord = 47,
        eEventRecordQueryChanged = 48,
        eEventSelectionListChanged = 124
    }
    /// <summary>
    /// Implicit values 0 through 2, in declaration order.
    /// </summary>
    public enum APRecordScope
    {
        eScopeAllRecords,
        eScopeQueriedRecords,
        eScopeMarkQueryRecords
    }
    /// <summary>
    /// Wrapper for a single relation definition. Its only member shown here is Serialize, which
    /// takes an IDispatch settings node without a direction flag.
    /// </summary>
    [Guid("2CD6C00C-70EF-4706-87CD-D35E1B6BF98B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class APRelationDefClass : IAPRelationDef, APRelationDef
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode);
    }
    [Guid("C54DC00C-A1D8-49DD-B81A-15525B8717DA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class APRelationDefsClass : IAPRelationDefs, APRelationDefs
    {
        /// <summary>
        /// Lookup is available by integer position or by table name. A null interface pointer from
        /// either call is returned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern APRelationDef GetRelationDefByIndex([In] int lIndex);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APRelationDef GetRelationDefByName([In, MarshalAs(UnmanagedType.BStr)] string Tablename);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetChildCount([In, MarshalAs(UnmanagedType.BStr)] string Tablename);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.IDispatch)] object SettingsNode, [In] bool IsStoring);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(10)]
        public virtual extern string GetParentName([In, MarshalAs(UnmanagedType.BStr)] string Tablename);
    }
    /// <summary>
    /// Values run from 0 to 8 in sequence and are not bit flags. OR-ing members produces another
    /// member rather than a combination: eReorgTables | eReorgIndexes is 1 | 2 = 3, which equals
    /// eReorgPermissions.
    /// </summary>
    public enum APReorganizationFlags
    {
        eReorgAll,
        eReorgTables,
        eReorgIndexes,
        eReorgPermissions,
        eReorgKeywords,
        eReorgSubRecords,
        eReorgRepairMDB,
        eReorgMainSubMarks,
        eReorgCalcValues
    }
    /// <summary>
    /// Implicit values 0 through 10, in the order declared. Reordering the members changes the
    /// operation the COM side receives for a given name.
    /// </summary>
    public enum APSQLOperation
    {
        eOPEqual,
        eOPGreater,
        eOPLess,
        eOPEqualGreater,
        eOPEqualLess,
        eOPNotEqual,
        eOPIsEmpty,
        eOPIsNotEmpty,
        eOPBetween,
        eOPLike,
        eOPIN
    }
    /// <summary>
    /// This is an enum with values 0 through 5. It is a different type from the COM wrapper
    /// APSelectionListClass_2 declared below, despite the similar name.
    /// </summary>
    public enum APSelectionListClass
    {
        eClassSalutations,
        eClassAutoText,
        eClassZIPs,
        eClassGEs,
        eClassSymbols,
        eClassUser
    }
    /// <summary>
    /// TypeLibTypeFlags.FCanCreate marks this class as creatable in the type library. Implementing
    /// IEnumerable lets the wrapper be used in foreach.
    /// </summary>
    [Guid("E17DC00C-29F4-46B7-893C-18F7066AFBBF")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class APSelectionListClass_2 : IAPSelectionList, APSelectionList, System.Collections.IEnumerable
    {
        /// <summary>
        /// The item is selected by the integer n, and the removed item is returned as an interface
        /// wrapper.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APSelectionListItem Remove([In] int n);
        
        /// <summary>
        /// DispId -4 is the standard new-enum member. EnumeratorToEnumVariantMarshaler wraps the
        /// COM enumerator as an IEnumerator, and each element arrives as a VARIANT converted to
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveChanges();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APSelectionListItem Find([In, MarshalAs(UnmanagedType.BStr)] string bstrShortName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Reload();
    }
    /// <summary>
    /// Creatable wrapper for one selection list item. Its only member shown is SaveChanges.
    /// </summary>
    [Guid("4BD5C00C-9873-4EAD-B32E-C2FF11007E5B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class APSelectionListItemClass : IAPSelectionListItem, APSelectionListItem
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SaveChanges();
    }
    /// <summary>
    /// Collection of selection lists, with the same creatable and enumerable pattern as
    /// APSelectionListClass_2. Lists are reached by name through Add and Find, or by integer
    /// through Remove.
    /// </summary>
    [Guid("9C48C00C-FA5B-4E69-98DC-B71ADDC91912")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class APSelectionListsClass : IAPSelectionLists, APSelectionLists, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APSelectionList Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern APSelectionList Remove([In] int n);
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern APSelectionList Find([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Same new-enum member and custom marshaler as in APSelectionListClass_2, so foreach over
        /// this collection yields objects converted from VARIANTs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reload();
    }
    /// <summary>
    /// ComSourceInterfaces names _ISingleRecordEvents as the outgoing event interface. Implementing
    /// _ISingleRecordEvents_Event lets .NET code subscribe to those COM events through ordinary
    /// event syntax.
    /// </summary>
    [Guid("550BC00C-6AE5-407D-958A-2A9227AFD4FA")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces(typeof(APDatabaseManagerModuleLib._ISingleRecordEvents))]
    [ComImport]
    public class APSingleRecordClass : IAPSingleRecord, APSingleRecord, _ISingleRecordEvents_Event
    {
        /// <summary>
        /// The field value comes back as a VARIANT converted to object, so its .NET type depends on
        /// what the COM side stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        
        /// <summary>
        /// vNewVal is marshaled as a VARIANT whose type follows the .NET value. For example, an int
        /// becomes VT_I4, a DateTime becomes VT_DATE and null becomes VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName, [In, MarshalAs(UnmanagedType.Struct)] object vNewVal);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveFields();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void AddField([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void RemoveField([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        
        /// <summary>
        /// eFieldMembership is passed as a plain int rather than as an enum type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void AddFields([In] bool bRemoveExisting, [In] int eFieldMembership);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadData();
        
        /// <summary>
        /// The result is an APUpdateResult interface wrapper. A null pointer from the COM side is
        /// returned as null.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern APUpdateResult SaveData([In] APUpdateFlags eFlags, [In] bool bSaveAll, [In] bool bCallUpdate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ClearData();
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsFieldChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        
        /// <summary>
        /// Both DOM arguments are marshaled as IUnknown, so they travel as untyped COM pointers. A
        /// managed object passed here is exposed through a COM callable wrapper.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAsXML([In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMDocument, [In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMNode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void LoadFromXML([In, MarshalAs(UnmanagedType.IUnknown)] object pIXMLDOMNode);
        
        /// <summary>
        /// The returned BSTR is converted to a .NET string, and a null BSTR becomes null.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveAsString();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromString([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLogicalFieldName([In] int nIndex);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetUserLevelFieldName([In] int nIndex);
        
        /// <summary>
        /// The result is an APSingleRecordDataType value, passed across as its integer.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern APSingleRecordDataType GetDataType([In, MarshalAs(UnmanagedType.BStr)] string bstrFieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool IsReadOnly();
        
        /// <summary>
        /// Takes two separate flag enums: APUpdateFlags, shared with SaveData, and the
        /// record-specific APSingleRecordUpdateFlags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(23)]
        public virtual extern APUpdateResult SaveDataEx([In] APUpdateFlags eFlags, [In] APSingleRecordUpdateFlags eSRFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void LoadID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern void LoadFieldData([In, MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        /// Takes an APSingleRecordLoadFlag. Its two values occupy separate bits, so both can be
        /// carried in one value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void LoadDataEx([In] APSingleRecordLoadFlag eFlag);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFieldDataEx([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] APSingleRecordLoadFlag eFlag);
        
        /// <summary>
        /// Takes both a field name and an integer index. The result is a VARIANT converted to
        /// object, like GetFieldValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldValueByIndex([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] int FieldIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void RequeryData();
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecordInserted();
        
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern APUpdateResult GetCurrentUpdateResult();
    }
    /// <summary>
    /// Implicit values 0 through 3. GetDataType returns one of these as an integer.
    /// </summary>
    public enum APSingleRecordDataType
    {
        eSRTypeString,
        eSRTypeNumeric,
        eSRTypeDateTime,
        eSRTypeBoolean
    }
    /// <summary>
    /// The values 1 and 256 occupy separate bits, so OR-ing them gives 257, which still carries
    /// both.
    /// </summary>
    public enum APSingleRecordLoadFlag
    {
        eSingleRecordLoadOnlyUnchanged = 1,
        eSingleRecordResetFieldIndexes = 256
    }
}
