using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Commands.Classes;
using ValnoRo.Database;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using DevExpress.Data.Filtering;

namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Factory and dialog services for grids that need visual components, kept apart from the
    /// non-visual controller.
    /// </summary>
    public interface IGridControllerUI
    {
        // Generic purpose only for mixin-management
        IGridControl CreateGridControl(DataSourceInfo dataSourceInfo, int tableID);
        // Should be create at the GardatraUI, because it is a visual component.
        IGridControl CreateGridControl(string tableLogicalName, int tableID);

        // Gets the configuration pages for a defined Grid
        IEnumerable<IControlConfigPage> GetConfigPages(IGridControl gridControl);

        // Executes a Command, on a defined view state, supported by IAction
        GridCommandBase GetGridCommand(IEnumerable<IGridControl> targets, GridCommandType commandType);
        // Overload taking a data source info
        GridCommandBase GetGridCommand(DataSourceInfo dataSourceInfo, GridCommandType commandType);
        // Executes the give IAction and returns it's given ReturnValue (ok, cancel or canceldelete)
        ReturnValue ExecuteGridCommand(GridCommandBase command);

        // Configurates the Filter, for a defined grid controll.
        void ShowFilterConfiguration(IGridControl gridControl, CriteriaOperator newCritera);
        /// <summary>
        /// Overload opening the filter configuration for a table without a grid control.
        /// </summary>
        void ShowFilterConfiguration(TableInfo table);
        /// <summary>
        /// Same as above, with the dialog owned by the given parent window.
        /// </summary>
        void ShowFilterConfiguration(TableInfo table, IWin32Window parent);

        // Generic interface for GridControl, ColumnChooser
        IColumnChooser GetColumnChooser();
        /// <summary>
        /// The grid view is passed as a plain object, so callers need no reference to the grid
        /// library's view type.
        /// </summary>
        IColumnChooserDialog GetColumChooserDialog(object gridView);
        /// <summary>
        /// Returns a fresh configuration for the named table.
        /// </summary>
        GridConfiguration GetNewGridConfiguration(string tableName);
        /// <summary>
        /// True when the current view failed to load cleanly.
        /// </summary>
        bool ViewHasErrors { get; }

        #region layout management
        // config dialog for layout management config page
        void ShowGridLayoutManagement(IGridControl gridControl);
        // config dialog for layout management config page
        void SaveCurrentGridLayout(IGridControl gridControl);
        // config dialog for layout management config page
        void CreateNewGridLayout(IGridControl gridControl);
        #endregion

        // export grid into file
        bool CanExport { get; }

        #region filter management
        // new config dialog for filter management config page
        List<Filter> NewCreatedFilters { get; set; }
        // deleted filters collection
        List<Filter> DeletedFilters { get; set; }
        // changed filters collection
        List<Filter> ChangedFilters { get; set; }
        #endregion

        /// <summary>
        /// Disables the Group By Box; because this is a general bool, it is provided through an external interface.
        /// </summary>
        bool DisableGrouping(IGridControl gridControl);
    }
}
