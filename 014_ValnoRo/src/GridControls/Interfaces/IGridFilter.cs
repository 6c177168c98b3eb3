/*
 * Declares the filtering contract of a grid: the active DevExpress criteria as an object and as a
 * string, events for filter, auto-filter, full-text, column and reload changes, saving and
 * restoring the filter layout, and entry points for applying filters and searches.
 */
using System.Collections.Generic;
using System.IO;
using ValnoRo.Filters.Interfaces;
using ValnoRo.GridControls.Events;

namespace ValnoRo.GridControls.Interfaces
{
    public interface IGridFilter
    {
        DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria { get; }
        string ActiveFilterCriteriaAsString { get; }
        /// <summary>
        /// Flag that callers set to control whether FilterChanged is raised.
        /// </summary>
        bool FilterChangedEventsEnabled { get; set; }

        DevExpress.Data.Filtering.CriteriaOperator PredefinedDataSourceFilter { get; set; }

        event FilterChangedEventHandler FilterChanged;
        event FilterChangedEventHandler OnToggleLastQueryFilter;
        event AutoFilterChangedEventHandler AutoFilterChanged;
        event FullTextSearchChangedEventHandler FullTextFilterChanged;
        event ColumnFilterChangedEventHandler ColumnFilterChanged;
        event FilterPanelActivateFilterEventHandler FilterpanelActivateFilterChanged;

        event FilterReloadEventHandler FilterReload;

        /// <summary>
        /// makeVisibleFilters holds filters shown in the filter panel even when they do not match
        /// the grid's data source info.
        /// </summary>
        void InitFilters(IEnumerable<IFilter> filters, bool keepLayout, IEnumerable<IFilter> makeVisibleFilters);
        void SetFilterLayout(MemoryStream stream);
        void SetFilterLayout(string filterXMLFile);
        object GetFilterLayout();
        string GetFilterLayoutAsString();

        /// <summary>
        /// The four overloads accept a criteria string, a CriteriaOperator, a numeric filter id or
        /// an IFilter; only the first two take addToExisting.
        /// </summary>
        void ApplyGridFilter(string filterCriteria, bool addToExisting);
        void ApplyGridFilter(DevExpress.Data.Filtering.CriteriaOperator criteria, bool addToExisting);
        void ApplyGridFilter(int filterID);
        void ApplyGridFilter(IFilter filter);
        void ToggleActiveFilter(bool activate);

        void TurnLastQueryOn();
        void TurnLastQueryOff();

        void StartIncrementalSearch(string columnName, string searchCriteria);

        void SetAutoFilter(DevExpress.Data.Filtering.CriteriaOperator activeFilterCriteria, Dictionary<string, string> autoFilterColumns);

        void SetFulltextSearch(string fulltextCritera);

        bool IsFullTextSearchFocused { get; }
        string FullTextSearchFilter { get; }
        bool IsAutofilterRowFocused { get; }

        IEnumerable<string> GetFilterColumns();
        void SetFindFilterColumns(IEnumerable<string> findFilterCols);
    }
}
