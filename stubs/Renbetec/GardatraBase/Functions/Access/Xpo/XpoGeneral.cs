// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Xpo): the record the CRM
// currently shows for a table, reached through the host's container services.
namespace Renbetec.GardatraBase.Functions.Access.Xpo
{
    using System;
    using System.Linq;
    using ValnoRo;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.GridControls.Classes;
    using ValnoRo.GridControls.Interfaces;

    public static class XpoGeneral
    {
        /// <summary>
        /// The current record of the table's default view, or of the grid of that name; null when
        /// the host shows none.
        /// </summary>
        public static XpoViewData GetCurrentViewData(string tableName, string gridName = null)
        {
            var gridController = GardatraMain.Container.ResolveType<IGridController>();
            DataSourceInfo dataSourceInfo = string.IsNullOrWhiteSpace(gridName)
                ? gridController.GetDefaultDataSourceInfo(tableName)
                : gridController.GetRegisteredGridControls()
                    .FirstOrDefault(g => g.Name == gridName && string.Equals(g.TableLogicalName, tableName, StringComparison.OrdinalIgnoreCase))?.DataSourceInfo;
            if (dataSourceInfo == null)
            {
                return null;
            }

            ICurrentViewData record = GardatraMain.Container.ResolveType<IDatabaseViewModel>().GetViewRecord(dataSourceInfo.ID);
            return record == null ? null : new XpoViewData(record);
        }

        /// <summary>Selects the record in the data source; with reload the table's grids are reloaded focused on it.</summary>
        public static void RefreshView(int dataSourceIndex, string tableName, int recordId, bool reload)
        {
            if (reload)
            {
                GardatraMain.Container.ResolveType<IGridController>().ReloadTableDataSources(tableName, recordId);
            }

            GardatraMain.Container.ResolveType<IDatabaseViewModel>().SetCurrentRecord(dataSourceIndex, recordId);
        }
    }
}
