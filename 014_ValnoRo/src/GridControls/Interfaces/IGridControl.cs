/*
 * Defines the grid control contract plus enums for visual state and display mode. A grid is bound
 * through Bind and Unbind or through DataSource and DataMember. It describes its source via
 * DataSourceInfo and DataSourceDefinitions and raises DataSourceChanged.
 * BeginDataUpdate/EndDataUpdate and BeginUpdate/EndUpdate come as pairs around batch changes, and
 * SetGridRecord takes a record ID as an object.
 */
using System;
using System.Windows.Forms;
using ValnoRo.GridControls.Classes;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ValnoRo.GridControls.Events;
using ValnoRo.Settings.UserControlConfig.BusinessObjects;
using System.Collections.Generic;
using ValnoRo.ViewManager.Interfaces;

namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Normal is 0; the other two states mark a grid with no focused row or with full-text search
    /// disabled.
    /// </summary>
    public enum GridVisualState
    {
        Normal,
        NoFocusedRow,
        FullTextSearchDisabled
    }

    /// <summary>
    /// Normal is the third member (value 2), so default(GridDisplayMode) is InsideView, not Normal.
    /// </summary>
    public enum GridDisplayMode
    {
        InsideView,
        InsideDialog,
        Normal,
        ColumnsOnly,
        OneFrame,
        Scrollable
    }

    public interface IGridControl
    {
        Guid ID { get; set; }
        string ViewControlIdentifier { get; set; }
        string Name { get; set; }
        string MasterControlName { get; set; }
        string Caption { get; set; }

        object DataSource { get; set; }
        string DataMember { get; set; }

        string TableLogicalName { get; }
        int TableID { get; }

        GridVisualState VisualState { get; set; }
        bool EditMode { get; set; }

        GridConfiguration Configuration { get; set; }

        bool IsSupported { get; }

        bool RequiresOwnDataSource { get; set; }

        DataSourceInfo DataSourceInfo { get; set; }
        IEnumerable<DataSourceDefinition> DataSourceDefinitions { get; }
        DataSourceDefinition ActiveDataSourceDefinition { get; set; }

        event DataSourceChangedEventHandler DataSourceChanged;

        void Bind(object dataSource, string dataMember);
        void Unbind();

        void Init();
        void BeginDataUpdate();
        void EndDataUpdate();
        void BeginUpdate();
        void EndUpdate();
        void Cleanup();
        void RefreshData();
        void ReloadCurrentRecord();

        void SetDataSourceDefinitions(IEnumerable<DataSourceDefinition> dataSourceDefinitions);
        void DoFinalize();
        void SetGridRecord(Object id);
        void DisableGroupping();

        bool IsFullTextSearchFocused { get; }
        bool IsAutofilterRowFocused { get; }

        bool SetDragDropState(bool enableDragDrop);
        /// <summary>
        /// The three DragEventHandler arguments cover drop, enter and over. removeHandlers selects
        /// whether they are removed rather than added, and the method reports a bool result.
        /// </summary>
        bool SetDragDropHandlers(bool removeHandlers, DragEventHandler dragDropHandler, DragEventHandler dragEnterHandler, DragEventHandler dragOverHandler);
    }
}
