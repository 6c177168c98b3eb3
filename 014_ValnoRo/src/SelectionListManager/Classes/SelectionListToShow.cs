/*
 * Wraps one SelectionListDictionary record for display in controls, given directly or found by
 * name in the system database. NameToSave produces the "UserLevelName,LogicalName" form that the
 * string constructor accepts, so a saved name finds the same list again. When no list was found,
 * NameToSave and ToString return empty text and ListId returns -1.
 */
using System.Linq;
using ValnoRo.Database;
using DevExpress.Xpo;
using CriteriaOperator = DevExpress.Data.Filtering.CriteriaOperator;

namespace ValnoRo.SelectionListManager.Classes
{
    /// <summary>
    /// Klasse zum Anzeigen einer Selektionsliste in Steuerelementen
    /// </summary>
    public class SelectionListToShow
    {
        #region Members
        private readonly SelectionListDictionary _selectionList = null;
        #endregion

        #region Constructors

        public SelectionListToShow(string selectionListName)
        {
            // Null, empty or whitespace names skip the database query and leave the wrapper empty.
            if (string.IsNullOrWhiteSpace(selectionListName))
            {
                _selectionList = null;
                return;
            }
            // Every list except the one with LogicalName 'ZIPs' is loaded, and the name match
            // below runs in memory, taking the first hit.
            var selectionLists = new XPCollection<SelectionListDictionary>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                                                                               , CriteriaOperator.Parse(@"LogicalName != 'ZIPs'"));
            // A comma means the full saved form, e.g. "Admin,Colors" matches UserLevelName "Admin"
            // with LogicalName "Colors"; without a comma only LogicalName is compared.
            if (selectionListName.Contains(','))
            {
                _selectionList =
                    selectionLists.FirstOrDefault(
                        selectionList => string.Format("{0},{1}", selectionList.UserLevelName, selectionList.LogicalName).Equals(selectionListName));
            }
            else
            {
                _selectionList = selectionLists.FirstOrDefault(selectionList => selectionList.LogicalName.Equals(selectionListName));
            }
        }

        public SelectionListToShow(SelectionListDictionary selectionList)
        {
            _selectionList = selectionList;
        }

        #endregion

        #region Properties

        public string NameToSave
        {
            get
            {
                return _selectionList == null
                           ? ""
                           : string.Format("{0},{1}", _selectionList.UserLevelName, _selectionList.LogicalName);
            }
        }

        public int ListId
        {
            get
            {
                if (_selectionList == null)
                    return -1;
                // A LogicalName starting with "UserList" gives its id from the rest of the name,
                // e.g. "UserList12" gives 12, and int.Parse throws if that rest is not an integer;
                // other lists use their record ID.
                return !_selectionList.LogicalName.StartsWith("UserList")
                           ? _selectionList.ID
                           : int.Parse(_selectionList.LogicalName.Replace("UserList", ""));
            }
        }

        #endregion
        #region Methods

        #region public

        public override string ToString()
        {
            return _selectionList == null
                       ? ""
                       : _selectionList.UserLevelName;
        }

        #endregion
        #endregion
    }
}
