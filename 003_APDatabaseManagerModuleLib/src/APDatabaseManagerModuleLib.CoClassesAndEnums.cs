/*
 * Gives managed code typed access to a COM database component. Each class marked ComImport is a
 * runtime-callable wrapper whose extern members have no managed body: creating one asks COM for
 * the object registered under the class Guid, and every call is forwarded to that object. Strings
 * cross as BSTR, object arguments as VARIANT and interface results as wrapped COM pointers. The
 * enums carry the int codes that those members pass and return, such as field types, rights, name
 * formats and search directions. Several wrappers hand out others; for example, the
 * field-definition collection and an index both return APFieldDef interfaces. These classes
 * declare no fields, so any current position used by members such as MoveNext, DeleteCurrent or
 * Find can only be kept inside the COM component between calls.
 */
namespace APDatabaseManagerModuleLib {
    /// <summary>
    /// Creating an instance with new makes COM build the object registered under the Guid below.
    /// ClassInterfaceType.None means no extra class interface is generated, so calls reach the
    /// component only through the interfaces listed on the class declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("373EC00C-ABBB-40D1-BA9A-1804EAEAB5A8")]
    public class APDatabaseSecurityClass : IAPDatabaseSecurity, APDatabaseSecurity {
        
        /// <summary>
        /// The user name crosses as a BSTR, and the result comes back as an interface pointer that
        /// interop wraps for managed use. No permission logic runs in managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APPermission EffectivRights([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUserName);
        
        /// <summary>
        /// The answer comes back through the ref bool, not a return value. In COM calls a bool
        /// marshals as VARIANT_BOOL by default. Because the argument is passed by reference, the
        /// caller's variable is overwritten with whatever the component writes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern  void TestUserPermission(APPermissionTypes eToTest, ref bool vbEnabled);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect can only be on state held inside
        /// the COM object. It becomes visible only through later calls on the same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern  void ResetLoadedSettings();
    }

    /// <summary>
    /// Same wrapper pattern as the security class: password calls, a read-only flag and a string
    /// indexer, each forwarded to the COM object that was created from this Guid.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("CD5FC00C-2372-419F-BD0F-9C335CFFDC38")]
    public class APDatabaseSettingsClass : IAPDatabaseSettings, APDatabaseSettings {
        /// <summary>
        /// The candidate password is sent as a BSTR, and the component's verdict comes back as a
        /// bool (VARIANT_BOOL on the COM side). No comparison happens in managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern  bool CheckPassword([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);
        
        /// <summary>
        /// Old and new passwords go across in one call, in that order. The method returns nothing,
        /// so any refusal the component reports as a failing HRESULT reaches the caller as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern  void ChangePassword([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOldPassword, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewPassword);

        /// <summary>
        /// Read-only, because only a getter is declared. InternalCall sits on the accessor rather
        /// than on the property, since the accessor is the method the runtime actually forwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern  bool GroupAddressesEnabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId 0 marks this as the default member, so late-bound callers reach it without naming
        /// it, and C# exposes it as the indexer. A name goes in as a BSTR and the matching value
        /// comes back as a string. With no setter, values cannot be written through it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        public virtual extern  string this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Each value is a distinct power of two, so values combine with | into one int mask. For
    /// example, eDefaultID | eDefaultGUID is 1 + 128 = 129, and all eight together make 255. The
    /// enum has no Flags attribute, so ToString on a combined value such as 129 prints the number
    /// rather than member names.
    /// </summary>
    public enum APDefaultFields : int {
        eDefaultID = 1,
        eDefaultPersonCreated = 2,
        eDefaultPersonModified = 4,
        eDefaultOwner = 8,
        eDefaultDateCreated = 16,
        eDefaultDateModified = 32,
        eDefaultDeleted = 64,
        eDefaultGUID = 128,
    }

    /// <summary>
    /// Another ComImport wrapper; its three methods take no record argument, so they all work on
    /// whatever record the COM object currently holds.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("CE00C00C-C3E3-4C69-A80D-80EFE7D51AAC")]
    public class APDupletteClass : IAPDuplette, APDuplette {
        /// <summary>
        /// No record is named, so the call works on the component's current record, which earlier
        /// MoveNext and MovePrevious calls determine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern  void UpdateRecord();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern  void MoveNext();
        
        /// <summary>
        /// Neither move returns a status. Reaching either end is therefore not signalled by a
        /// return value; any error the component reports as a failing HRESULT arrives as a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern  void MovePrevious();
    }

    /// <summary>
    /// Canceled is 0, so a variable of this type that is never assigned reads as canceled, not as
    /// NoAction. A success check should compare against eEditRecordExtResultOk explicitly.
    /// </summary>
    public enum APEditRecordExtResult : int {
        eEditRecordExtResultCanceled = 0,
        eEditRecordExtResultOk = 1,
        eEditRecordExtResultNoAction = 2,
    }

    /// <summary>
    /// Only 0 to 2 are named. C# still accepts any int cast to this type, so range checks are left
    /// to whatever consumes the value.
    /// </summary>
    public enum APFieldConvertMode : int {
        eConvertUserToLogicalNames = 0,
        eConvertLogicalToUserNames = 1,
        eConvertFieldDefToRecordContent = 2,
    }

    /// <summary>
    /// Unknown is 0, so a default-initialised value of this type means unknown. The other four
    /// codes run from 1 to 4 without gaps.
    /// </summary>
    public enum APFieldDataType : int {
        eFieldDataTypeUnknown = 0,
        eFieldDataTypeText = 1,
        eFieldDataTypeDate = 2,
        eFieldDataTypeNumeric = 3,
        eFieldDataTypeFloat = 4,
    }

    /// <summary>
    /// Wraps one field definition. Several members return ready-made strings from the component,
    /// including SQL fragments, so no query text is assembled on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("BBFBC00C-2E95-4112-9694-87C075EAC259")]
    public class APFieldDefClass : IAPFieldDef, APFieldDef {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        public virtual extern  bool HasSelectionList();
        
        /// <summary>
        /// The APFieldNameFormat code chooses which spelling of the field name is returned. The
        /// BSTR result is copied by interop into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern  string GetNameWithFormat([System.Runtime.InteropServices.In()] APFieldNameFormat eFormat);
        
        /// <summary>
        /// The single bool is the only input besides the field itself. The filter text is produced
        /// wholly by the component and returned as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern  string GetIsNullSQLFilter([System.Runtime.InteropServices.In()] bool vbIsNotNull);
        
        /// <summary>
        /// SettingsNode is typed only as IDispatch, so any COM-visible object compiles, and a wrong
        /// kind of node shows up only when the component uses it. Unlike Serialize on
        /// APFieldDefsClass and APFiltersClass, this one has no IsStoring flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        public virtual extern  void Serialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);
        
        /// <summary>
        /// Because APFieldMemberShip values are single bits, a caller can pass one bit or an OR of
        /// several. How a combined mask is judged is up to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern  bool TestMembership([System.Runtime.InteropServices.In()] APFieldMemberShip eTest);
        
        /// <summary>
        /// Separate add and remove masks let one call set some bits and clear others. For example,
        /// eAdd = eMemberImport | eMemberExport (0x2 | 0x4 = 0x6) with eRemove = eMemberUIVisible
        /// (0x800000). An empty mask is written as the literal 0, which C# converts to any enum
        /// without a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern  void ModifyMembership([System.Runtime.InteropServices.In()] APFieldMemberShip eAdd, [System.Runtime.InteropServices.In()] APFieldMemberShip eRemove);
        
        /// <summary>
        /// Value1 and Value2 are marshalled as VARIANTs, so values of different types can be
        /// passed, and a null reference goes across as an empty VARIANT. SQLStatamentFormatFlags is
        /// a plain int rather than an enum, so any bit pattern compiles and only the component
        /// decides what it accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern  string CreateSQLCriteria([System.Runtime.InteropServices.In()] APSQLOperation Operation, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value2, [System.Runtime.InteropServices.In()] int SQLStatamentFormatFlags);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(33)]
        public virtual extern  void Close();
        
        /// <summary>
        /// The result is typed as the IAPFieldDefCollection interface, not a coclass, and arrives
        /// as a wrapped interface pointer. It can be used only through that interface's members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(35)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  IAPFieldDefCollection GetCalcFieldsWhereFieldInUse();
    }

    /// <summary>
    /// Two codes, 0 and 1; eSortBySequenceNumber is 0 and therefore the default.
    /// </summary>
    public enum APFieldDefSortOrder : int {
        eSortBySequenceNumber = 0,
        eSortByULN = 1,
    }

    /// <summary>
    /// Field definitions can be looked up by index, by name or by ID, and each lookup returns the
    /// APFieldDef interface. Index and ID are both plain ints, so passing one where the other
    /// belongs compiles but asks for a different field.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("6D3DC00C-5AC2-412B-82CF-A4E8FFFC8061")]
    public class APFieldDefsClass : IAPFieldDefs, APFieldDefs {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APFieldDef GetFieldDefByIndex([System.Runtime.InteropServices.In()] int lIndex);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APFieldDef GetFieldDefByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The field travels as an interface pointer and the direction as a single bool, so each
        /// call names exactly one field and one of two directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern  void MoveFieldDef([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] APFieldDef pField, [System.Runtime.InteropServices.In()] bool vbMoveUp);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APFieldDef GetFieldDefByID([System.Runtime.InteropServices.In()] int lID);
        
        /// <summary>
        /// SettingsNode crosses as IDispatch and IsStoring as a bool, the same parameter pair that
        /// APFiltersClass.Serialize takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern  void Serialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode, [System.Runtime.InteropServices.In()] bool IsStoring);
    }

    /// <summary>
    /// Three codes 0 to 2; eControlTypeDefault is 0, so an unassigned value selects it.
    /// </summary>
    public enum APFieldEditType : int {
        eControlTypeDefault = 0,
        eControlTypeDropList = 1,
        eControlTypeCombobox = 2,
    }

    /// <summary>
    /// There are 31 members, one per bit from 0x1 up to 0x40000000, so they OR together into one
    /// int. For example, eMemberPhone | eMemberFax | eMemberEMail is 0x100 + 0x200 + 0x400 = 0x700.
    /// The next bit, 0x80000000, exceeds a signed int and could only be added through an unchecked
    /// cast.
    /// </summary>
    public enum APFieldMemberShip : int {
        eMemberSystem = 0x1,
        eMemberImport = 0x2,
        eMemberExport = 0x4,
        eMemberListAndLabel = 0x8,
        eMemberSortOrder = 0x10,
        eMemberAccessRights = 0x20,
        eMemberChangeDef = 0x40,
        eMemberGeneral = 0x80,
        eMemberPhone = 0x100,
        eMemberFax = 0x200,
        eMemberEMail = 0x400,
        eMemberURL = 0x800,
        eMemberGEList = 0x1000,
        eMemberPostCodeList = 0x2000,
        eMemberSymbolLinked = 0x4000,
        eMemberVirtualField = 0x8000,
        eMemberHierarchy = 0x10000,
        eMemberSymbol = 0x20000,
        eMemberBirthdaysort = 0x40000,
        eMemberInputRequired = 0x80000,
        eMemberDropList = 0x100000,
        eMemberEditDropList = 0x200000,
        eMemberExternPermission = 0x400000,
        eMemberUIVisible = 0x800000,
        eMemberNoDelete = 0x1000000,
        eMemberHierarchyMainOnly = 0x2000000,
        eMemberShowContextHelpButton = 0x4000000,
        eMemberHierachySubOnly = 0x8000000,
        eMemberWarnField = 0x10000000,
        eMemberPersonalField = 0x20000000,
        eMemberIfThenElseField = 0x40000000,
    }

    /// <summary>
    /// Six consecutive codes 0 to 5, used by GetNameWithFormat. They are not bit flags, so | gives
    /// another code or an undefined one. For example, eFormatFull | eFormatFullWithBraces is 1 | 2
    /// = 3, which is eFormatCommaLogicalWithBraces.
    /// </summary>
    public enum APFieldNameFormat : int {
        eFormatCommaLogical = 0,
        eFormatFull = 1,
        eFormatFullWithBraces = 2,
        eFormatCommaLogicalWithBraces = 3,
        eFormatULNWithBraces = 4,
        eFormatSQLWithTableName = 5,
    }

    /// <summary>
    /// Works as a cursor kept inside the COM object: MoveFirst, MoveNext and Find position it, and
    /// DeleteCurrent and Update take no key, so they depend on that position.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("89DAC00C-F024-4E39-9727-A4EE0CB26679")]
    public class APFieldPermissionsClass : IAPFieldPermissions, APFieldPermissions {
        /// <summary>
        /// Pairs an int field ID with a rights code. Only 1 to 3 are named in APFieldRights, so a
        /// value left at its default of 0 passes an unnamed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern  void Add([System.Runtime.InteropServices.In()] int lFieldID, [System.Runtime.InteropServices.In()] APFieldRights eRights);
        
        /// <summary>
        /// Has no argument, so which entry it affects depends entirely on the position set by an
        /// earlier MoveFirst, MoveNext or Find.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern  void DeleteCurrent();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern  void MoveFirst();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern  void MoveNext();
        
        /// <summary>
        /// Returns nothing, so whether a matching field ID exists is not reported through a return
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern  void Find([System.Runtime.InteropServices.In()] int lFieldID);
        
        /// <summary>
        /// Takes no arguments, so it acts only on state already gathered in the COM object by
        /// earlier calls on the same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern  void Update();
    }

    /// <summary>
    /// Starts at 1, so default(APFieldRights) is 0, which names no right. The values are
    /// consecutive, not bit flags: eRightNotVisible | eRightReadOnly is 1 | 2 = 3, which equals
    /// eRightChange.
    /// </summary>
    public enum APFieldRights : int {
        eRightNotVisible = 1,
        eRightReadOnly = 2,
        eRightChange = 3,
    }

    /// <summary>
    /// There are 163 consecutive codes from 0 to 162 with no gaps, so a code is in range when 0
    /// &lt;= value &lt;= 162. eTypeText is 0 and is what an unassigned variable of this type holds.
    /// </summary>
    public enum APFieldTypes : int {
        eTypeText = 0,
        eTypeNumber = 1,
        eTypeDate = 2,
        eTypeTime = 3,
        eTypeDateTime = 4,
        eTypeCurrency = 5,
        eTypeNotes = 6,
        eTypePhone = 7,
        eTypeDirectPhone = 8,
        eTypePrivatePhone = 9,
        eTypeMobilePhone = 10,
        eTypeFax = 11,
        eTypeEMail = 12,
        eTypeInternet = 13,
        eTypeCompany = 14,
        eTypeDepartment = 15,
        eTypeCustomerNumber = 16,
        eTypeTo = 17,
        eTypeTitle = 18,
        eTypeFirstName = 19,
        eTypeLastName = 20,
        eTypePosition = 21,
        eTypeSalutation = 22,
        eTypeStreet = 23,
        eTypePostBoxZip = 24,
        eTypePostBox = 25,
        eTypeCountry = 26,
        eTypeState = 27,
        eTypeZip = 28,
        eTypeCity = 29,
        eTypeGEZip = 30,
        eTypeGECity = 31,
        eTypeBankCode = 32,
        eTypeAccount = 33,
        eTypeNextPresentation = 34,
        eTypeSource = 35,
        eTypeBirthday = 36,
        eTypeSymbol = 37,
        eTypeID = 38,
        eTypeGUID = 39,
        eTypeParentId = 40,
        eTypeMainSubMark = 41,
        eTypeDateCreated = 42,
        eTypeDateModified = 43,
        eTypeCreatedBy = 44,
        eTypeModifiedBy = 45,
        eTypeMainId = 46,
        eTypeOwner = 47,
        eTypePrivateMark = 48,
        eTypePrivateFlag = 49,
        eTypeIsMandant = 50,
        eTypeIsPalm = 51,
        eTypeFacturNr = 52,
        /// <summary>
        /// The three members ending in Deprecated keep their slots 53 to 55. Because every value is
        /// written out explicitly, removing a member would not renumber the rest.
        /// </summary>
        eTypeDocumentIdDeprecated = 53,
        eTypeDocumentTypeDeprecated = 54,
        eTypeDocumentClassDeprecated = 55,
        eTypeMandant = 56,
        eTypeMandantId = 57,
        eTypeProject = 58,
        eTypeProjectId = 59,
        eTypePhoneTime = 60,
        eTypePhoneCosts = 61,
        eTypeWorktime = 62,
        eTypeWorkCosts = 63,
        eTypeFixCosts = 64,
        eTypeContactFree = 65,
        eTypeLock = 66,
        eTypeProxy = 67,
        eTypeOriginalUser = 68,
        eTypeUserGroup = 69,
        eTypeHasProxy = 70,
        eTypeArt = 71,
        eTypeDupIdent = 72,
        eTypeVirtualTOZip = 73,
        eTypeVirtualTOCity = 74,
        eTypeVirtualTOStreet = 75,
        eTypeKeyword = 76,
        eTypeKeywordID = 77,
        eTypeFilename = 78,
        eTypeDocClass = 79,
        eTypeMandantLong = 80,
        eTypeCurrencyText = 81,
        eTypeSymbolDIB = 82,
        eTypeImage = 83,
        eTypeTableID = 84,
        eTypeCurrentOwner = 85,
        eTypePreviousOwner = 86,
        eTypeDeleted = 87,
        eTypePriority = 88,
        eTypeTimeBegin = 89,
        eTypeTimeEnd = 90,
        eTypeAdress = 91,
        eTypeDatabaseID = 92,
        eTypeWithPerson = 93,
        eTypeSubject = 94,
        eTypeSequenceEnabled = 95,
        eTypeSequenceType = 96,
        eTypeUseAlarm = 97,
        eTypeAlarmTimeSpan = 98,
        eTypeAlarmUsers = 99,
        eTypeProxyGroup = 100,
        eTypeDone = 101,
        eTypeStatus = 102,
        eTypeSequenceBegin = 103,
        eTypeSequenceEnd = 104,
        eTypeCategory = 105,
        eTypeLocation = 106,
        eTypeWithPhone = 107,
        eTypeAlarmTime = 108,
        eTypeDescription = 109,
        eTypeCalendarID = 110,
        eTypeReDialTimeSpan = 111,
        eTypeShared = 112,
        eTypeIsGroup = 113,
        eTypeWriteable = 114,
        eTypeForeignKey = 115,
        eTypeEntryID = 116,
        eTypeKind = 117,
        eTypeEntryType = 118,
        eTypeAPRecID = 119,
        eTypeEntryExtID = 120,
        eTypeAPDbGUID = 121,
        eTypeForCalendar = 122,
        eTypeAlarmAllGroupMembers = 123,
        eTypeProxyTime = 124,
        eTypeProcessor = 125,
        eTypeAllDayEvent = 126,
        eTypeYesNo = 127,
        eTypeCounter = 128,
        eTypeCalculate = 129,
        eTypeGUIDRef = 130,
        eTypeAdrRef1 = 131,
        eTypeAdrRef2 = 132,
        eTypeDocumentLink = 133,
        eTypeSkype = 134,
        eTypePostBoxCity = 135,
        eTypeDocumentReference = 136,
        eTypeUserGroupA = 137,
        eTypeUserGroupB = 138,
        eTypeUserGroupC = 139,
        eTypeUserGroupD = 140,
        eTypeMemoRTF = 141,
        eTypeTurnOver = 142,
        eTypeUserGroupE = 143,
        eTypeUserGroupF = 144,
        eTypeUserGroupG = 145,
        eTypeUserGroupH = 146,
        eTypeUserGroupI = 147,
        eTypeUserGroupJ = 148,
        eTypeUserGroupK = 149,
        eTypeUserGroupL = 150,
        eTypeUserGroupM = 151,
        eTypeUserGroupN = 152,
        eTypeUserGroupO = 153,
        eTypeUserGroupP = 154,
        eTypeUserGroupQ = 155,
        eTypeUserGroupR = 156,
        eTypeUserGroupS = 157,
        eTypeFK = 158,
        eTypeRecurrenceInfo = 159,
        eTypeGFK = 160,
        eTypeSequence = 161,
        eTypeReserved = 162,
    }

    /// <summary>
    /// Wraps a single filter; both of its members work on state already held by the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A423C00C-1E9F-4D68-8C81-1EB9087237F9")]
    public class APFilterClass : IAPFilter, APFilter {
        /// <summary>
        /// Takes no arguments, so it acts on changes already made to this filter object. The
        /// wrapper itself writes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern  void SaveChanges();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern  void Serialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);
    }

    /// <summary>
    /// Implementing System.Collections.IEnumerable lets foreach walk the filters; the GetEnumerator
    /// below bridges to the component's COM enumerator.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("945BC00C-B9C7-4EB0-B206-2582CD175908")]
    public class APFiltersClass : IAPFilters, APFilters, System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard COM id for a collection's enumerator. The custom marshaler
        /// wraps the IEnumVARIANT the component returns as an IEnumerator, so foreach yields each
        /// item as object, which needs a cast. FRestricted marks the member restricted in the type
        /// library; C# callers still see it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern  System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The name crosses as a BSTR, and the component's result comes back as an APFilter
        /// interface pointer that the caller keeps working with.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APFilter Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Index is an object marshalled as a VARIANT, so the compiler accepts any argument type. A
        /// type the component rejects is caught only at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern  void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern  void Serialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode, [System.Runtime.InteropServices.In()] bool IsStoring);
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the accessor of a parameterized property.
        /// C# cannot declare such a property by name, so C# code calls it as an ordinary method
        /// with the filter ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APFilter get_FilterByID([System.Runtime.InteropServices.In()] int ID);
    }

    /// <summary>
    /// Seven consecutive codes 0 to 6; eForward is 0 and therefore the default.
    /// </summary>
    public enum APFindDirection : int {
        eForward = 0,
        eBackward = 1,
        eFromStart = 2,
        eFromEnd = 3,
        eFromPageStart = 4,
        eFromPageEnd = 5,
        eUsingSearchRecord = 6,
    }

    /// <summary>
    /// Only this class in the file carries TypeLibType FCanCreate, which marks its coclass as
    /// creatable in the type library. new on any ComImport class still asks COM to create the
    /// object and throws if that fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("A64DC00C-7EB8-4A13-AF2D-E74F0C344ED7")]
    public class APHistoryListClass : IAPHistoryList, APHistoryList {
        /// <summary>
        /// AddRecord and RemoveRecord take the same int record ID. The list lives in the COM
        /// object, so both must be called on the same instance to affect the same list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern  void AddRecord([System.Runtime.InteropServices.In()] int ID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern  void RemoveRecord([System.Runtime.InteropServices.In()] int ID);
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("D6D9C00C-E5A8-438D-A6EC-F41D371CFC61")]
    public class APImageManagerClass : IAPImageManager, APImageManager {
        /// <summary>
        /// Requery and Remove take no arguments, so both act on state inside this COM object.
        /// Remove names no item, so what it affects is fixed by that internal state, not by the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern  void Requery();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern  void Remove();
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("21F3C00C-F0CC-4EAC-93B1-C9E358EA1A59")]
    public class APIndexClass : IAPIndex, APIndex {
        /// <summary>
        /// lNumber selects the sort position and bstrFieldName the field for it.
        /// GetSortOrderFieldName and GetSortOrderFieldDef read positions back by the same number,
        /// so callers must use the numbering the component defines for all three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern  void SetSortOrderFieldName([System.Runtime.InteropServices.In()] int lNumber, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName);
        
        /// <summary>
        /// Takes no arguments; whatever it reverts is held inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern  void CancelChanges();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern  void Serialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SettingsNode);
        
        /// <summary>
        /// The bool chooses which form of the name is returned for the given position, as a BSTR
        /// copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern  string GetSortOrderFieldName([System.Runtime.InteropServices.In()] int lNumber, [System.Runtime.InteropServices.In()] bool vbUserLevelName);
        
        /// <summary>
        /// Returns the position's field as the APFieldDef interface, the same type that the
        /// APFieldDefsClass lookups return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern  APFieldDef GetSortOrderFieldDef([System.Runtime.InteropServices.In()] int lNumber);
    }
}
