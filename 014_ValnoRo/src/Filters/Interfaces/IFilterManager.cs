/*
 * Contract for looking up filters per table. Results come either as IFilter lists or as XPO
 * XPCollection<Filter>, and a table can be named by ID, name, TableInfo or grid control. The
 * manager also keeps a last-query filter for each DataSourceInfo: SetLastQueryFilter sets them,
 * the GetLastQuery methods read them back, and ClearLastQueryFilters clears them. LastQueryChanged
 * is the event for changes to them.
 */
using System.Collections.Generic;
using ValnoRo.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.Filters.Events;

namespace ValnoRo.Filters.Interfaces
{
    public interface IFilterManager
    {
        event LastQueryChangedEventHandler LastQueryChanged;
        IEnumerable<IFilter> GetFilters(string tableName, string scope, bool includeLastQueryFilter);
        IEnumerable<IFilter> GetFilters(int tableID, string scope, bool includeLastQueryFilter);
        IEnumerable<IFilter> GetFilters(TableInfo table, string scope, bool includeLastQueryFilter);
        /// <summary>
        /// Unlike the other three GetFilters overloads, the grid-control overload has no
        /// includeLastQueryFilter parameter.
        /// </summary>
        IEnumerable<IFilter> GetFilters(IGridControl gridControl, string scope);

        /// <summary>
        /// includeLastQueryFilter is optional and is false when the caller leaves it out.
        /// </summary>
        IEnumerable<IFilter> GetCurrentUserFilters(string tableName, bool includeLastQueryFilter = false);

        XPCollection<Filter> GetFilterXPCollection(int tableID, string scope);
        XPCollection<Filter> GetFilterXPCollection(string tableName, string scope);
        XPCollection<Filter> GetFilterXPCollection(TableInfo table, string scope);
        XPCollection<Filter> GetFilterXPCollection(IGridControl gridControl, string scope);
        /// <summary>
        /// In these UnitOfWork overloads, the caller passes the XPO session that the collection is
        /// loaded in, instead of leaving the choice to the manager.
        /// </summary>
        XPCollection<Filter> GetFilterXPCollection(UnitOfWork unitOfWork, int tableID, string scope);
        XPCollection<Filter> GetFilterXPCollection(UnitOfWork unitOfWork, string tableName, string scope);
        XPCollection<Filter> GetFilterXPCollection(UnitOfWork unitOfWork, TableInfo table, string scope);

        IFilter GetFilter(int filterID);


        /// <summary>
        /// Defines the last query filter for all given dataSourceInfos.
        /// </summary>
        /// <param name="lastQueryItems"></param>
        void SetLastQueryFilter(IEnumerable<ILastQueryItem> lastQueryItems);

        IFilter GetLastQueryFilter(DataSourceInfo dataSourceInfo);
        IFilter GetLastQueryFilter(string tableName);

        IEnumerable<ILastQueryItem> GetLastQueryItems();

        IEnumerable<ILastQueryItem> GetAllQueryItems();

        /// <summary>
        /// Creates an IFilter from a table ID, caption, scope and criteria.
        /// </summary>
        IFilter GetNewFilterItem(int tableID, string caption, string scope, CriteriaOperator criteria);

        IEnumerable<IFilter> GetDefaultFilters(string tableName);

        void ClearLastQueryFilters();
    }

    /// <summary>
    /// Read-only pairing of a DataSourceInfo with its last-query filter. This is the item type
    /// passed to SetLastQueryFilter and returned by GetLastQueryItems and GetAllQueryItems.
    /// </summary>
    public interface ILastQueryItem
    {
        DataSourceInfo DataSourceInfo { get; }
        IFilter LastQueryFilter { get; }
    }
}
