/*
 * Maps a row of the INPUTMASKRULE table through XPO. Each row ties an input mask and a plugin,
 * both by Guid, to a table name. It holds an ordinal, a filter criteria string, user and group
 * text, an active flag and flags for edit, new and Recherche modes. Setters go through
 * SetPropertyValue so the session records each change.
 */
using DevExpress.Xpo;
using System;

namespace ValnoRo.TableTemplates.BusinessObjects
{
    [Persistent("INPUTMASKRULE")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class InputMaskRule : XPLiteObject
    {
        private bool _editMode;
        private string _filterCriteria;
        private string _groups;
        private int _id;
        private Guid _inputMaskGuid;
        private bool _isActive;
        private string _name;
        private bool _newMode;
        private int _ordinal;
        private Guid _pluginGuid;
        private bool _rechercheMode;
        private string _tableName;
        private string _users;

        [Persistent("EDITMODE")]
        public bool EditMode
        {
            get => _editMode;
            set => SetPropertyValue(nameof(EditMode), ref _editMode, value);
        }

        /// <summary>
        /// FilterCriteria has no Size or DbType, so XPO's default string column size applies to it.
        /// </summary>
        [Persistent("FILTERCRITERIA")]
        public string FilterCriteria
        {
            get => _filterCriteria;
            set => SetPropertyValue(nameof(FilterCriteria), ref _filterCriteria, value);
        }

        /// <summary>
        /// Groups and Users map to nvarchar(max), so their text has no fixed length limit, whereas
        /// Name and TableName are capped at 255 characters by Size.
        /// </summary>
        [Persistent("GROUPS"), DbType("nvarchar(max)")]
        public string Groups
        {
            get => _groups;
            set => SetPropertyValue(nameof(Groups), ref _groups, value);
        }

        /// <summary>
        /// Key(true) has XPO generate the integer key on insert; without a Persistent attribute the
        /// column takes the property name.
        /// </summary>
        [Key(true)]
        public int ID
        {
            get => _id;
            set => SetPropertyValue(nameof(ID), ref _id, value);
        }

        [Persistent("INPUTMASKGUID")]
        public Guid InputMaskGuid
        {
            get => _inputMaskGuid;
            set => SetPropertyValue(nameof(InputMaskGuid), ref _inputMaskGuid, value);
        }

        [Persistent("ISACTIVE")]
        public bool IsActive
        {
            get => _isActive;
            set => SetPropertyValue(nameof(IsActive), ref _isActive, value);
        }

        [Persistent("NAME"), Size(255)]
        public string Name
        {
            get => _name;
            set => SetPropertyValue(nameof(Name), ref _name, value);
        }

        [Persistent("NEWMODE")]
        public bool NewMode
        {
            get => _newMode;
            set => SetPropertyValue(nameof(NewMode), ref _newMode, value);
        }

        [Persistent("ORDINAL")]
        public int Ordinal
        {
            get => _ordinal;
            set => SetPropertyValue(nameof(Ordinal), ref _ordinal, value);
        }

        [Persistent("PLUGINGUID")]
        public Guid PluginGuid
        {
            get => _pluginGuid;
            set => SetPropertyValue(nameof(PluginGuid), ref _pluginGuid, value);
        }

        [Persistent("RECHERCHEMODE")]
        public bool RechercheMode
        {
            get => _rechercheMode;
            set => SetPropertyValue(nameof(RechercheMode), ref _rechercheMode, value);
        }

        [Persistent("TABLENAME"), Size(255)]
        public string TableName
        {
            get => _tableName;
            set => SetPropertyValue(nameof(TableName), ref _tableName, value);
        }

        [Persistent("USERS"), DbType("nvarchar(max)")]
        public string Users
        {
            get => _users;
            set => SetPropertyValue(nameof(Users), ref _users, value);
        }

        /// <summary>
        /// The constructor writes the four flags straight to their fields, bypassing the setters,
        /// so these defaults raise no change notification. IsActive, NewMode, EditMode and
        /// RechercheMode start true. Ordinal starts at 0, and both Guids start as Guid.Empty.
        /// </summary>
        public InputMaskRule(Session session)
            : base(session)
        {
            _isActive = true;
            _newMode = true;
            _editMode = true;
            _rechercheMode = true;
        }
    }
}
