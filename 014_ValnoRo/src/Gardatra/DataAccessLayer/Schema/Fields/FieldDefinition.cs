/*
 * Holds the catalog of built-in field definitions for a table schema and maps each abstract
 * storage type to a SQL Server column-type text. A FieldDefinition instance is a mutable bundle of
 * field type, membership flags, logical and display names, size, storage type, category, default
 * and auto values, format mask, index flag and virtual-field source list. The static catalog is
 * built on the first call to either lookup method and then shared. Both lookups hand out clones,
 * so callers can edit what they receive without touching the catalog. GetFieldDefinitions also
 * filters the catalog by the running application type, and the nested DataTypes class lazily
 * builds its own type-name table.
 */
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using GardatraApplicationType = ValnoRo.Types.GardatraApplicationType;

namespace Gardatra.DataAccessLayer.Schema.Fields
{
    /// <summary>
    /// Each instance describes one field and can be changed freely through its setters. ICloneable
    /// lets the static catalog hand out independent copies instead of its own rows.
    /// </summary>
    public class FieldDefinition : ICloneable
    {
        #region constants
        private const int NAME_LENGTH = 20;
        private const int STRING_LEN = 128;
        /// <summary>
        /// Default value of the MAINSUBMARK row. It is one character long, which matches that row's
        /// size of 1.
        /// </summary>
        private const string IDS_MAIN_SUB_DEFAULTVALUE = "H";
        /// <summary>
        /// Placeholder token shared by three rows: AutoValue of MODIFIEDBY, and DefaultValue of
        /// CREATEDBY and OWNER. The class stores it verbatim and never expands it, so editing it
        /// here changes all three rows together.
        /// </summary>
        private const string IDS_USER_NAME_VALUE = "$CurUserShortName$";
        /// <summary>
        /// Default value of the MAINID row, kept as text because DefaultValue is a string for every
        /// field type.
        /// </summary>
        private const string IDS_DEFAULT_VALUE_0 = "0";
        #endregion
        #region fields
        private FieldType _fieldType;
        private FieldMemberShip _membership;
        private FieldMemberShipExt _membershipExt;
        /// <summary>
        /// Upper-case, column-style identifier such as TEXT. It does not always match the FieldType
        /// name: Account uses KONTO and To uses TOPERSON. The virtual rows refer to other fields by
        /// this name.
        /// </summary>
        private string _logicalName;
        private string _userLevelName;
        private long _size;
        private DbType _sqlType;
        /// <summary>
        /// Exposed as the Category property; the constructor parameter that fills it is also called
        /// group.
        /// </summary>
        private FieldCategory _group;
        private string _defaultValue;
        private string _autoValue;
        private string _formatMask;
        /// <summary>
        /// Clone reads this field directly rather than through HasSystemIndex; both give the same
        /// value.
        /// </summary>
        private bool _hasSystemIndex;

        /// <summary>
        /// Empty for ordinary fields. For the three VirtualField catalog rows it holds a
        /// comma-separated list of other rows' logical names.
        /// </summary>
        private string _virtualFieldDefinition;
        #endregion

        #region constructors
        /// <summary>
        /// Every parameter is optional, so new FieldDefinition() yields a Text field of size 0,
        /// stored as UnicodeString, in GeneralField, with no membership flags, empty strings, no
        /// system index and MembershipExt None. Values are stored exactly as passed, with no
        /// validation: null strings, negative sizes and any flag combination are accepted.
        /// membershipExt comes last, so a catalog row that needs SetNullOnDelete must spell out
        /// every earlier argument.
        /// </summary>
        public FieldDefinition(FieldType fieldType = FieldType.Text, FieldMemberShip membership = FieldMemberShip.None, string logicalName = "", string userLevelName = "", long size = 0, DbType sqlType = DbType.UnicodeString, FieldCategory group = FieldCategory.GeneralField, string defaultValue = "", string autoValue = "", string formatMask = "", bool hasSystemIndex = false, string virtualFieldDefinition = "", FieldMemberShipExt membershipExt = FieldMemberShipExt.None)
        {
            _fieldType = fieldType;
            _membership = membership;
            _logicalName = logicalName;
            _userLevelName = userLevelName;
            _size = size;
            _sqlType = sqlType;
            _group = group;
            _defaultValue = defaultValue;
            _autoValue = autoValue;
            _formatMask = formatMask;
            _hasSystemIndex = hasSystemIndex;
            _virtualFieldDefinition = virtualFieldDefinition;
            _membershipExt = membershipExt;
        }

        /// <summary>
        /// Shorthand for the full constructor that leaves DefaultValue, AutoValue, FormatMask and
        /// VirtualFieldDefinition empty, HasSystemIndex false and MembershipExt None. A call with
        /// exactly these seven arguments binds here, because C# prefers an overload that needs no
        /// optional-parameter defaults. The resulting object is the same either way.
        /// </summary>
        public FieldDefinition(FieldType fieldType, FieldMemberShip membership, string logicalName, string userLevelName, long size, DbType sqlType, FieldCategory group)
            : this(fieldType, membership, logicalName, userLevelName, size, sqlType, group, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None)
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// Catalog rows are told apart by FieldType, not by this name. GetFieldDefinitionFromType
        /// matches on the type, so renaming a logical name does not affect that lookup. It does
        /// affect any virtual row whose source list spells the name out.
        /// </summary>
        public string LogicalName
        {
            get { return _logicalName; }
            set { _logicalName = value; }
        }

        /// <summary>
        /// Backed by _userLevelName, which the catalog fills from Resources when it is built.
        /// GetDisplayName splits this value on commas, so the raw property and GetDisplayName can
        /// return different text.
        /// </summary>
        public string DisplayName
        {
            get { return _userLevelName; }
            set { _userLevelName = value; }
        }

        /// <summary>
        /// Changing the type after construction changes AllowDefineSize, but none of the other
        /// stored values follow it. Size, SqlType and flags keep whatever they held.
        /// </summary>
        public FieldType FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }

        /// <summary>
        /// AllowDefineSize returns true only for UnicodeString, apart from four excluded field
        /// types. DataTypes turns this value into a SQL Server declaration.
        /// </summary>
        public DbType SqlType
        {
            get { return _sqlType; }
            set { _sqlType = value; }
        }

        /// <summary>
        /// Stored as given and never checked against SqlType or AllowDefineSize. The catalog also
        /// fills it for non-string types, for example 4 for Int, 8 for DateTime, 16 for Guid and 0
        /// for Image.
        /// </summary>
        public long Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Catalog rows put a literal such as the MAINID zero, a dollar-delimited token, or empty
        /// text here. The class keeps the string verbatim and never expands it.
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// In the catalog only DATEMODIFIED and MODIFIEDBY fill this. Their created counterparts,
        /// DATECREATE and CREATEDBY, carry the same tokens in DefaultValue instead.
        /// </summary>
        public string AutoValue
        {
            get { return _autoValue; }
            set { _autoValue = value; }
        }

        /// <summary>
        /// Only DATE, TIME, DATETIME, CURRENCY, TURNOVER and BIRTHDAY have a non-empty mask in the
        /// catalog. CURRENCY and TURNOVER use the identical mask string.
        /// </summary>
        public string FormatMask
        {
            get { return _formatMask; }
            set { _formatMask = value; }
        }

        /// <summary>
        /// A combination of FieldMemberShip flags, built with bitwise OR in the catalog. The setter
        /// replaces the whole set, so to add a single flag a caller must OR it with the current
        /// value first.
        /// </summary>
        public FieldMemberShip Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }

        /// <summary>
        /// In the catalog only FK and GFK carry SetNullOnDelete; every other row is None.
        /// </summary>
        public FieldMemberShipExt MembershipExt
        {
            get { return _membershipExt; }
            set { _membershipExt = value; }
        }

        /// <summary>
        /// Non-empty only for ZUSTELLZIP, ZUSTELLCITY and ZUSTELLSTREET, which list their source
        /// fields by logical name, separated by commas.
        /// </summary>
        public string VirtualFieldDefinition
        {
            get { return _virtualFieldDefinition; }
            set { _virtualFieldDefinition = value; }
        }

        public FieldCategory Category
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// In the catalog, rows built with the seven-argument constructor get false here, including
        /// ID. Rows that need true must use the long form.
        /// </summary>
        public bool HasSystemIndex
        {
            get { return _hasSystemIndex; }
            set { _hasSystemIndex = value; }
        }

        /// <summary>
        /// True only for UnicodeString fields whose type is not one of the four listed in the
        /// switch. Examples: TEXT (UnicodeString, 50) gives true; NUMBER (Numeric) gives false;
        /// BIRTHDAY and DOCUMENTREF are UnicodeString but give false through the switch. Both
        /// FieldType and SqlType are read on each call, so changing either through a setter changes
        /// the answer.
        /// </summary>
        public bool AllowDefineSize
        {
            get
            {
                // NOTES and NOTESRTF are UnicodeMemo in the catalog and would already fail the
                // SqlType test. Naming them here keeps them fixed even if their SqlType is later
                // set to UnicodeString.
                switch (FieldType)
                {
                    case FieldType.Birthday:
                    case FieldType.DocumentReference:
                    case FieldType.MemoRtf:
                    case FieldType.Notes:
                    {
                        return false;
                    }
                }

                // Any other storage type, including UnicodeMemo, Int, Guid, DateTime and Image,
                // falls through to false.
                if (SqlType == DbType.UnicodeString)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region privates

        /// <summary>
        /// Shared catalog for every caller, null until a lookup calls InitFieldDefinitions. Both
        /// public lookups return clones, never these rows, so the catalog keeps its built values
        /// for the life of the process.
        /// </summary>
        static List<FieldDefinition> _fieldDefs;
        /// <summary>
        /// Gets the field definitions.
        /// </summary>
        /// <value>The field definitions.</value>
        public static IEnumerable<FieldDefinition> GetFieldDefinitions()
        {
            // Built on the first call of either lookup and reused afterwards. Nothing here resets
            // it, so display names read from Resources stay at the values read during that first
            // build.
            if (_fieldDefs == null)
            {
                InitFieldDefinitions();
            }

            // A new list is built on every call, so the result belongs to the caller. It keeps the
            // Add order of InitFieldDefinitions, minus the rejected rows. The application type is
            // read again on each call, so a change of type shows up in the next result without
            // rebuilding the catalog.
            List<FieldDefinition> list = new List<FieldDefinition>();

            foreach (FieldDefinition definition in _fieldDefs)
            {
                // add starts true and the two checks below can only clear it, so a row is kept
                // unless some rule rejects it.
                bool add = true;
                
                // FK rows survive only for CrmPro, Grow, CrmBi, Max and Essential; any other
                // application type, Base and None included, drops them. GFK, which also carries
                // SetNullOnDelete, is not affected by this check. Example: under Base, FK is
                // dropped here and DocumentReference by the next check, so the result is the
                // catalog without those two rows.
                if ((GardatraMain.ApplicationType != GardatraApplicationType.CrmPro &&
                     GardatraMain.ApplicationType != GardatraApplicationType.Grow &&
                     GardatraMain.ApplicationType != GardatraApplicationType.CrmBi &&
                     GardatraMain.ApplicationType != GardatraApplicationType.Max &&
                     GardatraMain.ApplicationType != GardatraApplicationType.Essential) &&
                     definition.FieldType == FieldType.FK)
                {
                    add = false;
                }
                
                // Without an application type (None) the list is empty, because every entry is dropped. Base
                // keeps everything except DocumentReference. The two checks are independent, so an
                // entry must pass both to be added.
                if (GardatraMain.ApplicationType == GardatraApplicationType.None || (GardatraMain.ApplicationType == GardatraApplicationType.Base && definition.FieldType == FieldType.DocumentReference))
                {
                    add = false;
                }

                if (add)
                {
                    // The clone gives the caller its own copy, so setting Size or Membership on it
                    // cannot leak into later lookups. The cast always succeeds because Clone
                    // builds a FieldDefinition.
                    list.Add(definition.Clone() as FieldDefinition);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns a copy of the catalog row for one field type. It applies no application-type
        /// filter, so FK and DocumentReference are returned here even when GetFieldDefinitions
        /// would leave them out.
        /// </summary>
        public static FieldDefinition GetFieldDefinitionFromType(FieldType type)
        {
            if (_fieldDefs == null)
            {
                InitFieldDefinitions();
            }

            // The first row whose type matches is cloned. If no row matches, FirstOrDefault yields
            // null and calling Clone on it throws NullReferenceException, so callers must pass a
            // type that has a row in the catalog.
            return _fieldDefs.Cast<FieldDefinition>().Where(def => def._fieldType == type).FirstOrDefault().Clone() as FieldDefinition;
        }

        /// <summary>
        /// Returns the part after the first comma of DisplayName if there is one, otherwise the
        /// whole text. Examples: "Alpha,Beta" gives "Beta"; "Alpha,Beta,Gamma" also gives "Beta",
        /// because anything after the second comma is ignored; "Alpha" gives "Alpha".
        /// </summary>
        public string GetDisplayName()
        {
            // DisplayName must not be null, since Split is called on it directly and would throw
            // NullReferenceException.
            string[] names = this.DisplayName.Split(',');
            // Split returns at least one element, so names[0] exists even when there is no comma.
            if (names.Length > 1)
            {
                return names[1];
            }
            return names[0];
        }


        /// <summary>
        /// Assigning a new list first means a repeated call replaces the catalog instead of
        /// appending duplicates. The Add order is the order GetFieldDefinitions returns. Because
        /// GetFieldDefinitionFromType takes the first row with a given type, a second row for an
        /// existing type would never be found by that lookup. Each display name is read from
        /// Resources at the moment its row is built.
        /// </summary>
        private static void InitFieldDefinitions()
        {
            _fieldDefs = new List<FieldDefinition>();
            #region default fields
            // General user fields share one flag set: Import, Export, ListAndLabel, SortOrder,
            // AccessRights, ChangeDef, General and UIVisible. TEXT is UnicodeString of 50, so
            // AllowDefineSize is true for it. NUMBER is Numeric, so its size of 8 is not
            // user-definable.
            _fieldDefs.Add(new FieldDefinition(FieldType.Text, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "TEXT", Resources.ULN_Text, 50, DbType.UnicodeString, FieldCategory.GeneralField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Number, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "NUMBER", Resources.ULN_Number, 8, DbType.Numeric, FieldCategory.GeneralField));
            // SUPERID and ID are System rows without Import, AccessRights or ChangeDef. SUPERID
            // uses the long constructor to get HasSystemIndex true. ID uses the short form and so
            // has HasSystemIndex false.
            _fieldDefs.Add(new FieldDefinition(FieldType.ParentId, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "SUPERID", Resources.ULN_SUPERID, 4, DbType.Int, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.Id, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ID", Resources.ULN_Id, 4, DbType.Int, FieldCategory.InternalField));
            // FK and GFK are the only rows with SetNullOnDelete, and both are indexed. FK is an
            // Int with Import; GFK is a Guid with neither Import nor Export. GetFieldDefinitions
            // can drop FK depending on the application type, but never drops GFK on that account.
            _fieldDefs.Add(new FieldDefinition(FieldType.FK, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.General | FieldMemberShip.UIVisible), "FK", Resources.ULN_Fk, 4, DbType.Int, FieldCategory.SpecialField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.SetNullOnDelete));
            _fieldDefs.Add(new FieldDefinition(FieldType.GFK, (FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.General | FieldMemberShip.UIVisible), "GFK", Resources.ULN_GFK, 4, DbType.Guid, FieldCategory.SpecialField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.SetNullOnDelete));
            // DATECREATE carries its token in DefaultValue and is indexed. DATEMODIFIED, further
            // down, carries the same token in AutoValue with an empty default and is not indexed.
            _fieldDefs.Add(new FieldDefinition(FieldType.DateCreated, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "DATECREATE", Resources.ULN_DateCreate, 8, DbType.DateTime, FieldCategory.InternalField, "$CurDateTime$", string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            // MODIFIEDBY puts the current-user token in AutoValue and CREATEDBY puts it in
            // DefaultValue, mirroring the date pair. Both are UnicodeString of 20, and only
            // CREATEDBY is indexed.
            _fieldDefs.Add(new FieldDefinition(FieldType.ModifiedBy, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "MODIFIEDBY", Resources.ULN_ModiefiedBy, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, IDS_USER_NAME_VALUE, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.CreatedBy, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "CREATEDBY", Resources.ULN_CreatedBy, 20, DbType.UnicodeString, FieldCategory.InternalField, IDS_USER_NAME_VALUE, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));

            _fieldDefs.Add(new FieldDefinition(FieldType.DateModified, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "DATEMODIFIED", Resources.ULN_DateModified, 8, DbType.DateTime, FieldCategory.InternalField, string.Empty, "$CurDateTime$", string.Empty, false, string.Empty, FieldMemberShipExt.None));
            // DATE, TIME and DATETIME are all stored as DbType.DateTime with size 8. Apart from
            // FieldType, names and FormatMask, whose last segment is d, T or g, the three rows are
            // identical.
            _fieldDefs.Add(new FieldDefinition(FieldType.Date, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "DATE", Resources.ULN_Date, 8, DbType.DateTime, FieldCategory.GeneralField, string.Empty, string.Empty, "$[EXT_FORMAT]$|1|d", false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.Time, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "TIME", Resources.ULN_Time, 8, DbType.DateTime, FieldCategory.GeneralField, string.Empty, string.Empty, "$[EXT_FORMAT]$|1|T", false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.DateTime, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "DATETIME", Resources.ULN_DateTime, 8, DbType.DateTime, FieldCategory.GeneralField, string.Empty, string.Empty, "$[EXT_FORMAT]$|1|g", false, string.Empty, FieldMemberShipExt.None));
            // CURRENCY is stored as Money in GeneralField and shares its FormatMask string with
            // TURNOVER.
            _fieldDefs.Add(new FieldDefinition(FieldType.Currency, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "CURRENCY", Resources.ULN_Currency, 8, DbType.Money, FieldCategory.GeneralField, string.Empty, string.Empty, "$[EXT_FORMAT]$|3|c", false, string.Empty, FieldMemberShipExt.None));
            // NOTES is UnicodeMemo, size 65535, without SortOrder. DataTypes maps UnicodeMemo to
            // nvarchar(max), which has no length slot, and AllowDefineSize is false for it.
            _fieldDefs.Add(new FieldDefinition(FieldType.Notes, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "NOTES", Resources.ULN_Notes, 65535, DbType.UnicodeMemo, FieldCategory.GeneralField));
            // Communication rows add one kind flag to the general set: Phone for the four phone
            // rows, Fax for FAX, EMail for EMAIL and, further down, SKYPE, and URL for INTERNET.
            // All are UnicodeString of 50 except INTERNET, which is 120.
            _fieldDefs.Add(new FieldDefinition(FieldType.Phone, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.Phone | FieldMemberShip.UIVisible), "PHONE", Resources.ULN_Phone, 50, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.DirectPhone, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.Phone | FieldMemberShip.UIVisible), "DIRECTPHONE", Resources.ULN_DirectPhone, 50, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.PrivatePhone, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.Phone | FieldMemberShip.UIVisible), "PRIVATEPHONE", Resources.ULN_PrivatePhone, 50, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.MobilePhone, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.Phone | FieldMemberShip.UIVisible), "MOBILEPHONE", Resources.ULN_MobilePhone, 50, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Fax, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.Fax | FieldMemberShip.UIVisible), "FAX", Resources.ULN_Fax, 50, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.EMail, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.EMail | FieldMemberShip.UIVisible), "EMAIL", Resources.ULN_EMail, 50, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Internet, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.URL | FieldMemberShip.UIVisible), "INTERNET", Resources.ULN_INet, 120, DbType.UnicodeString, FieldCategory.CommunicationField));
            // Company rows sit in CompanyField. COMPANY alone among them also carries GEList, a
            // flag it shares with ZIP, CITY, GEZIP and GECITY.
            _fieldDefs.Add(new FieldDefinition(FieldType.Company, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.GEList | FieldMemberShip.UIVisible), "COMPANY", Resources.ULN_Company, 50, DbType.UnicodeString, FieldCategory.CompanyField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Department, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "DEPARTMENT", Resources.ULN_Department, 30, DbType.UnicodeString, FieldCategory.CompanyField));
            _fieldDefs.Add(new FieldDefinition(FieldType.CustomerNumber, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "CUSTOMERNUMBER", Resources.ULN_CustomerNumber, 20, DbType.UnicodeString, FieldCategory.CompanyField));
            // Person rows sit in PersonField. TOPERSON is the logical name of FieldType.To, so the
            // enum name and the logical name cannot be used in place of each other.
            _fieldDefs.Add(new FieldDefinition(FieldType.To, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "TOPERSON", Resources.ULN_To, 40, DbType.UnicodeString, FieldCategory.PersonField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Title, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "TITLE", Resources.ULN_Title, 30, DbType.UnicodeString, FieldCategory.PersonField));
            _fieldDefs.Add(new FieldDefinition(FieldType.FirstName, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "FIRSTNAME", Resources.ULN_FirstName, 50, DbType.UnicodeString, FieldCategory.PersonField));
            _fieldDefs.Add(new FieldDefinition(FieldType.LastName, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "LASTNAME", Resources.ULN_LastName, 80, DbType.UnicodeString, FieldCategory.PersonField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Position, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "POSITION", Resources.ULN_Position, 50, DbType.UnicodeString, FieldCategory.PersonField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Salutation, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "SALUTATION", Resources.ULN_Salutation, 50, DbType.UnicodeString, FieldCategory.PersonField));
            // Address rows differ in two flags. ZIP and CITY carry both PostCodeList and GEList;
            // GEZIP and GECITY carry only GEList; STREET, POSTBOX, POSTBOXZIP, COUNTRY and STATE
            // carry only PostCodeList. The virtual rows list STREET, POSTBOX, POSTBOXZIP, ZIP,
            // CITY, GEZIP and GECITY by name, so renaming any of them also requires updating those
            // lists.
            _fieldDefs.Add(new FieldDefinition(FieldType.Street, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "STREET", Resources.ULN_Street, 80, DbType.UnicodeString, FieldCategory.AddressField));

            _fieldDefs.Add(new FieldDefinition(FieldType.PostBoxZip, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "POSTBOXZIP", Resources.ULN_PostBoxZip, 10, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.PostBox, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "POSTBOX", Resources.ULN_PostBox, 10, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Country, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "COUNTRY", Resources.ULN_Country, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.State, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "STATE", Resources.ULN_State, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Zip, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.GEList | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "ZIP", Resources.ULN_Zip, 10, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.City, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.GEList | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "CITY", Resources.ULN_City, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.GEZip, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.GEList | FieldMemberShip.UIVisible), "GEZIP", Resources.ULN_GEZip, 10, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.GECity, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.GEList | FieldMemberShip.UIVisible), "GECITY", Resources.ULN_GECity, 50, DbType.UnicodeString, FieldCategory.AddressField));
            // BANKCODE and KONTO are SpecialField strings of length 15 and 25. KONTO is the
            // logical name of FieldType.Account.
            _fieldDefs.Add(new FieldDefinition(FieldType.BankCode, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "BANKCODE", Resources.ULN_BankCode, 15, DbType.UnicodeString, FieldCategory.SpecialField));

            _fieldDefs.Add(new FieldDefinition(FieldType.Account, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "KONTO", Resources.ULN_Account, 25, DbType.UnicodeString, FieldCategory.SpecialField));
            _fieldDefs.Add(new FieldDefinition(FieldType.NextPresentation, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "NEXTPRESENTATION", Resources.ULN_NextPresentation, 20, DbType.DateTime, FieldCategory.SpecialField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Source, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "SOURCE", Resources.ULN_Source, 40, DbType.UnicodeString, FieldCategory.SpecialField));
            // BIRTHDAY is stored as a UnicodeString of 11 with FormatMask D rather than as
            // DateTime. AllowDefineSize names it explicitly, so its length stays fixed despite the
            // string type.
            _fieldDefs.Add(new FieldDefinition(FieldType.Birthday, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "BIRTHDAY", Resources.ULN_Birthday, 11, DbType.UnicodeString, FieldCategory.SpecialField, string.Empty, string.Empty, "D", false, string.Empty, FieldMemberShipExt.None));
            // SYMBOL is indexed and carries SymbolLinked, a flag shared only with DOCCLASS. The
            // bitmap rows SYMBOLBITMAP and IMAGEDATA use the separate Symbol flag instead.
            _fieldDefs.Add(new FieldDefinition(FieldType.Symbol, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.SymbolLinked | FieldMemberShip.UIVisible), "SYMBOL", Resources.ULN_Symbol, 50, DbType.UnicodeString, FieldCategory.SpecialField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            // GUID has System as its only flag, so it lacks the Export, ListAndLabel, SortOrder
            // and UIVisible flags most other System rows carry. It is an indexed Guid of 16.
            _fieldDefs.Add(new FieldDefinition(FieldType.Guid, FieldMemberShip.System, "GUID", Resources.ULN_Guid, 16, DbType.Guid, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            // MAINSUBMARK defaults to IDS_MAIN_SUB_DEFAULTVALUE. MAINID defaults to
            // IDS_DEFAULT_VALUE_0 and is indexed. Neither carries Export.
            _fieldDefs.Add(new FieldDefinition(FieldType.MainSubMark, (FieldMemberShip.System | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "MAINSUBMARK", Resources.ULN_MainSubMark, 1, DbType.UnicodeString, FieldCategory.InternalField, IDS_MAIN_SUB_DEFAULTVALUE, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.MainId, (FieldMemberShip.System | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "MAINID", Resources.ULN_MainId, 4, DbType.Int, FieldCategory.InternalField, IDS_DEFAULT_VALUE_0, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            // OWNER takes the current-user token as DefaultValue, like CREATEDBY, but is not
            // indexed.
            _fieldDefs.Add(new FieldDefinition(FieldType.Owner, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "OWNER", Resources.ULN_Owner, 20, DbType.UnicodeString, FieldCategory.InternalField, IDS_USER_NAME_VALUE, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));

            // PRIVATEMARK, PRIVATEFLAG, ISMANDANT and ISPALM are Boolean System rows of size 1
            // without UIVisible. PRIVATEFLAG is the logical name of FieldType.PrivateActive.
            _fieldDefs.Add(new FieldDefinition(FieldType.PrivateMark, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "PRIVATEMARK", Resources.ULN_PrivateMark, 1, DbType.Boolean, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.PrivateActive, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "PRIVATEFLAG", Resources.ULN_PrivateActive, 1, DbType.Boolean, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.IsMandant, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "ISMANDANT", Resources.ULN_IsMandant, 1, DbType.Boolean, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.IsPalm, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "ISPALM", Resources.ULN_IsPalm, 1, DbType.Boolean, FieldCategory.InternalField));
            // FAKTURNR is the only row with the Hierarchy flag. It is an indexed string of 20
            // without the System flag, and its logical name differs from the FieldType name.
            _fieldDefs.Add(new FieldDefinition(FieldType.FacturNR, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.Hierarchy | FieldMemberShip.UIVisible), "FAKTURNR", Resources.ULN_FacturNR, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            // The three rows whose FieldType ends in Deprecated carry System, Export, ListAndLabel
            // and SortOrder but no UIVisible. Neither lookup filters them out by type.
            _fieldDefs.Add(new FieldDefinition(FieldType.DocumentIdDeprecated, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "DOCUMENTID", Resources.ULN_DocumentIdDeprecated, 4, DbType.Int, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.DocumentTypeDeprecated, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "DOCUMENTTYPE", Resources.ULN_DocumentTypeDeprecated, 4, DbType.Int, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.DocumentClassDeprecated, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "DOCUMENTCLASS", Resources.ULN_DocumentClassDeprecated, 255, DbType.UnicodeString, FieldCategory.InternalField));

            // MANDANT with MANDANTID and PROJECT with PROJECTID each pair a string with an Int.
            // Only MANDANTID is indexed, and none of the four carries UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.Mandant, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "MANDANT", Resources.ULN_Mandant, 20, DbType.UnicodeString, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.MandantId, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "MANDANTID", Resources.ULN_MandantId, 4, DbType.Int, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.Project, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "PROJECT", Resources.ULN_Project, 50, DbType.UnicodeString, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.ProjectId, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "PROJECTID", Resources.ULN_ProjectId, 4, DbType.Int, FieldCategory.InternalField));

            // PHONETIME and WORKTIME are System Ints. PHONECOSTS, WORKCOSTS and FIXCOSTS are
            // Numeric without System. Of these cost rows only WORKCOSTS lacks UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.PhoneTime, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PHONETIME", Resources.ULN_PhoneTime, 4, DbType.Int, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.PhoneCosts, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PHONECOSTS", Resources.ULN_PhoneCosts, 8, DbType.Numeric, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Worktime, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "WORKTIME", Resources.ULN_Worktime, 4, DbType.Int, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.WorkCosts, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "WORKCOSTS", Resources.ULN_WorkCosts, 8, DbType.Numeric, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.FixCosts, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "FIXCOSTS", Resources.ULN_FixCosts, 8, DbType.Numeric, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.ContactFree, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "CONTACTFREE", Resources.ULN_ContactFree, 50, DbType.UnicodeString, FieldCategory.InternalField));

            // LOCKED is the logical name of FieldType.Lock, and LOCKED and HASPROXY are Booleans
            // of 1. USERGROUP is the one row of this group that is indexed and lacks UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.Lock, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "LOCKED", Resources.ULN_Lock, 1, DbType.Boolean, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Proxy, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PROXY", Resources.ULN_Proxy, 20, DbType.UnicodeString, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.OriginalUser, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ORIGINALUSER", Resources.ULN_OriginalUser, 8, DbType.UnicodeString, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroup, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUP", Resources.ULN_UserGroup, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.HasProxy, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "HASPROXY", Resources.ULN_HasProxy, 1, DbType.Boolean, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Art, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ART", Resources.ULN_Art, 10, DbType.UnicodeString, FieldCategory.InternalField));

            // Virtual rows carry the VirtualField flag and name their sources in
            // VirtualFieldDefinition. Each name matches a row here: GEZIP, POSTBOXZIP and ZIP for
            // ZUSTELLZIP; GECITY and CITY for ZUSTELLCITY; POSTBOX and STREET for ZUSTELLSTREET.
            // They lack SortOrder and UIVisible, and as UnicodeString rows of 128 they make
            // AllowDefineSize return true.
            _fieldDefs.Add(new FieldDefinition(FieldType.VirtualTOZip, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.PostCodeList | FieldMemberShip.VirtualField), "ZUSTELLZIP", Resources.ULN_VirtualTOZip, 128, DbType.UnicodeString, FieldCategory.AddressField, string.Empty, string.Empty, string.Empty, false, "GEZIP,POSTBOXZIP,ZIP", FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.VirtualTOCity, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.PostCodeList | FieldMemberShip.VirtualField), "ZUSTELLCITY", Resources.ULN_VirtualTOCity, 128, DbType.UnicodeString, FieldCategory.AddressField, string.Empty, string.Empty, string.Empty, false, "GECITY,CITY", FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.VirtualTOStreet, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.PostCodeList | FieldMemberShip.VirtualField), "ZUSTELLSTREET", Resources.ULN_VirtualTOStreet, 128, DbType.UnicodeString, FieldCategory.AddressField, string.Empty, string.Empty, string.Empty, false, "POSTBOX,STREET", FieldMemberShipExt.None));

            // KEYWORD and KEYWORDID are both indexed. KEYWORD has no System flag and KEYWORDID
            // does.
            _fieldDefs.Add(new FieldDefinition(FieldType.Keyword, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.General | FieldMemberShip.UIVisible), "KEYWORD", Resources.ULN_Keyword, 128, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.KeywordId, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "KEYWORDID", Resources.ULN_KeywordId, 4, DbType.Int, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));

            // FILENAME carries Import but neither AccessRights nor ChangeDef. DOCCLASS is the row
            // that combines System with AccessRights and SymbolLinked.
            _fieldDefs.Add(new FieldDefinition(FieldType.FileName, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.General | FieldMemberShip.UIVisible), "FILENAME", Resources.ULN_FileName, 128, DbType.UnicodeString, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.DocClass, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.SymbolLinked | FieldMemberShip.UIVisible), "DOCCLASS", Resources.ULN_DocClass, 128, DbType.UnicodeString, FieldCategory.InternalField));
            // MANDANT_NAME is the logical name of MandantLong. Like MANDANT it is System, but
            // unlike it, it carries UIVisible and a length of 128.
            _fieldDefs.Add(new FieldDefinition(FieldType.MandantLong, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "MANDANT_NAME", Resources.ULN_MandantLong, 128, DbType.UnicodeString, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.CurrencyText, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "CURRENCY_TEXT", Resources.ULN_CurrencyText, 50, DbType.UnicodeString, FieldCategory.GeneralField));
            // The two Image rows have size 0 and no SortOrder. DataTypes maps Image to image,
            // which takes no length, and AllowDefineSize is false for them.
            _fieldDefs.Add(new FieldDefinition(FieldType.SymbolDib, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.Symbol | FieldMemberShip.UIVisible), "SYMBOLBITMAP", Resources.ULN_SymbolDib, 0, DbType.Image, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Image, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.Symbol | FieldMemberShip.UIVisible), "IMAGEDATA", Resources.ULN_Image, 0, DbType.Image, FieldCategory.InternalField));

            // TABLEID is indexed and carries only System, Export and UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.TableId, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.UIVisible), "TABLEID", Resources.ULN_TableId, 4, DbType.Int, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            // In the AppointmentField block, SortOrder is absent from ADRESS, ALARM_TIMESPAN,
            // REDIAL_TIMESPAN and the run from SHARED to ENTRYEXT_ID. Import is absent from
            // CATEGORY, CALENDAR_ID and ALARM_ALL_GROUPMEMBERS.
            _fieldDefs.Add(new FieldDefinition(FieldType.CurrentOwner, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "CURRENT_OWNER", Resources.ULN_CurrentOwner, 20, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.PreviousOwner, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PREVIOUS_OWNER", Resources.ULN_PreviousOwner, 20, DbType.UnicodeString, FieldCategory.AppointmentField));
            // IS_DELETED sits among the appointment rows but is InternalField and carries only
            // System, SortOrder and UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.Deleted, (FieldMemberShip.System | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "IS_DELETED", Resources.ULN_Deleted, 1, DbType.Boolean, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Priority, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PRIORITY", Resources.ULN_Priority, 4, DbType.Int, FieldCategory.AppointmentField));
            // In this block only TIME_BEGIN, DESCRIPTION and CALENDAR_ID are indexed. The other
            // rows use the short constructor or pass false.
            _fieldDefs.Add(new FieldDefinition(FieldType.TimeBegin, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "TIME_BEGIN", Resources.ULN_TimeBegin, 8, DbType.DateTime, FieldCategory.AppointmentField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.TimeEnd, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "TIME_END", Resources.ULN_TimeEnd, 8, DbType.DateTime, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Adress, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "ADRESS", Resources.ULN_Adress, 128, DbType.UnicodeString, FieldCategory.AppointmentField));

            // DATABASEID, also interleaved here, is InternalField without Import or Export.
            _fieldDefs.Add(new FieldDefinition(FieldType.DatabaseId, (FieldMemberShip.System | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "DATABASEID", Resources.ULN_DatabaseId, 4, DbType.Int, FieldCategory.InternalField));
            _fieldDefs.Add(new FieldDefinition(FieldType.WithPerson, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "WITH_PERSON", Resources.ULN_WithPerson, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Subject, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "SUBJECT", Resources.ULN_Subject, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.SequenceEnabled, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "SEQUENCE_ENABLED", Resources.ULN_SequenceEnabled, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.SequenceType, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "SEQUENCE_TYPE", Resources.ULN_SequenceType, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            // RecurrenceInfo is the only logical name in mixed case. A case-sensitive comparison
            // against logical names must use this exact spelling.
            _fieldDefs.Add(new FieldDefinition(FieldType.RecurrenceInfo, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "RecurrenceInfo", Resources.ULN_RecurrenceInfo, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            // USE_ALARM is an Int of size 1. DataTypes returns plain int for Int whatever the
            // Size.
            _fieldDefs.Add(new FieldDefinition(FieldType.UseAlarm, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "USE_ALARM", Resources.ULN_UseAlarm, 1, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.AlarmTimeSpan, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "ALARM_TIMESPAN", Resources.ULN_AlarmTimeSpan, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.AlarmUsers, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ALARM_USERS", Resources.ULN_AlarmUsers, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.ProxyGroup, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PROXY_GROUP", Resources.ULN_ProxyGroup, 20, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Done, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "DONE", Resources.ULN_Done, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Status, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "STATUS", Resources.ULN_Status, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.SequenceBegin, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "SEQ_BEGIN", Resources.ULN_SequenceBegin, 8, DbType.DateTime, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.SequenceEnd, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "SEQ_END", Resources.ULN_SequenceEnd, 8, DbType.DateTime, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Category, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "CATEGORY", Resources.ULN_Category, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Location, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "LOCATION", Resources.ULN_Location, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.WithPhone, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "WITH_PHONE", Resources.ULN_WithPhone, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.AlarmTime, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ALARM_TIME", Resources.ULN_AlarmTime, 8, DbType.DateTime, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Description, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "DESCRIPTION", Resources.ULN_Description, 128, DbType.UnicodeString, FieldCategory.AppointmentField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.CalendarId, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "CALENDAR_ID", Resources.ULN_CalendarId, 4, DbType.Int, FieldCategory.AppointmentField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.REDialTimeSpan, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "REDIAL_TIMESPAN", Resources.ULN_ReDialTimeSpan, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Shared, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "SHARED", Resources.ULN_Shared, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.IsGroup, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "ISGROUP", Resources.ULN_IsGroup, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Writable, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "WRITEABLE", Resources.ULN_Writable, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.ForeignKey, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "FOREIGNKEY", Resources.ULN_ForeignKey, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.EntryId, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "ENTRYID", Resources.ULN_EntryId, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Kind, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "KIND", Resources.ULN_Kind, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.EntryType, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "ENTRYTYPE", Resources.ULN_EntryType, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.APRecId, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "APREC_ID", Resources.ULN_APRecId, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.EntryExtId, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.UIVisible), "ENTRYEXT_ID", Resources.ULN_EntryExtId, 4, DbType.Int, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.APDBGuid, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "APDB_GUID", Resources.ULN_APDBGuid, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.ForCalendar, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "FOR_CALENDAR", Resources.ULN_ForCalendar, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.AlarmAllGroupMembers, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ALARM_ALL_GROUPMEMBERS", Resources.ULN_AlarmAllGroupMembers, 1, DbType.Boolean, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.ProxyTime, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PROXY_TIME", Resources.ULN_ProxyTime, 8, DbType.DateTime, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Processor, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "PROCESSOR", Resources.ULN_Processor, 128, DbType.UnicodeString, FieldCategory.AppointmentField));
            _fieldDefs.Add(new FieldDefinition(FieldType.AllDayEvent, (FieldMemberShip.System | FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.UIVisible), "ALLDAYEVENT", Resources.ULN_AllDayEvent, 1, DbType.Boolean, FieldCategory.AppointmentField));
            // YESNO is the only Boolean in GeneralField and has no SortOrder. Its long-form
            // arguments equal what the seven-argument constructor would give.
            _fieldDefs.Add(new FieldDefinition(FieldType.YesNo, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "YESNO", Resources.ULN_YesNo, 1, DbType.Boolean, FieldCategory.GeneralField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            // COUNTER (Int, 8) and CALCULATE (Numeric, 8) are SpecialField rows without Import.
            // SEQUENCE, further down, is also an Int without Import.
            _fieldDefs.Add(new FieldDefinition(FieldType.Counter, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "COUNTER", Resources.ULN_Counter, 8, DbType.Int, FieldCategory.SpecialField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Calculate, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "CALCULATE", Resources.ULN_Calculate, 8, DbType.Numeric, FieldCategory.SpecialField));

            // GUID_REF, ADR_REF1 and ADR_REF2 are indexed Guid rows of 16 that carry only System
            // and UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.GuidRef, (FieldMemberShip.System | FieldMemberShip.UIVisible), "GUID_REF", Resources.ULN_GuidRef, 16, DbType.Guid, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.AdrRef1, (FieldMemberShip.System | FieldMemberShip.UIVisible), "ADR_REF1", Resources.ULN_AdrRef1, 16, DbType.Guid, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.AdrRef2, (FieldMemberShip.System | FieldMemberShip.UIVisible), "ADR_REF2", Resources.ULN_AdrRef2, 16, DbType.Guid, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, true, string.Empty, FieldMemberShipExt.None));

            // DOCUMENTGUID, the logical name of DocumentLink, carries only AccessRights, ChangeDef
            // and General, so it has no UIVisible, Export or ListAndLabel flag.
            _fieldDefs.Add(new FieldDefinition(FieldType.DocumentLink, (FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General), "DOCUMENTGUID", Resources.ULN_DocumentLink, 16, DbType.Guid, FieldCategory.SpecialField));

            // SKYPE reuses the EMail flag and has a length of 120, like INTERNET. POSTBOXCITY
            // joins the address rows that carry PostCodeList.
            _fieldDefs.Add(new FieldDefinition(FieldType.Skype, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.EMail | FieldMemberShip.UIVisible), "SKYPE", Resources.ULN_Skype, 120, DbType.UnicodeString, FieldCategory.CommunicationField));
            _fieldDefs.Add(new FieldDefinition(FieldType.PostBoxCity, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "POSTBOXCITY", Resources.ULN_PostBoxCity, 50, DbType.UnicodeString, FieldCategory.AddressField));

            // GetFieldDefinitions drops DOCUMENTREF under Base. AllowDefineSize is false for it
            // although it is a UnicodeString, so its length of 270 is not user-definable. It has
            // no ListAndLabel or SortOrder flag.
            _fieldDefs.Add(new FieldDefinition(FieldType.DocumentReference, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "DOCUMENTREF", Resources.ULN_DocumentReference, 270, DbType.UnicodeString, FieldCategory.SpecialField));
            // The USERGROUPA to USERGROUPS rows differ only in letter, type and display name. Each
            // is System, Export, ListAndLabel and SortOrder, UnicodeString of 20, not indexed and
            // not UIVisible.
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupA, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPA", Resources.ULN_UserGroupA, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupB, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPB", Resources.ULN_UserGroupB, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupC, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPC", Resources.ULN_UserGroupC, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupD, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPD", Resources.ULN_UserGroupD, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));

            // NOTESRTF is the logical name of MemoRtf. Like NOTES it is UnicodeMemo of 65535 and
            // excluded by AllowDefineSize, but unlike NOTES it has no Import flag.
            _fieldDefs.Add(new FieldDefinition(FieldType.MemoRtf, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "NOTESRTF", Resources.ULN_MemoRtf, 65535, DbType.UnicodeMemo, FieldCategory.SpecialField));
            // TURNOVER is Money with the same FormatMask as CURRENCY, but it sits in SpecialField
            // rather than GeneralField.
            _fieldDefs.Add(new FieldDefinition(FieldType.TurnOver, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "TURNOVER", Resources.ULN_TurnOver, 8, DbType.Money, FieldCategory.SpecialField, string.Empty, string.Empty, "$[EXT_FORMAT]$|3|c", false, string.Empty, FieldMemberShipExt.None));
            // The user-group letters resume after NOTESRTF and TURNOVER. Because output follows
            // Add order, GetFieldDefinitions returns those two rows between USERGROUPD and
            // USERGROUPE.
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupE, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPE", Resources.ULN_UserGroupE, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupF, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPF", Resources.ULN_UserGroupF, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupG, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPG", Resources.ULN_UserGroupG, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupH, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPH", Resources.ULN_UserGroupH, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupI, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPI", Resources.ULN_UserGroupI, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));

            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupJ, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPJ", Resources.ULN_UserGroupJ, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupK, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPK", Resources.ULN_UserGroupK, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupL, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPL", Resources.ULN_UserGroupL, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupM, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPM", Resources.ULN_UserGroupM, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupN, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPN", Resources.ULN_UserGroupN, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupO, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPO", Resources.ULN_UserGroupO, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));

            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupP, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPP", Resources.ULN_UserGroupP, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupQ, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPQ", Resources.ULN_UserGroupQ, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupR, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPR", Resources.ULN_UserGroupR, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            _fieldDefs.Add(new FieldDefinition(FieldType.UserGroupS, (FieldMemberShip.System | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder), "USERGROUPS", Resources.ULN_UserGroupS, 20, DbType.UnicodeString, FieldCategory.InternalField, string.Empty, string.Empty, string.Empty, false, string.Empty, FieldMemberShipExt.None));
            // SEQUENCE puts the $AutoIncrement$ token in DefaultValue and leaves AutoValue empty.
            // This is the reverse of the modified-by and modified-date rows.
            _fieldDefs.Add(new FieldDefinition(FieldType.Sequence, (FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "SEQUENCE", Resources.ULN_Sequence, 8, DbType.Int, FieldCategory.SpecialField, "$AutoIncrement$", "", "", false, "", FieldMemberShipExt.None));
            // REGION through FEDERALSTATE extend the address rows with the same PostCodeList flag
            // set, each a UnicodeString of 50.
            _fieldDefs.Add(new FieldDefinition(FieldType.Region, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "REGION", Resources.ULN_Region, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.County, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "COUNTY", Resources.ULN_County, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.District, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "DISTRICT", Resources.ULN_District, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.SuffixOfCity, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "SUFFIXOFCITY", Resources.ULN_SuffixOfCity, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.HouseNumber, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "HOUSENUMBER", Resources.ULN_HouseNumber, 50, DbType.UnicodeString, FieldCategory.AddressField));
            _fieldDefs.Add(new FieldDefinition(FieldType.FederalState, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.PostCodeList | FieldMemberShip.UIVisible), "FEDERALSTATE", Resources.ULN_FederalState, 50, DbType.UnicodeString, FieldCategory.AddressField));
            // IBAN and BIC are SpecialField strings of 34 and 11. They are outside the
            // AllowDefineSize exclusions, so their length counts as user-definable.
            _fieldDefs.Add(new FieldDefinition(FieldType.Iban, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "IBAN", Resources.ULN_IBAN, 34, DbType.UnicodeString, FieldCategory.SpecialField));
            _fieldDefs.Add(new FieldDefinition(FieldType.Bic, (FieldMemberShip.Import | FieldMemberShip.Export | FieldMemberShip.ListAndLabel | FieldMemberShip.SortOrder | FieldMemberShip.AccessRights | FieldMemberShip.ChangeDef | FieldMemberShip.General | FieldMemberShip.UIVisible), "BIC", Resources.ULN_BIC, 11, DbType.UnicodeString, FieldCategory.SpecialField));
            #endregion
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new FieldDefinition through the full constructor, passing all thirteen stored
        /// values. Every member is a string, enum, long or bool, so copy and original share nothing
        /// that one could change for the other. A field added to the class must also be passed
        /// here, or clones will lose it.
        /// </summary>
        public object Clone()
        {
            return new FieldDefinition(FieldType, Membership, LogicalName, DisplayName, Size, SqlType, Category, DefaultValue, AutoValue, FormatMask, _hasSystemIndex, VirtualFieldDefinition, MembershipExt);
        }

        #endregion

        /// <summary>
        /// Being abstract, it cannot be instantiated, and all its members are static. It maps a
        /// DbType to SQL Server column-type text, building the table on first use.
        /// </summary>
        public abstract class DataTypes
        {
            /// <summary>
            /// Null until the first GetType call. After DefineSQLServerTypes fills it, nothing
            /// shown changes it again.
            /// </summary>
            private static Dictionary<DbType, string> _typeDeclaration;

            /// <summary>
            /// Each DbType is set through the indexer, so assigning the same key twice would
            /// overwrite the value rather than throw as Add would.
            /// </summary>
            private static void DefineSQLServerTypes()
            {
                _typeDeclaration = new Dictionary<DbType, string>();
                // None maps to empty text rather than being absent, so GetType(None) returns an
                // empty declaration instead of throwing.
                _typeDeclaration[DbType.None] = string.Empty;
                // The only entry with a {0} slot. string.Format with a length fills it, so a Size
                // of 50, as on TEXT, gives nvarchar(50).
                _typeDeclaration[DbType.UnicodeString] = "nvarchar({0})";
                _typeDeclaration[DbType.Numeric] = "float";
                _typeDeclaration[DbType.Int] = "int";
                _typeDeclaration[DbType.DateTime] = "datetime";
                // UnicodeMemo has no slot, so the 65535 size of NOTES and NOTESRTF has no effect
                // on this text.
                _typeDeclaration[DbType.UnicodeMemo] = "nvarchar(max)";
                _typeDeclaration[DbType.Guid] = "uniqueidentifier";
                _typeDeclaration[DbType.Boolean] = "bit";
                _typeDeclaration[DbType.Image] = "image";
                _typeDeclaration[DbType.Money] = "money";
            }

            /// <summary>
            /// Returns the declaration for a type, building the table on the first call. Every
            /// DbType the catalog uses (UnicodeString, Numeric, Int, DateTime, UnicodeMemo, Guid,
            /// Boolean, Image, Money) has an entry. A value without one makes the dictionary
            /// indexer throw KeyNotFoundException.
            /// </summary>
            public static string GetType(DbType type)
            {
                if (_typeDeclaration == null)
                {
                    DefineSQLServerTypes();
                }
                return _typeDeclaration[type];
            }
        }
    }
}
