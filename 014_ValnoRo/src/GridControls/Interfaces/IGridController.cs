using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValnoRo.Commands.Classes;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Filters.Classes;
using ValnoRo.Filters.Interfaces;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;

namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Interface of the GardatraGridController.
    /// </summary>
    public interface IGridController
    {
        #region properties
        /// <summary>
        /// Gets user-to-all(!)-tables grid settings.
        /// </summary>
        /// <seealso cref="SystemSettings">Gets user-specific grid settings.</seealso>
        GridControllerSettings SystemSettings { get; }

        /// <summary>
        /// Gets user-specific grid settings.
        /// </summary>
        /// <seealso cref="SystemSettings">Gets user-to-all(!)-tables grid settings.</seealso>
        GridControllerUserSettings UserSettings { get; }

        /// <summary>
        /// Gets if the grid view has been created.
        /// </summary>
        /// <seealso cref="ViewCreated">Notifies when the view was created.</seealso>
        bool IsViewCreated { get; }

        /// <summary>
        /// Gets or sets the name of the currently used grid view.
        /// </summary>
        /// <seealso cref="ViewCreated">Notifies when the view was created.</seealso>
        string ViewName { get; set; }

        /// <summary>
        /// Gets if the current query is on.
        /// </summary>
        /// <seealso cref="TurnQueryOff()">Toggles the query off.</seealso>
        /// <seealso cref="TurnQueryOn()">Toggles the query on.</seealso>
        /// <seealso cref="ToggleQuery(bool)">Toggles the query.</seealso>
        bool IsQueryOn { get; }

        /// <summary>
        /// Gets or sets the <see cref="FilterRestoreMode"/>.
        /// </summary>
        FilterRestoreMode FilterRestoreMode { get; set; }
        #endregion

        #region events
        /// <summary>
        /// Occurs when the current record of a grid has changed.
        /// </summary>
        event RecordChangedEventHandler RecordChanged;

        /// <summary>
        /// Occurs when the data source of a grid has changed.
        /// </summary>
        event DataSourceChangedEventHandler GridDataSourceChanged;

        /// <summary>
        /// Occurs before the grid removes its child controls.
        /// </summary>
        /// <seealso cref="BeforeGridRemove">Fires when a grid control is trying to remove itself.</seealso>
        event ControlRemoveEventHandler BeforeGridRemove;

        /// <summary>
        /// Occurs when the grid-view is being created.
        /// </summary>
        /// <seealso cref="ViewCreated">Occurs when the completition of the grid-view-creation.</seealso>
        event EventHandler StartCreateView;

        /// <summary>
        /// Occurs when the grid-view has been created.
        /// </summary>
        /// <seealso cref="StartCreateView">Occurs when the initialization of grid-view-creation.</seealso>
        event EventHandler ViewCreated;
        #endregion

        /// <summary>
        /// Gets all registered grid controls for the specified data source info.
        /// </summary>
        /// <param name="dataSourceInfo">The info of the data source the grid controls use.</param>
        /// <returns>
        /// All registered grid controls operating with the specified data source info 
        /// or <c>null</c>, if no grid control uses the info.
        /// </returns>
        IEnumerable<IGridControl> GetRegisteredGridControls(DataSourceInfo dataSourceInfo);

        /// <summary>
        /// Gets all registered grid controls.
        /// </summary>
        /// <returns>All registered grid controls.</returns>
        IEnumerable<IGridControl> GetRegisteredGridControls();

        /// <summary>
        /// Initializes the grid controller using the grid view specified.
        /// </summary>
        /// <param name="viewName">Name of the grid view to display.</param>
        void BeginInit(string viewName);

        /// <summary>
        /// Initializes the grid controller using the default grid view, but only if grid view is NOT registered for use with a ViewManager.
        /// </summary>
        void EndInit();

        /// <summary>
        /// Registers the grid control and initializes its grid mechanics, if the view has already been created, but not yet initialized.
        /// </summary>
        /// <param name="gridControl">The grid control to register.</param>
        /// <remarks> 
        /// PLEASE NOTE: For the moment, a registration of the grid controller is only needed when controls are create dynamically at runtime. 
        /// For controls created at design time PLEASE USE THE NEW EXTENDER CLASS! IT'S VERY SIMPLE TO USE!
        /// </remarks>
        void Register(IGridControl gridControl);

        /// <summary>
        /// Unregisters the grid control.
        /// </summary>
        /// <param name="gridControl">The grid control to unregister.</param>
        /// <remarks> 
        /// PLEASE NOTE: For the moment, a registration of the grid controller is only needed when controls are create dynamically at runtime. 
        /// For controls created at design time PLEASE USE THE NEW EXTENDER CLASS! IT'S VERY SIMPLE TO USE!
        /// </remarks>
        void Unregister(IGridControl gridControl);

        /// <summary>
        /// Gets the info object of a specific data source.
        /// </summary>
        /// <param name="tableLogicalName">Logical table name for which a justified data source will be selected.</param>
        /// <returns>The data source info of the datasource of a specific grid control.</returns>
        DataSourceInfo GetDataSourceInfo(string tableLogicalName, string filterCriteriaTemplate);

        /// <summary>
        /// Find all data source infos that satisfy the predicate.
        /// </summary>
        /// <param name="match">Decide if a data source info shall be returned.</param>
        /// <returns>All data source infos that matches the predicate.</returns>
        IEnumerable<DataSourceInfo> FindDataSourceInfos(Func<DataSourceInfo, bool> match);

        /// <summary>
        /// Gets the info of the data source by its internal handle.
        /// </summary>
        /// <returns>The data source info of a specific grid control.</returns>
        DataSourceInfo GetDataSourceInfo(int dataSourceHandle);

        /// <summary>
        /// Get the default datasource-info for the specified table
        /// </summary>
        /// <param name="tableName">The logical name of the table</param>
        /// <returns>The default datasource-info for the specified table</returns>
        DataSourceInfo GetDefaultDataSourceInfo(string tableName);

        /// <summary>
        /// Applies the filters to all the grid controls that are bound and have the specified data sources.
        /// </summary>
        /// <param name="dataSourceInfo">The data source info the grid controls shall use.</param>
        /// <param name="makeVisibleFilters">Filters that shall visible in the frage panel even of they do not match the data source info of the grid control.
        /// Note: Predefined filters always matches. All other filter may matches the data source info or are one of the 'makeVisibleFilters'.</param>
        void RefreshFilters(DataSourceInfo dataSourceInfo, IEnumerable<IFilter> makeVisibleFilters);

        /// <summary>
        /// Same as RefreshFilters(GridControlDataSourceInfo dataSourceInfo, IEnumerable&lt;IFilter&gt; addFilters)
        /// except that it doesn't take a DataSourceInfo argument but a grid controls reference and uses the filters
        /// of its currently linked datasource.
        /// </summary>
        /// <param name="gridControl">GridControls reference whose datasource is linked to the filters  that shall be refreshed</param>
        /// <param name="makeVisibleFilters">Filters that shall be visible in the filter panel that probably doesn't match the data source info but shall nevertheless be visible</param>
        void RefreshFilters(IGridControl gridControl, IEnumerable<IFilter> makeVisibleFilters);

        /// <summary>
        /// Retrieves the layout in XML-format of the grid control specified.
        /// </summary>
        /// <param name="gridControl">The grid control whose layout is queried.</param>
        /// <returns>
        /// Layout in XML-format of the grid control specified.
        /// </returns>
        MemoryStream GetGridLayout(IGridControl gridControl);

        /// <summary>
        /// Retrieves filter layout in XML-format of the grid control specified.
        /// </summary>
        /// <param name="gridControl">The grid control whose filter layout is queried.</param>
        /// <returns>
        /// Filter layout in XML-format of the grid control specified.
        /// </returns>
        MemoryStream GetGridFilterLayout(IGridControl gridControl);

        /// <summary>
        /// Saves the layout of the grid control specified.
        /// </summary>
        void SaveGridLayout(IGridControl gridControl);

        /// <summary>
        /// Saves the filter layout of the grid control specified.
        /// </summary>
        void SaveGridFilterLayout(IGridControl gridControl);

        /// <summary>
        /// Deletes the layout of the grid control specified.
        /// </summary>
        /// <param name="gridControl">
        /// The grid control.
        /// </param>
        void DeleteGridLayouts(IGridControl gridControl);

        /// <summary>
        /// Deletes the filter layout of the grid control specified.
        /// </summary>
        /// <param name="gridControl">
        /// The grid control.
        /// </param>
        void DeleteGridFilterLayouts(IGridControl gridControl);

        /// <summary>
        /// Reloads all data of all data sources that are used for displaying data within grid controls.
        /// </summary>
        void ResetBindings();

        /// <summary>
        /// Sets the current record of the grid control that is referred by the data source.
        /// <para>
        /// Which grid control actually is set is determined by the number of active relation entries in the <c>DataSourceRelationHashtable</c>.
        /// Active relation entries define grid controls and their underlying data sources being in a master-detail-relation.
        /// Because of the setting of the current record, succeeding records in other grid controls may be related to a different record
        /// like it was before the setting of the current record. So the currently active such target grid controls display other data 
        /// not before and applying ALL THE RELATIONS (active relation entries holding <c>Relation</c> data, see
        /// <see cref="SQLRelation">SQLRelation</see> for details). 
        /// </para>
        /// For further information regarding data sources and grid controls refer to section <c>*KOMMENTAR ZUM KONZEPT DER GRIDCONTROLS*</c>
        /// in class <c>GardatraGridController</c> or class documentation <see cref="DataSourceInfo">DataSourceInfo</see>.
        /// </summary>
        /// <param name="recordInfo">record info, only (field name, value) pair is relevant / used</param>
        bool SetCurrentRecord(GridRecordInfo recordInfo);

        /// <summary>
        /// Sets the current lookup record of the grid control that is referred by the info.
        /// </summary>
        /// <param name="recordInfo">record info, only (field name, value) pair is relevant / used</param>
        /// <param name="reportRecordChange">Is the record changed reported to registered grids.</param>
        bool SetCurrentRecord(GridRecordInfo recordInfo, bool reportRecordChange);

        /// <summary>
        /// Overload taking a set of options instead of a single flag; returns whether the record
        /// could be made current.
        /// </summary>
        bool SetCurrentRecord(GridRecordInfo recordInfo, SetRecordOption options);
        
        /// <summary>
        /// Gets the current gardatra record of the grid control that is referred by the data source.
        /// </summary>
        /// <param name="dataSourceInfo">data source info, i.e. the datasource the desired grid control uses</param>
        /// <returns>information about current record containing the requested field and its value</returns>
        GridRecordInfo GetCurrentRecord(DataSourceInfo dataSourceInfo);
        /// <summary>
        /// Gets the current record of the grid control that is referred by the data source.
        /// </summary>
        /// <param name="dataSourceInfo">data source info, i.e. the datasource the desired grid control uses</param>
        /// <param name="includeDataObject">Should the data object of the current record be added to the result</param>
        /// <returns>information about current record containing the requested field and its value</returns>
        GridRecordInfo GetCurrentRecord(DataSourceInfo dataSourceInfo, bool includeDataObject);

        /// <summary>
        /// Sets the value of the specified cell in the specified row of the data source.
        /// </summary>
        /// <param name="cellInfo">information about the cell's value to set</param>
        void SetCellValue(GridCellInfo cellInfo);

        /// <summary>
        /// Reloads the data that is presented by the grid controls having the same data source as the 
        /// specified GridControl.
        /// </summary>
        /// <param name="recordInfo">info of the record</param>
        void ReloadRecord(GridRecordInfo recordInfo);

        /// <summary>
        /// Returns the position of the given record inside the given data source.
        /// </summary>
        int GetRecordDataSourceIndex(DataSourceInfo dataSourceInfo, GridRecordInfo recordInfo);

        /// <summary>
        /// Reloads the data that is presented by the grid controls having the same data source as the 
        /// specified GridControl.
        /// </summary>
        /// <param name="dataSourceInfo">Information about the datasource that shall be reloaded.</param>
        void ReloadTableDataSource(DataSourceInfo dataSourceInfo);

        /// <summary>
        /// Reloads all data of all data sources that are of the specified logical name.
        /// </summary>
        /// <param name="tableLogicalName">logical name of the table whose data sources are to be reloaded</param>
        /// <param name="keepFocusedRecords">whether the records currently focused in the controls that
        /// are displaying the reloaded datasources shall be kept or not</param>
        void ReloadTableDataSources(string tableLogicalName, bool keepFocusedRecords);

        /// <summary>
        /// Reloads all data of all data sources that are of the specified logical name and exclude the (source_grid) data source_id.
        /// </summary>
        /// <param name="tableLogicalName">logical name of the table whose data sources are to be reloaded</param>
        /// <param name="keepFocusedRecords">whether the records currently focused in the controls that
        /// are displaying the reloaded datasources shall be kept or not</param>
        /// <param name="excludeDataSourceId">Exclude the (source_grid) data source_id.</param>
        void ReloadTableDataSources(string tableLogicalName, bool keepFocusedRecords, int excludeDataSourceId);

		/// <summary>
		/// Sets focus to specified record
		/// </summary>
		/// <param name="tableLogicalName">logical name of the table to focus</param>
		/// <param name="newFocusId">ID of the requested record</param>
		void ReloadTableDataSources(string tableLogicalName, int newFocusId);
	    /// <summary>
	    /// Stores the criteria of the last query for the data source, which TurnLastQueryOn and
	    /// TurnLastQueryOff later switch between.
	    /// </summary>
	    void SetDataSourceLastQueryCriteria(DataSourceInfo dataSourceInfo, DevExpress.Data.Filtering.CriteriaOperator lastQueryCritera);

        /// <summary>
        /// Reloads the data source using the filter criteria which is set to the datasource
        /// after that sets a new filter criteria, reload data source, and restores the previously set filter criteria.
        /// </summary>
        /// <param name="dataSourceInfo">Infor about the datasource that should be reloaded.</param>
        /// <param name="newFilterCriteria">The new filter criteria.</param>
        void ReloadTableDataSource(DataSourceInfo dataSourceInfo, DevExpress.Data.Filtering.CriteriaOperator newFilterCriteria);

        #region navigation

	    /// <summary>
        /// Moves the cursor to the next record of the datasource that is related to the specific table.
        /// All related grid controls are also moved. Relation information is stored in the datasource
		/// description itself. This code moves to the next record that is inside a user query.
		/// See: MoveNextQueried for additional information.
        /// </summary>
        /// <param name="referenceSourceInfo">The reference datasource info you use.</param>
        bool MoveNext(DataSourceInfo referenceSourceInfo);

        /// <summary>
        /// Moves the cursor to the previous record of the datasource that is related to the specific table.
        /// All related grid controls are also moved. Relation information is stored in the datasource
		/// description itself. This code moves to the previous record that is inside a user query.
		/// See: MovePreviousQueried for additional information.
        /// </summary>
        bool MovePrevious(DataSourceInfo referenceSourceInfo);

        /// <summary>
        /// Moves the cursor to the first record of the datasource that is related to the specific table.
        /// All related grid controls are also moved. Relation information is stored in the datasource
        /// description itself. This code moves to the first record that is inside a user query.
		/// See: MoveNextQueried for additional information.
        /// </summary>
        bool MoveFirst(DataSourceInfo referenceSourceInfo);

        /// <summary>
        /// Moves the cursor to the last record of the datasource that is related to the specific table.
        /// All related grid controls are also moved. Relation information is stored in the datasource
        /// description itself. This code moves to the last record that is inside a user query.
		/// See: MovePreviousQueried for additional information.
        /// </summary>
        bool MoveLast(DataSourceInfo referenceSourceInfo);

        /// <summary>
        /// Moves the cursor to the next record of the datasource that is related to the specific table.
        /// All related grid controls are also moved. Relation information is stored in the datasource
        /// description itself. This code moves to the next record that is inside a user query, regardless
        /// of the active main or sub table.
        /// </summary>
        bool MoveNextQueried();

        /// <summary>
        /// Moves the cursor to the previous record of the datasource that is related to the specific table.
        /// All related grid controls are also moved. Relation information is stored in the datasource
        /// description itself. This code moves to the previous record that is inside a user query, regardless
        /// of the active main or sub table.
        /// </summary>
        bool MovePreviousQueried();
        #endregion

        /// <summary>
        /// Registers a new data source of an existing type sharing the filters of the reference source but having
        /// a different sorting order like the reference source and all the other datasources have.
        /// </summary>
        /// <param name="referenceSourceInfo">info about the datasource the new datasource shall refer to</param>
        /// <param name="sortingInfo">sorting info about sorting order of the datasource</param>
        /// <returns>info of the new datasource that corresponds and refers to the reference source</returns>
        DataSourceInfo RegisterDataSource(DataSourceInfo referenceSourceInfo, SortingInfo sortingInfo);

        /// <summary>
        /// Registers a new data source of an existing type sharing the filter of the reference source but having
        /// a different sorting order like the reference source and all the other datasources have.
        /// </summary>
        /// <param name="referenceSourceInfo">info about the datasource the new datasource shall refer to</param>
        /// <param name="sortingInfo">sorting info about sorting order of the datasource</param>
        /// <param name="forceCreateNew">if true forces the system to create a new datasource, even if there is another that fits</param>
        /// <returns>info of the new datasource that corresponds and refers to the reference source</returns>
        DataSourceInfo RegisterDataSource(DataSourceInfo referenceSourceInfo, SortingInfo sortingInfo, bool forceCreateNew);

        /// <summary>
        /// Unregisters a by RegisterDataSource previously registered data source and releases its memory.
        /// </summary>
        /// <param name="referenceSourceInfo">info about the data source to release</param>
        void UnRegisterDataSource(DataSourceInfo referenceSourceInfo);

        /// <summary>
        /// Unregisters a by RegisterDataSource previously registered data source and releases its memory.
        /// </summary>
        /// <param name="dataSourceIndex">index of the data source to release</param>
        void UnRegisterDataSource(int dataSourceIndex);

        /// <summary>
        /// Updates the RelationHashtable if necessary, when DataSources were changed.
        /// A DataSource replaced by another DataSource can cause that the table-grid-
        /// relations were deleted, because the getDataSource methods return always the
        /// same DataSoure in master views.
        /// </summary>
        /// <param name="oldDataSource">The old DataSource</param>
        /// <param name="newDataSource">The new DataSource</param>
        void UpdateDataSourceRelations(DataSourceInfo oldDataSource, DataSourceInfo newDataSource);

        /// <summary>
        /// Adds the relationship between Datasource
        /// </summary>
        /// <param name="parentDataSource">The parent Datasource</param>
        /// <param name="childDataSource">The child DataSource</param>
        void CreateDataSourceRelation(DataSourceInfo parentDataSource, DataSourceInfo childDataSource);

        ///<summary>
        /// Link two dynamically added grids so that they act on the same data source.
        /// Normally used to link tables that are to be displayed in a hierarchical master-child relationship,
        /// such as Addresses (master) and Contracts (child).
        /// After linking the grids, you can link the filters of the master grid to the relevant records in the child grid.
        /// <example>
        /// In an address list with two control, the Contract table is to be displayed on the left,
        /// Address (detail) table on the right.
        /// <para>
        /// This function links the two tables by
        /// CreateDataSourceRelation(this._contractControl, this._addressControl);
        /// </para>
        /// <para>
        /// Now that the tables are linked, you can refresh the filters for the Contract table in the Contract's control:
        /// RefreshFilters(this._contractControl, AddressFilters.GetCurrentContractFilter(this, currentClientID)),
        /// </para>
        /// The linking call must be made after both tables have been bound.  It is best not to display
        /// the grids until after calling this function, otherwise the tables will be refreshed twice.
        /// </example>
        /// </summary>
        /// <param name="parentGrid">The parent grid.</param>
        /// <param name="childGrid">The child grid.</param>
        void CreateDataSourceRelation(IGridControl parentGrid, IGridControl childGrid);
        
        /// <summary>
        /// Links two grids to the same datasource.
        /// </summary>
        /// <param name="masterControlName">The control nama of the master control.(IGridControl.Name property)</param>
        /// <param name="childControlName">The control name of the child control.(IGridControl.Name property)</param>
        void CreateDataSourceRelation(string masterControlName, string childControlName);
        
        /// <summary>
        /// Sets the sort order to be used by the datasource related to the specified grid control.
        /// </summary>
        /// <param name="referenceSourceInfo">the reference source datasource that uses the grid control whose sort order shall be retrieved</param>
        /// <param name="sortingInfo">sort order to be set</param>
        /// <returns>if successfull</returns>
        bool SetSortOrder(DataSourceInfo referenceSourceInfo, SortingInfo sortingInfo);

		/// <summary>
		/// Refresh the sort order on a specific or all datasources, when the footprint table changes is has to be called
		/// </summary>
		/// <param name="dataSourceInfo">refresh sortorder on a specific datareference, if it's null we reload every table</param>
	    void RefreshSortOrder(DataSourceInfo dataSourceInfo);
	    
		/// <summary>
        /// Retrieves the sort order being used by the datasource related to the specified grid control.
        /// </summary>
        SortingInfo GetCurrentSortInfo(DataSourceInfo referenceSourceInfo);

        /// <summary>
        /// Gets number of records currently available to the datasource.
        /// Note: We have chosen a different approach to keep track of the number of records due to reasons
        /// of efficiency: instead of determining up-to-now number of records on the fly wrt the ISelectRestriction
        /// we only determine the number of records once when fetching the datasource from the ISelectRestriction. If
        /// it is necessary to know whether more records can be fetched from the ISelectRestriction use ApplyMoreData
        /// that does the determination of records on the fly (please use this method only if there is no other way
        /// it may takes some time to finish!!!)
        /// </summary>
        /// <param name="dataSourceInfo">data source info for which the number of records shall be retrieved</param>
        /// <returns>number of records available to the data source</returns>
        int GetRecordCount(DataSourceInfo dataSourceInfo);

		/// <summary>
		/// De-facto the same as GetCurrentRecordCount. We end up here just because we didn't know it better.
		/// We have to create the current count column(CBOBJEKT) in the Layout in VM before first use of the fn,
		/// GetCurrentRecordCount uses it.For now, I want to keep it this way because I'm afraid there might be some
		/// issues with accessing the recordset via SqlBridge.GetData...
		/// </summary>
		/// <param name="dataSourceInfo">Information about the datasource that shall be recalcated.</param>
		/// <param name="recalculate">True if the actual filter should be reloaded from the persistence first.</param>
		/// <returns>The count of datarecords inside a datasource</returns>
		int GetExactRecordCount(DataSourceInfo dataSourceInfo, bool recalculate);

        /// <summary>
        /// Checks whether the grid control can be removed from the holder-control.
        /// </summary>
        /// <returns>Returns <c>True</c> when the grid control may be removed, otherwise returns <c>False</c>.</returns>
        bool CanRemoveGridControl(IGridControl gridControl, out IEnumerable<ControlInfo> childControls);

        #region query functionality
        /// <summary>
        /// Sets the query state based on the <paramref name="queryActive"/> value: if <paramref name="queryActive"/> is <c>true</c> 
        /// query mode is turned on. If <paramref name="queryActive"/> is <c>false</c>, query mode is turned off. If the query mode
        /// is toggled on (<paramref name="queryActive"/> = <c>true</c>) the datarecords of the data source are filtered by the 
        /// query. Thus switching query mode off and on parts of the data records of the data source are made accessible or 
        /// inaccessible respectively. This behaviour is common to all grid controls displaying the same data source.<br></br><br></br>
        /// 
        /// There are two states of the query mode: it is either ON or OFF. When it is toggled off, all grid controls 
        /// displaying the same data source are affected, in the same manner if query mode is toggled on. Because of these two 
        /// different states of query mode, parts of the data records in the grid controls may be accessible and other parts 
        /// inaccessible, depending on the individually applied filters, queries and the resulting data source filter.<br></br><br></br>
        /// 
        /// Think of the two grids, one displaying the address list wrt all filters, and the other displaying the address list wrt 
        /// all filters and a user query. When the query state is toggled off, both grid controls display the same address list, 
        /// namely the one restricted by the filters only. In case query is toggled on, the query gets applied on the data source.<br></br><br></br>
        /// 
        /// From now on, the first grid that filters and queries the data source display the same address list as before: all 
        /// filters and queries are applied in the same manner on the datasource, and so the displayed after-query-address list 
        /// is the same as prior to query toggling. The second grid, in difference has a query defined! This query gets applied 
        /// on the underlying datasource, and the resulting address list is displayed. At this time, all filters and queries are applied.<br></br><br></br>
        /// 
        /// Now, the address list of the first grid control (without user query) may contain more address records than the second
        /// grid (with user query) address list: because of the applied user query to the datasource, which was not applied in the case of the previous 
        /// address list, parts of its records are rejected. So more records are matching the first grid control's filter- and query conditions 
        /// then the second grid control's filter- and query conditions. Since both grids share the data source, they show the same address list, 
        /// and this is the address list retrieved by the system meeting criteria of filters and query of the second grid control, i.e. the list 
        /// containing less records. The rest of records is not matching ALL conditions of the second grid control, so it must(!) be ignored.
        /// </summary>
        /// <param name="queryActive">if true query mode is switched on, else it is switched off</param>
        void ToggleQuery(bool queryActive);

        /// <summary>
        /// Sets the query caption in the querybar.
        /// </summary> 
        void TurnQueryOn();

        /// <summary>
        /// Clears the query caption in the querybar.
        /// </summary>   
        void TurnQueryOff();

        /// <summary>
        /// Shows the last query in the caption.
        /// </summary> 
        void TurnLastQueryOn();

        /// <summary>
        /// Switches every filter off at once, in contrast to TurnQueryOff, which only clears the
        /// query.
        /// </summary>
        void TurnAllFiltersOff();
        /// <summary>
        /// Counterpart of TurnLastQueryOn; hides the last query again.
        /// </summary>
        void TurnLastQueryOff();
        #endregion

        #region viewmanager/viewmanagernet specific functionality
        /// <summary>
        /// Starts using potential addresses, i.e. update expression, depending whether address should be shown or not.
        /// </summary>
        /// <param name="onlyPotentialAddresses">Whether to show only addresses that are potential in the context.</param>
        void TogglePotentialAddresses(bool onlyPotentialAddresses);

        /// <summary>
        /// Starts using the link address type view of the address-context, i.e. update expression.
        /// </summary>
        void ToggleViewAddressHierarchy();

        #endregion

        #region incremental searching
        /// <summary>
        /// Starts the incremental search in the specified table/column using the specified search criteria.
        /// </summary>
        /// <param name="columnName">name of the column the search shall be done on</param>
        /// <param name="searchCriteria">search criteria</param>
        void StartIncrementalSearch(DataSourceInfo datasourceInfo, string columnName, string searchCriteria, bool queryOn, bool filterOn);
        #endregion

        #region grid and datasource requests
        /// <summary>
        /// Gets the name of the master control for the specified table using the default logic.
        /// </summary>
        /// <param name="tableLogicalName">logical table name of the logical table whose control is to be set</param>
        /// <returns>name of the master control for the table</returns>
        string GetDefaultMasterControlName(string tableLogicalName);

        /// <summary>
        /// Gets the name for a dynamically created control using the default logic.
        /// </summary>
        /// <param name="tableLogicalName">The logical table name of the table whose control is to be set</param>
        /// <returns>name for the dynamically created master control 
        /// (always unique, i.e. the same name doesn't already exist on the container)</returns>
        string GetDefaultControlName(string tableLogicalName);
        #endregion

        /// <summary>
        /// When a grid is disposed it → UnRegister itself
        /// </summary>
        void DropGridControl(IGridControl gridControl);

        /// <summary>
        /// Find a grid with the specified name.
        /// </summary>
        IGridControl GetGridControl(Func<IGridControl, bool> match);

        /// <summary>
        /// removes when a master-control is disposed
        /// </summary>
        void CleanUpMasterControls();

        /// <summary>
        /// Loads of grid configurations for the current user
        /// </summary>
        void LoadUserSettings();

        /// <summary>
        /// Loads gardatra settings for a grid depending on a role.
        /// </summary>
        void LoadSystemSettings();

        /// <summary>
        /// Sets the default data source id used when a grid control is dynamically created for a logical table.
        /// </summary>
        /// <param name="tableLogicalName">logical table name of the logical table whose control is to be set</param>
        /// <param name="dataSourceId">id of the data source to set</param>
        void SetDefaultDataSourceId(string tableLogicalName, int dataSourceId);

        /// <summary>
        /// Remove the grids layout mawpping. And updates the cbview.grids file.
        /// </summary>
        void RefreshLayouts(IGridControl gridControl);

        /// <summary>
        /// Returns a collection of Layout objects.
        /// The collection can be empty.
        /// </summary>
        /// <param name="unitOfWork">The unitOfWork to use. If null instance UOW is used.</param>
        DevExpress.Xpo.XPCollection<ValnoRo.Database.BusinessObjects.Schema.Layout> GetGridLayoutCollection(IGridControl gridControl, string userShortName, string viewName, DevExpress.Xpo.UnitOfWork unitOfWork = null);

        #region ToolStripFix
        /// <summary>
        /// Handles the tKey in a grids (DevExpress.GridControl) as it is defined by the application. Due to the error that tabbing to the right does not 
        /// work properly when a grid contains a ToolBarPanel ,the ToolBarPanel becomes the focus instead of the panels containing ContentControls.
        /// When any control on the panel containing the ContentControl is selected the Maintenance dialog is loaded propery.
        /// </summary>
        /// <param name="gridId">The name of the grid which the user requests to leave</param>
        /// <param name="shiftPressed">Whether the SHIFT is pressed</param>
        /// <returns>True if the tab is handeled here, false if it is not handeled so that the signal can be send to any other tab handler in the maintenance dialog.</returns>
        /// <remarks>
        /// Please note that when changes are made to this method, changes must be made to <see cref="IGridControlContainer.HandleTabInComponent"></see>!
        /// </remarks>
        bool HandleTabInComponent(string gridId, bool shiftPressed);
        #endregion
        /// <summary>
        /// Id of the data source a reload was started from, so that ReloadTableDataSources can
        /// leave it out through its excludeDataSourceId argument.
        /// </summary>
        int SourceGridDataSourceId { get; set; }

		#region quick hack new Sortmanager for Maintenance
		/// <summary>
		/// Quick hack normal behaviour don't write the sorting on SortingManager -> existing functionality reimplement
		/// dafür wurde die ganze klasse umgeschrieben
		/// </summary>
		void SetCurrentSortOrderOnSortingManager(DataSourceInfo dataSourceInfo, SortingInfo sortingInfo);
		#endregion

        /// <summary>
        /// Removes the contact-notes filter from the grids whose data source is a child of the
        /// given parent data source id.
        /// </summary>
        void ClearContactNotesFilterOnChildGrids(int parentDataSourceId);
	}
}
