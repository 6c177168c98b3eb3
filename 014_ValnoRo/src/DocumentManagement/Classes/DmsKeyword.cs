
/*
 * Stores one keyword entry in DMS_KEYWORDS: a name and value pair that may point to a
 * DmsKeywordDef and belongs to a DmsPendingDocument through the association it shares with
 * DmsPendingDocument.DmsKeywords. The name is read from the linked definition when one is set. The
 * value is cut to the 255-character column size when it is assigned.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using ValnoRo.DocumentManagement.BusinessObjects;
using ValnoRo.DocumentManagement.Classes;
using ValnoRo.Database.Schema;

namespace ValnoRo.DocumentManagement.Classes
{
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent("DMS_KEYWORDS")]
    public class DmsKeyword : XPLiteObject
    {
        #region fields

        #region variablen

        // Fields...
        private int _Id = 0;
        private string _KeywordName;
        private string _Value;

        private DmsKeywordDef _KeywordDef;

        private DmsPendingDocument _PendingDocument;
        #endregion

        #endregion

        #region properties

        [Key(true), Persistent("ID")]
        public int ID 
        { 
            get => _Id; 
            set => SetPropertyValue(nameof(ID), ref _Id, value); 
        }

        [Size(255), Persistent("KeywordName")]
        public string KeywordName
        {
            get
            {
                // When a definition is linked, its Name is returned instead of the stored
                // KeywordName, so a name set through the setter can be seen only while KeywordDef
                // is null.
                if(_KeywordDef != null)
                {
                    return KeywordDef.Name;
                }
                
                return _KeywordName;
            }

            set => SetPropertyValue(nameof(KeywordName), ref _KeywordName, value);
        }
        
        [Size(255)]
        [Persistent("KeywordValue")]
        public string KeywordValue
        {
            get
            {
                return _Value;
            }
            set
            {
                var newValue = value;
                // The value is trimmed to match Size(255). For example, a 300-character string
                // keeps its first 255 characters, while null and empty strings pass through
                // unchanged.
                if (!string.IsNullOrEmpty(newValue) && newValue.Length > 255)
                {
                    newValue = newValue.Substring(0,255);
                }
                SetPropertyValue("KeywordValue", ref _Value, newValue);
            }
        }

        [Association("KeywordDef-DmsKeywords")]
        public DmsKeywordDef KeywordDef
        {
            get => _KeywordDef;
            set => SetPropertyValue(nameof(KeywordDef), ref _KeywordDef, value);
        }

        /// <summary>
        /// This reference and DmsPendingDocument.DmsKeywords share one association name, so XPO
        /// keeps both ends in step when either one changes.
        /// </summary>
        [Association("PendingDocument-Keywords")]
        public DmsPendingDocument PendingDocument
        {
            get => _PendingDocument;
            set => SetPropertyValue(nameof(PendingDocument), ref _PendingDocument, value);
        }

        #endregion

        #region constructors

        public DmsKeyword(Session session)
            : base(session)
        {
        }


        #endregion

        #region methods

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }

        #endregion

    }
}
