/*
 * Replaces the grid filter builder's standard filter control with a CustomFilterEditorControl and,
 * for grids bound to an XPServerCollectionSource, sets up that control's keyword column from the
 * database schema. OnFilterControlCreated swaps the control in after copying the existing
 * control's filter columns, and the constructor then finds the logical table from the bound
 * class's table name and passes it to InitKeywordColumn.
 */
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.Xpo;
using System;

namespace Gardatra.CommonUI.CustomFilterEditorControl {
    public class CustomFilterBuilder:FilterBuilder {
        CustomFilterEditorControl _filterEditorControl = null;
        public CustomFilterEditorControl CurrentCustomFilterEditorControl {
            get { return _filterEditorControl; }
        }
        public CustomFilterBuilder(FilterColumnCollection columns, IDXMenuManager manager, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, ColumnView view, FilterColumn fColumn)
            :base(columns, manager, lookAndFeel, view, fColumn) {
            // The cast yields a control only if OnFilterControlCreated has already swapped one in;
            // otherwise keyword setup is skipped.
            _filterEditorControl = fcMain as CustomFilterEditorControl;
            if (_filterEditorControl != null) {
                var xpSource = view.GridControl.DataSource as XPServerCollectionSource;
                if (xpSource != null) {
                    // The third underscore-separated segment is taken as the logical name, so
                    // "A_B_Orders" gives "Orders"; names with fewer than three segments are
                    // skipped.
                    var nameParts = xpSource.ObjectClassInfo.TableName.Split(new char[] { '_' });
                    if (nameParts.Length >= 3) {
                        var logicalTableName = nameParts[2];
                        var table = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByLogicalName(logicalTableName);
                        if (table != null) {
                            _filterEditorControl.InitKeywordColumn(table);
                        }
                    }

                }
                
            }
        }
        protected override void OnFilterControlCreated(IFilterControl filterControl) {
            base.OnFilterControlCreated(filterControl);
            var filterEditorControl = new CustomFilterEditorControl();
            // Stays null when fcMain is neither a FilterControl nor a FilterEditorControl, and
            // Init then receives null.
            FilterColumnCollection columns = null;
            var fc = fcMain as FilterControl;
            if (fc != null) {
                columns = fc.FilterColumns;
            } else {
                var fec = fcMain as FilterEditorControl;
                if (fec != null) {
                    columns = fec.FilterColumns;
                }
            }
            filterEditorControl.Init(columns, FilterControlAllowAggregateEditing.No, false, true, false);
            // The columns must be read above, before the old control is disposed and dropped.
            fcMain.Dispose();
            fcMain = filterEditorControl;
        }
    }

    
}
