/*
 * Keyword definition whose value comes from a database field. It adds a second FieldInfo link and
 * a route text to the shared parent table, and it is marked FieldValue when created.
 */
using ValnoRo.Database.Schema;
using DevExpress.Xpo;

namespace ValnoRo.DocumentManagement
{
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class DmsKeywordDefField : DmsKeywordDef
    {
        #region xpo properties

        private FieldInfo _FieldInfo;
        [Association("FieldInfo-KeywordDefFields")]
        public FieldInfo KeywordDefFieldInfo
        {
            get
            {
                return _FieldInfo;
            }
            set
            {
                SetPropertyValue(nameof(KeywordDefFieldInfo), ref _FieldInfo, value);
            }
        }

        private string _Route;
        [DbType("nvarchar(max)")]
        public string Route
        {
            get
            {
                return _Route;
            }
            set
            {
                SetPropertyValue(nameof(Route), ref _Route, value);
            }
        }
        #endregion
        #region normal properties

        public override string Name
        {
            get
            {
                // Expects KeywordDefFieldInfo to be set; the caption comes from that link, not
                // from the base DocumentFieldInfo.
                return _FieldInfo.FullCaption;
            }
        }

        #endregion

        public DmsKeywordDefField(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            // The type is set before base.AfterConstruction assigns the ID.
            this.DmsKeywordType = DmsKeywordType.FieldValue;
            base.AfterConstruction();
        }
    }
}
