/*
 * Keyword definition for text keywords: a user-given name, a description, an input mode and an
 * optional selection list referenced by integer ID. Setting the input mode also switches
 * DmsKeywordType between FixText and DynamicText. The selection list is looked up in the system
 * database on each read rather than stored as an object.
 */
using ValnoRo.Database;
using ValnoRo.Database.Schema;
using DevExpress.Xpo;
using System.Linq;

namespace ValnoRo.DocumentManagement
{
    [MapInheritance(MapInheritanceType.ParentTable)]
    public class DmsKeywordDefText : DmsKeywordDef
    {
        #region xpo properties
        private string _NameText;
        public string NameText
        {
            get
            {
                return _NameText;
            }
            set
            {
                SetPropertyValue(nameof(NameText), ref _NameText, value);
            }
        }

        private string _Description;
        [DbType("nvarchar(max)")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue(nameof(Description), ref _Description, value);
            }
        }
        #endregion
        #region normal properties
        public override string Name
        {
            get
            {
                return NameText;
            }
        }

        public enum InputType
        {
            NoInput = 0,

            FreeInput = 1,

            SelectionList = 2,

            SelectionListOnly = 3
        }

        private InputType _TextInputType;

        public InputType TextInputType
        {
            get
            {
                return _TextInputType;
            }
            set
            {
                SetPropertyValue(nameof(TextInputType), ref _TextInputType, value);
                // Keeps DmsKeywordType in step with the mode. NoInput gives FixText, and any other
                // value, e.g. SelectionList, gives DynamicText. Only this setter updates the type,
                // so writing _TextInputType directly would leave the two out of step.
                if(value == InputType.NoInput)
                {
                    DmsKeywordType = DmsKeywordType.FixText;
                }
                else
                {
                    DmsKeywordType = DmsKeywordType.DynamicText;
                }
            }
        }

        /// <summary>
        /// The SelectionListDictionary setter writes 0 here when given null.
        /// </summary>
        private int _SelectionListID;
        public int SelectionListID
        {
            get
            {
                return _SelectionListID;
            }
            set
            {
                SetPropertyValue(nameof(SelectionListID), ref _SelectionListID, value);
            }
        }

        [NonPersistent]
        public SelectionListDictionary SelectionListDictionary
        {
            get
            {
                // Builds a new collection on the system database unit of work at each read, not on
                // this object's session. Returns null when no entry has this SelectionListID.
                return new XPCollection<SelectionListDictionary>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB).Where(c => c.ID == SelectionListID).FirstOrDefault();
            }
            set
            {
                if (value == null)
                {
                    SelectionListID = 0;
                }
                else
                {
                    // Sets SelectionListID through its property, so the change is tracked.
                    SelectionListID = value.ID;
                }
            }
        }

        #endregion

        public DmsKeywordDefText(Session session)
            : base(session)
        {
        }     
    }
}
