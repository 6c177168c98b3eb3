/*
 * Abstract base for keyword definitions; every subclass maps into the same DMS_KEYWORDS_DEF table,
 * and DmsKeywordType tells the kinds apart in the data. A definition can point to a FieldInfo,
 * owns the keywords joined through KeywordDef-DmsKeywords, and each subclass supplies its own
 * display Name. New instances get a fresh Guid, and deleting a definition first deletes its
 * keywords.
 */
using ValnoRo.Database;
using ValnoRo.Database.Schema;
using DevExpress.Xpo;
using System;

namespace ValnoRo.DocumentManagement
{
    [Persistent("DMS_KEYWORDS_DEF"),
    GardatraDatabase(GardatraDatabaseType.Addresses)]
    public abstract class DmsKeywordDef : XPLiteObject
    {
        #region xpo properties

        private Guid _ID;
        [Key(AutoGenerate = true), Persistent("ID")]
        public Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                SetPropertyValue(nameof(ID), ref _ID, value);
            }
        }

        private DmsKeywordType _Type;
        public DmsKeywordType DmsKeywordType
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(DmsKeywordType), ref _Type, value);
            }
        }
        private FieldInfo _DocumentFieldInfo;
        /// <summary>
        /// The association name must match the one on the FieldInfo side for XPO to pair the two
        /// ends.
        /// </summary>
        [Association("FieldInfo-DmsKeywordDefs")]
        public FieldInfo DocumentFieldInfo
        {
            get
            {
                return _DocumentFieldInfo;
            }
            set
            {
                SetPropertyValue(nameof(DocumentFieldInfo), ref _DocumentFieldInfo, value);
            }
        }

        [Association("KeywordDef-DmsKeywords")]
        public XPCollection<Classes.DmsKeyword> DmsKeywords
        {
            get
            {
                return GetCollection<Classes.DmsKeyword>(nameof(DmsKeywords));
            }
        }

        #endregion

        #region normal properties

        [NonPersistent]
        public abstract string Name { get; }

        #endregion

        public DmsKeywordDef(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            // Set through the property so the key is tracked as a change; subclasses assign
            // DmsKeywordType before calling this.
            ID = Guid.NewGuid();
            base.AfterConstruction();
        }

        protected override void OnDeleting()
        {
            // Deletes every keyword in the collection before the definition itself goes, so no
            // keyword is left pointing at a removed definition.
            Session.Delete(DmsKeywords);
            base.OnDeleting();
        }

        protected override void OnSaving()
        {           
            base.OnSaving();
        }
    }
}
