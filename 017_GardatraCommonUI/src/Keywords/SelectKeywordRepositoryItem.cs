/*
 * Turns a search lookup editor into a grouped keyword picker for one table and, optionally, one
 * record. Init stores the table and record and configures the grid view. It then builds
 * KeywordsSelectionHelper rows (recently used, keyword sets, then all keywords), filters them and
 * binds the result as DataSource, also keeping it in InitialKeywordsList. RefilterKeywords reuses
 * the stored table and record to filter a list again, and it is the only path that turns on the
 * filter keeping just keywords with children. The editor text shows each row's KeywordHierarchy,
 * while the dropdown groups rows by Group and searches Caption.
 */
using System.Collections.Generic;
using System.Linq;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.Repository;

namespace Gardatra.CommonUI.Keywords
{
    public class SelectKeywordRepositoryItem : RepositoryItemSearchLookUpEdit
    {
        private int _tableId;
        private object _recordId;
        private bool _notDirectSelected;
        private bool _showKeywordSets;

        /// <summary>
        /// After Init this is the same list object as DataSource, so filtering it in place changes
        /// the bound rows.
        /// </summary>
        public List<KeywordsSelectionHelper> InitialKeywordsList;


        public override bool IsFilterLookUp => false;

        public void Init(int tableId, object recordId = null, bool showKeywordSets = false )
        {
            _tableId = tableId;
            _recordId = recordId;
            // Reset so that Init never applies the children-only filter; only RefilterKeywords
            // sets it.
            _notDirectSelected = false;
            _showKeywordSets = showKeywordSets;

            SetViewOptions();
            // The order matters: filtering needs the full list so that recent entries can hide
            // their duplicates in the stock group.
            var sorted = GetKeywords(tableId, showKeywordSets);
            FilterKeywordList(sorted, _tableId, _recordId);
            InitialKeywordsList = sorted;

            DataSource = sorted;
            DisplayMember = "KeywordHierarchy";
        }

        /// <summary>
        /// Rows are added in three passes. First comes the current user's usage history for this
        /// table, then the table's keyword sets when requested, then every keyword from GetKeywords
        /// without a table filter.
        /// </summary>
        private static List<KeywordsSelectionHelper> GetKeywords(int tableId, bool showKeywordSets)
        {
            var listSelectionHelper = new List<KeywordsSelectionHelper>();
            IKeywordManager keywordManager = GardatraMain.Container.ResolveType<IKeywordManager>();

            var list = keywordManager.GetKeywordUsageHistoryEntrys(GardatraMain.GardatraStatusInfo.CurrentUserShortName).Where(i => i.TableId == tableId).ToList();
            list.ForEach(i =>
            {
                listSelectionHelper.Add(new KeywordsSelectionHelper(keywordManager)
                { GroupMode = KeywordsSelectionHelper.KeywordGroupMode.Recent, Keyword = i.Keyword });
            });

            if (showKeywordSets)
            {
                keywordManager.GetKeywordSets(tableId).ForEach(i =>
                {
                    listSelectionHelper.Add(new KeywordsSelectionHelper(keywordManager)
                    { GroupMode = KeywordsSelectionHelper.KeywordGroupMode.KeywordSet, KeywordSet = i });
                });
            }

            var keywordList = keywordManager.GetKeywords();

            keywordList.ToList().ForEach(i =>
            {
                listSelectionHelper.Add(new KeywordsSelectionHelper(keywordManager)
                { GroupMode = KeywordsSelectionHelper.KeywordGroupMode.Keywords, Keyword = i });
            });

            return listSelectionHelper;
        }

        private void FilterKeywordList(List<KeywordsSelectionHelper> listSelectionHelper, int tableId, object recordId)
        {
            // A keyword in the recent group is dropped from the stock group, so it is listed once.
            // Example: recent holds ID 7 and stock holds 7 and 9; the stock row for 7 is removed
            // and 9 stays.
            listSelectionHelper
                .Remove(i => (i.GroupMode == KeywordsSelectionHelper.KeywordGroupMode.Keywords &&
                              listSelectionHelper.Any(li => li.GroupMode == KeywordsSelectionHelper.KeywordGroupMode.Recent &&
                                                            li.Keyword.ID == i.Keyword.ID))
                           );

            IKeywordManager keywordManager = GardatraMain.Container.ResolveType<IKeywordManager>();

            // Without a record id nothing counts as assigned. With one, every row whose keyword is
            // in the assigned collection is removed; keyword set rows have no Keyword and stay.
            if (recordId != null)
            {
                var assignedKeywords = keywordManager.GetAssigned(tableId, recordId);
                listSelectionHelper.Remove(i => i.Keyword != null && assignedKeywords.Contains(i.Keyword));
            }

            // Keeps only rows whose keyword has at least one direct child; keyword set rows are
            // kept. Rows are gathered first and removed after the loop, because removing from a
            // List while enumerating it throws.
            if (_notDirectSelected)
            {
                try
                {
                    var listToRemove = new List<KeywordsSelectionHelper>();
                    foreach (var selectionHelper in listSelectionHelper)
                    {
                        if (selectionHelper.Keyword != null)
                        {
                            XPCollection<Keyword> subKeywords = keywordManager.GetDirectChildrenFromKeyword(selectionHelper.Keyword);
                            if (subKeywords.Count == 0)
                                listToRemove.Add(selectionHelper);
                        }
                    }
                    foreach (var keyword in listToRemove)
                    {
                        listSelectionHelper.Remove(keyword);
                    }
                }
                catch (System.Exception ex)
                {
                    // A failure inside the first loop leaves the list unchanged, since removal
                    // only starts after it. The error is logged and not rethrown.
                    GardatraMain.Logger.Error("Error in FilterKeywordList", ex);
                }
            }
        }

        private void SetViewOptions()
        {
            // Makes the dropdown a read-only list: editing, column moving, filtering, sorting and
            // the menus are turned off.
            View.OptionsBehavior.AutoExpandAllGroups = true;
            View.OptionsBehavior.Editable = false;

            View.OptionsCustomization.AllowColumnMoving = false;
            View.OptionsCustomization.AllowFilter = false;
            View.OptionsCustomization.AllowSort = false;

            // The find panel is always shown and searches only the Caption column, 500 ms after
            // typing stops.
            View.OptionsFind.AlwaysVisible = true;
            View.OptionsFind.FindDelay = 500;
            View.OptionsFind.FindFilterColumns = "Caption";
            View.OptionsFind.ShowClearButton = false;
            View.OptionsFind.ShowCloseButton = false;
            View.OptionsFind.ShowFindButton = false;

            View.OptionsMenu.EnableColumnMenu = false;
            View.OptionsMenu.EnableFooterMenu = false;
            View.OptionsMenu.EnableGroupPanelMenu = false;
            View.OptionsMenu.ShowAutoFilterRowItem = false;

            View.OptionsSelection.EnableAppearanceFocusedCell = false;

            View.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            View.OptionsView.ShowDetailButtons = false;
            View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            View.OptionsView.ShowGroupExpandCollapseButtons = false;
            View.OptionsView.ShowGroupPanel = false;
            View.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            View.OptionsView.ShowIndicator = false;
            View.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            // Group rows show the group value, i.e. the Group text, followed by its summary text.
            View.GroupFormat = "[#image]{1} {2}";

            DevExpress.XtraGrid.Columns.GridColumn gridColGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn gridColCaption = new DevExpress.XtraGrid.Columns.GridColumn();

            // 
            // gridColGroup
            // 
            gridColGroup.Caption = "Gruppe";
            gridColGroup.FieldName = "Group";
            gridColGroup.Name = "gridColGroup";
            gridColGroup.OptionsColumn.AllowIncrementalSearch = false;
            gridColGroup.Visible = true;
            gridColGroup.VisibleIndex = 0;
            // 
            // gridColHierarchy
            // 
            gridColHierarchy.Caption = "Hierarchie";
            gridColHierarchy.FieldName = "KeywordHierarchy";
            gridColHierarchy.Name = "gridColHierarchy";
            gridColHierarchy.Visible = true;
            gridColHierarchy.VisibleIndex = 0;
            // 
            // gridColCaption
            // 
            gridColCaption.Caption = "Stichwort";
            gridColCaption.FieldName = "Caption";
            gridColCaption.Name = "gridColCaption";
            gridColCaption.Visible = true;
            gridColCaption.VisibleIndex = 1;
            ShowFooter = false;

            ShowClearButton = false;

            View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                    gridColGroup,
                    gridColHierarchy,
                    gridColCaption});

            // Rows are sorted by hierarchy text within each group. Grouping by the Group column
            // collects them under their headings, and AutoExpandAllGroups with no expand buttons
            // keeps every group open.
            View.SortInfo.Add(gridColHierarchy, DevExpress.Data.ColumnSortOrder.Ascending);
            gridColGroup.Group();
        }

        /// <summary>
        /// Sets the flag only for this one FilterKeywordList call and clears it again afterwards,
        /// so a later Init filters without it. The passed list is changed in place and returned.
        /// The duplicate and assigned filters run on it again as well.
        /// </summary>
        public List<KeywordsSelectionHelper> RefilterKeywords(bool notDirectSelected, List<KeywordsSelectionHelper> listSelectionHelper)
        {
            _notDirectSelected = notDirectSelected;
            FilterKeywordList(listSelectionHelper, _tableId, _recordId);
            _notDirectSelected = false;
            return listSelectionHelper;
        }
    }
}
