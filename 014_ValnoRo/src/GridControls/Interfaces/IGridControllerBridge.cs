using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;

namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Calls the grid controller makes back into the hosting view layer, keyed by data source info
    /// rather than by grid control.
    /// </summary>
    public interface IGridControllerBridge
    {
        // set current row with the given row id to the given data source
        void SetCurrentGardatraRecord(DataSourceInfo dataSourceInfo, object id);

        // used in TableIndex.Next() and TableIndex.Previous()
        bool CanChangeTablePosition(DataSourceInfo dataSourceInfo);

        // pass doubleclick event to registered handlers
        void OnItemDoubleClick(DataSourceInfo dataSourceInfo, object id);

        // passes the key pressed event to registered listeners.
        void OnKeyPressed(GridKeyPressedEventArgs args);

        // registers event handler for record changes events
        void RegisterForChangeEvents(DataSourceInfo dataSourceInfo);
        // unregisters event handler for record changes events
        void UnregisterChangeEvents();

        // used in RegisterDataSource to store DataSourceInfo's for each used TableId.
        void RegisterTableUsage(DataSourceInfo dataSourceInfo);
        // Unloads one reference count internaly
        void UnRegisterTableUsage(DataSourceInfo dataSourceInfo);

        // used in RegisterDataSource to create a connection between child and parent.
        void SetDataSourceParent(DataSourceInfo child, DataSourceInfo parent);

        // query specified data source
        void DoManualQuery(DataSourceInfo dataSourceInfo);

        // adds the specified data record to the data source, add it to the query 
        // if necessary, and updates the result
        void AddToQuery(DataSourceInfo dataSourceInfo, object id);

        // removes the specified data record from the data source, removes it from
        // the query if necessary, and updates the result count
        void RemoveFromQuery(DataSourceInfo dataSourceInfo, object id);

        // raised when a filter change event is received for a specific table
        void SetFilterChanged(string tableName, bool filterEnabled);
        
        /// <summary>
        /// Gets how the filter of the ViewManager gets restored when the a GridControl of the 
        /// GridControler is added to the Form of the ViewManager
        /// </summary>
        FilterRestoreMode GetFilterRestoreMode();

        /// <summary>
        /// Returns whether the loading panel is used or not.
        /// </summary>
        bool IsDataLoadingPanelDisabled();
    }
}
