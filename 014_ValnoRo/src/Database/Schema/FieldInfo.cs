/*
 * Persists the metadata of one database field in AP_FIELDINFOS: display and logical names, type,
 * formatting, defaults, filter and relation settings, plus its owning table and an optional parent
 * field. Structural facts such as size, precision, key and null rules are not stored. Each read
 * asks the resolved IDatabaseSchema for them by the table's and field's logical names, so Table
 * must be set before those properties are used. Keyword definitions, copy rule details and pending
 * documents are reached through XPO associations, and deleting a field first deletes its keyword
 * definitions.
 */
#region using ...

using System;
using ValnoRo.Database.Interfaces;
using Gardatra.DataAccessLayer.Schema.Fields;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ValnoRo.DocumentManagement;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.DocumentManagement.BusinessObjects;

#endregion using ...

namespace ValnoRo.Database.Schema
{
    /// <summary>
    /// container to cache certain database informations
    /// </summary>
    [Persistent("AP_FIELDINFOS")] [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class FieldInfo : XPLiteObject
    {
        #region privates ...

        // last XPO member info
        private XPMemberInfo _memberInfo;

        /// <summary>
        /// database schema interface
        /// </summary>
        private IDatabaseSchema _databaseSchema;

        #endregion privates ...

        /// <summary>
        /// Resolved from the container on first access and kept in _databaseSchema, so every
        /// schema-backed property of this instance shares one resolved schema object.
        /// </summary>
        public IDatabaseSchema DbSchema
        {
            get
            {
                if (_databaseSchema == null)
                    _databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                return _databaseSchema;
            }
        }

        #region Persistent properties ...

        private int fID;
        /// <summary>
        /// With Key(true), XPO generates the key value when the object is first saved, so new
        /// instances carry 0 here until then.
        /// </summary>
        [Key(true)]
        public int ID
        {
            get => fID;
            set => SetPropertyValue("ID", ref fID, value);
        }

        /// <summary>
        /// The other end of the "Table-Fields" association, so assigning a table also places this
        /// field in that table's field collection.
        /// </summary>
        private TableInfo _Table;
        /// <summary>
        /// related table
        /// </summary>
        [Persistent("TABLE_ID")]
        [Association("Table-Fields")]
        public TableInfo Table
        {
            get => _Table;
            set => SetPropertyValue("Table", ref _Table, value);
        }

        private string fDisplayName;
        [Size(50)]
        [Persistent("USERLEVEL_NAME")]
        public string DisplayName
        {
            get => fDisplayName;
            set => SetPropertyValue(nameof(DisplayName), ref fDisplayName, value);
        }

        private string fLogicalName;
        [Size(50)]
        [Persistent("LOGICAL_NAME")]
        public string LogicalName
        {
            get => fLogicalName;
            set => SetPropertyValue(nameof(LogicalName), ref fLogicalName, value);
        }

        private FieldMemberShip fMembership;
        [Persistent("MEMBERSHIP")]
        public FieldMemberShip Membership
        {
            get => fMembership;
            set => SetPropertyValue("Membership", ref fMembership, value);
        }

        private FieldMemberShipExt fMembershipExt;
        [Persistent("MEMBERSHIPEXT")]
        public FieldMemberShipExt MembershipExt
        {
            get => fMembershipExt;
            set => SetPropertyValue("MEMBERSHIPEXT", ref fMembershipExt, value);
        }

        private string fSelectionList;
        [Size(50)]
        [Persistent("SELECTION_LIST")]
        public string SelectionList
        {
            get => fSelectionList;
            set => SetPropertyValue("SELECTION_LIST", ref fSelectionList, value);
        }

        private int fSequenceNumber;
        [Persistent("SEQUENCE_NUMBER")]
        public int SequenceNumber
        {
            get => fSequenceNumber;
            set => SetPropertyValue("SEQUENCE_NUMBER", ref fSequenceNumber, value);
        }

        private string fDefaultValue;
        [Persistent("DEFAULT_VALUE")]
        public string DefaultValue
        {
            get => fDefaultValue;
            set => SetPropertyValue("DefaultValue", ref fDefaultValue, value);
        }

        private string fAutoValue;
        [DbType("nvarchar(max)")]
        [Persistent("AUTOVALUE")]
        public string AutoValue
        {
            get => fAutoValue;
            set => SetPropertyValue("AutoValue", ref fAutoValue, value);
        }

        private string fFormatMask;
        [Persistent("FORMAT_MASK")]
        [DbType("nvarchar(max)")]
        public string FormatMask
        {
            get => fFormatMask;
            set => SetPropertyValue("FormatMask", ref fFormatMask, value);
        }

        private string fInfoText;
        [Persistent("INFOTEXT")]
        public string InfoText
        {
            get => fInfoText;
            set => SetPropertyValue("InfoText", ref fInfoText, value);
        }

        /// <summary>
        /// Definition is derived from this value on every read, so changing Type changes the
        /// definition returned.
        /// </summary>
        private FieldType fType;
        [Persistent("TYPE")]
        public FieldType Type
        {
            get => fType;
            set => SetPropertyValue("TYPE", ref fType, value);
        }

        private string fCategoryField;
        [Size(50)]
        [Persistent("CATEGORY_FIELD")]
        public string CategoryField
        {
            get => fCategoryField;
            set => SetPropertyValue("CATEGORY_FIELD", ref fCategoryField, value);
        }

        private string fFilter;
        /// <summary>
        /// filter setting for this field
        /// </summary>
        [Persistent("FILTER")]
        public string Filter
        {
            get => fFilter;
            set => SetPropertyValue("FILTER", ref fFilter, value);
        }

        private RelationSourceMode fRelationSource;
        [Persistent("RELATION_SOURCEMODE")]
        public RelationSourceMode RelationSource
        {
            get => fRelationSource;
            set => SetPropertyValue("RELATION_SOURCE", ref fRelationSource, value);
        }

        /// <summary>
        /// Without a Persistent attribute, XPO maps this to a column named after the property
        /// itself.
        /// </summary>
        private string fVIRTUAL_FIELD_DEF;
        [Size(1000)]
        public string VIRTUAL_FIELD_DEF
        {
            get => fVIRTUAL_FIELD_DEF;
            set => SetPropertyValue("VIRTUAL_FIELD_DEF", ref fVIRTUAL_FIELD_DEF, value);
        }

        /// <summary>
        /// context help text
        /// </summary>
        [Persistent("CONTEXT_HELP")]
        [DbType("nvarchar(max)")]
        [Delayed]
        public string ContextHelp
        {
            // Delayed means XPO loads this text only when the property is first read, not together
            // with the rest of the row.
            get => GetDelayedPropertyValue<string>();
            set => SetDelayedPropertyValue(nameof(ContextHelp), value);
        }

        #endregion

        [NonPersistent]
        public string FullCaption
        {
            get
            {
                // Needs Table to be set, since its display name is read without a null check, for
                // example "Customers.Street".
                return $"{Table.DisplayName}.{DisplayName}";
            }
        }

        [NonPersistent]
        public string FullName
        {
            get
            {
                // Doubled braces are literal, so DisplayName "Street" and LogicalName "STREET1"
                // give "{Street,STREET1}".
                return $"{{{DisplayName},{LogicalName}}}";
            }
        }

        /// <summary>
        /// related keyword field information
        /// </summary>
        [Association("FieldInfo-DmsKeywordDefs")]
        public XPCollection<DmsKeywordDef> DmsKeywordDefs => GetCollection<DmsKeywordDef>(nameof(DmsKeywordDefs));

        /// <summary>
        /// the xpd fields related to this field
        /// </summary>
        [Association("FieldInfo-KeywordDefFields")]
        public XPCollection<DmsKeywordDefField> KeywordDefFieldInfos => GetCollection<DmsKeywordDefField>(nameof(KeywordDefFieldInfos));

        /// <summary>
        /// rules for copy process
        /// </summary>
        [Association("FieldInfos-CopyRuleDetails")]
        public XPCollection<CopyRuleDetails> CopyRuleFields => GetCollection<CopyRuleDetails>(nameof(CopyRuleFields));

        [Association("FieldInfo-DmsPendingDocuments")]
        public XPCollection<DmsPendingDocument> PendingDocuments => GetCollection<DmsPendingDocument>(nameof(PendingDocuments));

        #region hierarchy code ...

        /// <summary>
        /// points to its parent in a hierarchy (same as PK_FIELD)
        /// </summary>
        [Persistent("PK_FIELD_ID")]
        [Association("Field-ChildFields")]
        public FieldInfo ParentField
        {
            // Shares the "Field-ChildFields" association with ChildFields, so setting a parent
            // adds this field to that parent's ChildFields.
            get => fParentField;
            set => SetPropertyValue(nameof(ParentField), ref fParentField, value);
        }
        private FieldInfo fParentField;

        /// <summary>
        /// collection of child fields
        /// </summary>
        [Association("Field-ChildFields", typeof(FieldInfo))]
        public XPCollection<FieldInfo> ChildFields => GetCollection<FieldInfo>(nameof(ChildFields));

        #endregion hierarchy code ...

        #region Non persistent properties ...

        /// <summary>
        /// size of field valid for all string types
        /// </summary>
        [NonPersistent]
        public int Size => DbSchema.GetFieldSize(Table.LogicalName, LogicalName);

        /// <summary>
        /// size of field valid for all Double and decimal types
        /// </summary>
        [NonPersistent]
        public int NumericPrecision => DbSchema.GetFieldNumericPrecision(Table.LogicalName, LogicalName);

        /// <summary>
        /// is this field a primary key
        /// </summary>
        [NonPersistent]
        public bool IsPrimaryKey => DbSchema.GetFieldIsPrimaryKey(Table.LogicalName, LogicalName);

        /// <summary>
        /// is this field an autoincrement one
        /// </summary>
        [NonPersistent]
        public bool IsAutoIncrement => DbSchema.GetFieldIsAutoIncrement(Table.LogicalName, LogicalName);

        /// <summary>
        /// are nullvalues allowed?
        /// </summary>
        [NonPersistent]
        public bool AllowNullValues => DbSchema.GetFieldAllowNullValues(Table.LogicalName, LogicalName);

        #endregion Non persistent properties ...

        /// <summary>
        /// Returns DisplayName, so a field with no display name shows as null or empty text.
        /// </summary>
        public override string ToString() => DisplayName;

        public FieldInfo(Session session)
            : base(session)
        {
            // empty
        }

        /// <summary>
        /// Keyword definitions are deleted through the session before the base delete runs, so they
        /// are removed together with this field.
        /// </summary>
        protected override void OnDeleting()
        {
            Session.Delete(DmsKeywordDefs);
            base.OnDeleting();
        }

        [NonPersistent]
        public string XpoPropertyName
        {
            get
            {
                // The previous result is passed back to the schema together with the table and
                // logical name, and whatever it returns replaces it. When no member is found, the
                // property returns an empty string rather than null.
                _memberInfo = DbSchema.GetXpoPropertyNameMemberInfo(Table, _memberInfo, LogicalName);
                return _memberInfo == null ? string.Empty : _memberInfo.Name;
            }
        }

        [NonPersistent]
        public FieldDefinition Definition
        {
            get
            {
                // Not cached: each read maps the current Type through
                // FieldDefinition.GetFieldDefinitionFromType.
                return Gardatra.DataAccessLayer.Schema.Fields.FieldDefinition.GetFieldDefinitionFromType(Type);
            }
        }


    }
}
