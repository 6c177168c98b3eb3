// Stand-in for the CRM's grid services (IGridControllerUI) and its grid control: a table of a data source's
// records (IGridControl, IGridLayout, IGridNavigation, IGridFilter) on a Windows Forms DataGridView, with the
// grid's own filter and sort order, moved through row by row; the layouts saved are kept for the run by the host's
// grid controller. A table's filter is edited in 017's filter dialog. The grids' configuration page is the host's column chooser.
// Members of the grid interfaces the CRM parts do not call throw NotSupportedException.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using ValnoRo;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.Filters.Interfaces;
    using ValnoRo.GridControls.Classes;
    using ValnoRo.GridControls.Events;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.Layout.Interfaces;
    using ValnoRo.Settings.UserControlConfig.BusinessObjects;
    using ValnoRo.ViewManager.Interfaces;

    /// <summary>IGridControllerUI: makes the host's grid controls and their configurations.</summary>
    public class HostGridControllerUI
    {
        private readonly HostViews _views;

        public HostGridControllerUI(HostViews views)
        {
            _views = views;
        }

        /// <summary>A grid of the data source, registered with the grid controller as the CRM's grids are.</summary>
        public IGridControl CreateGridControl(DataSourceInfo dataSourceInfo, int tableID)
        {
            var grid = new HostGridControl(_views, dataSourceInfo, tableID);
            _views.Register(grid);
            return grid;
        }

        public IGridControl CreateGridControl(string tableLogicalName, int tableID) => CreateGridControl(_views.GetDefaultDataSourceInfo(tableLogicalName), tableID);

        public GridConfiguration GetNewGridConfiguration(string tableName) => new GridConfiguration();

        /// <summary>The host's one configuration page, a new column chooser (the CRM's layout pages are not in the host).</summary>
        public IEnumerable<ValnoRo.Settings.UserControlConfig.Interfaces.IControlConfigPage> GetConfigPages(IGridControl gridControl) =>
            new[] { new HostColumnChooser() };

        /// <summary>
        /// The user's filter of the table's default data source, edited in 017's filter dialog; with OK it is the data
        /// source's filter (none when the dialog's is empty or invalid) and the records are read again.
        /// </summary>
        public void ShowFilterConfiguration(TableInfo table)
        {
            var view = _views.View(table?.LogicalName ?? throw new ArgumentException("Tabelle nicht gefunden", nameof(table)));
            using (var dialog = new Gardatra.CommonUI.Dialogs.DlgFilter(view.Filters[DataSourceFilterType.UserDefined], table))
            {
                if (dialog.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
                {
                    view.Filters[DataSourceFilterType.UserDefined] = dialog.CurrentCriteria;
                    view.Reload(true);
                }
            }
        }
    }

#pragma warning disable CS0067 // events of the grid interfaces the host never raises
    /// <summary>A grid of a data source's records: every column of its table, under the data source's and the grid's filter, in the grid's sort order.</summary>
    public class HostGridControl : UserControl, IGridControl, IGridLayout, IGridNavigation, IGridFilter
    {
        private readonly HostViews _views;
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private DataTable _table = new DataTable();
        private DataSourceInfo _dataSourceInfo;
        private string _sortField = "ID";
        private bool _ascending = true;
        private List<GridColumnInfo> _columns;
        private bool _updatingColumns;

        public HostGridControl(HostViews views, DataSourceInfo dataSourceInfo, int tableID)
        {
            _views = views;
            TableID = tableID;
            Controls.Add(_grid);
            // A grid that is disposed leaves the grid controller, as the CRM's grids do.
            Disposed += (sender, e) => _views.Unregister(this);
            // The grid shows its data source's current record chosen (the first row when it has none).
            _grid.DataBindingComplete += (sender, e) =>
            {
                var current = _dataSourceInfo == null ? null : _views.ViewById(_dataSourceInfo.ID)?.CurrentId;
                var row = _grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => current != null && Equals(Convert.ToString(_table.Rows[r.Index]["ID"]), Convert.ToString(current)));
                var cell = row?.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null)
                {
                    _grid.CurrentCell = cell;
                }
            };
            _grid.SelectionChanged += (sender, e) =>
            {
                // The row chosen is the data source's current record.
                if (GetCurrentRecord() is GridRecordInfo record)
                {
                    _views.SetCurrentRecord(record.DataSourceInfo.ID, record.ID);
                    if (RecordChangedEventsEnabled)
                    {
                        CurrentRecordChanged?.Invoke(this, new RecordChangedEventArgs(this, record));
                    }
                }
            };
            DataSourceInfo = dataSourceInfo;
        }

        /// <summary>The data source shown; setting it reads its records.</summary>
        public DataSourceInfo DataSourceInfo
        {
            get => _dataSourceInfo;
            set
            {
                _dataSourceInfo = value;
                Fill();
            }
        }

        /// <summary>The rows shown: the records of the data source under the grid's filter.</summary>
        public DataTable Rows => _table;

        private void SetSort(string field, bool ascending)
        {
            _sortField = HostSql.IsName(field) ? field : "ID";
            _ascending = ascending;
            Fill();
        }

        private void Fill()
        {
            var view = _dataSourceInfo == null ? null : _views.ViewById(_dataSourceInfo.ID);
            _table = view == null ? new DataTable() : _views.Select(view, "*", ActiveFilterCriteria);
            _table.DefaultView.Sort = _table.Columns.Contains(_sortField) ? _sortField + (_ascending ? " ASC" : " DESC") : "";
            _table = _table.DefaultView.ToTable();
            _grid.DataSource = _table;
            ShowColumns();
        }

        private void ShowColumns()
        {
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                var shown = _columns?.FirstOrDefault(c => string.Equals(c.ColumnName, column.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                column.Visible = _columns == null || shown != null;
                if (shown != null)
                {
                    column.DisplayIndex = Math.Min(_columns.IndexOf(shown), _grid.Columns.Count - 1);
                }
                column.HeaderText = string.IsNullOrEmpty(shown?.ColumnDisplayName) ? column.DataPropertyName : shown.ColumnDisplayName;
            }
        }

        // IGridControl
        public event DataSourceChangedEventHandler DataSourceChanged;
        public Guid ID { get; set; }
        public string ViewControlIdentifier { get; set; }
        public string MasterControlName { get; set; }
        public string Caption { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string TableLogicalName => DataSourceInfo?.TableLogicalName;
        public int TableID { get; private set; }
        public GridVisualState VisualState { get; set; }
        public bool EditMode { get; set; }
        public GridConfiguration Configuration { get; set; }
        public bool IsSupported => true;
        public bool RequiresOwnDataSource { get; set; }
        public IEnumerable<DataSourceDefinition> DataSourceDefinitions => Enumerable.Empty<DataSourceDefinition>();
        public DataSourceDefinition ActiveDataSourceDefinition { get; set; }
        public bool IsFullTextSearchFocused => false;
        public bool IsAutofilterRowFocused => false;
        public void Bind(object dataSource, string dataMember) => throw new NotSupportedException();
        public void Unbind() => throw new NotSupportedException();
        public void Init() => throw new NotSupportedException();
        public void BeginDataUpdate() => throw new NotSupportedException();
        public void EndDataUpdate() => throw new NotSupportedException();
        public void BeginUpdate() => throw new NotSupportedException();
        public void EndUpdate() => throw new NotSupportedException();
        public void Cleanup() => throw new NotSupportedException();
        public void RefreshData() => Fill();
        public void ReloadCurrentRecord() => throw new NotSupportedException();
        public void SetDataSourceDefinitions(IEnumerable<DataSourceDefinition> dataSourceDefinitions) => throw new NotSupportedException();
        public void DoFinalize() => throw new NotSupportedException();
        public void SetGridRecord(object id) => throw new NotSupportedException();
        public void DisableGroupping() => throw new NotSupportedException();
        public bool SetDragDropState(bool enableDragDrop) => throw new NotSupportedException();
        public bool SetDragDropHandlers(bool removeHandlers, DragEventHandler dragDropHandler, DragEventHandler dragEnterHandler, DragEventHandler dragOverHandler) => throw new NotSupportedException();
        // IGridLayout
        public event SortOrderChangedEventHandler SortOrderChanged;
        public event GroupingChangedEventHandler GroupingChanged;
        public event LayoutChangedEventHandler LayoutChanged;
        public bool TrackLayoutChanges { get; set; }
        public bool SortOrderChangedEventsEnabled { get; set; }
        public bool GroupingChangedEventsEnabled { get; set; }
        public bool DisableColumnContextMenu { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int MinHeight { get; set; }
        public int MaxHeight { get; set; }
        public GridDisplayMode DisplayMode { get; set; }
        public Font CellFont { get; set; }
        public Font HeaderFont { get; set; }
        public Color QueryColor { get; set; }
        public Color CellForeColor { get; set; }
        public Color SelectionMarkerColor { get; set; }
        public Color SortColumnColor { get; set; }
        public Color EvenColor { get; set; }
        public Color OddColor { get; set; }
        /// <summary>A layout saved before: the sort order it names ("FIELD" or "FIELD DESC").</summary>
        public void SetLayout(MemoryStream stream)
        {
            if (stream != null)
            {
                var sort = new StreamReader(stream).ReadToEnd().Split(' ');
                SetSort(sort[0], sort.Length < 2);
            }
        }
        public void SetLayout(string filterXmlFile) => throw new NotSupportedException();
        public object GetLayout() => GetLayoutAsString();
        public string GetLayoutAsString() => _sortField + (_ascending ? "" : " DESC");
        public void ShowConfigurationDialog() => throw new NotSupportedException();
        /// <summary>From now on only the columns shown are visible (the grid starts with all of its table's).</summary>
        public void BeginColumnUpdate()
        {
            _columns = _columns ?? new List<GridColumnInfo>();
            _updatingColumns = true;
        }
        public void EndColumnUpdate()
        {
            _updatingColumns = false;
            ShowColumns();
        }
        /// <summary>Shows the column with its caption.</summary>
        public void ShowColumn(GridColumnInfo column)
        {
            (_columns = _columns ?? new List<GridColumnInfo>()).Add(column);
            if (!_updatingColumns)
            {
                ShowColumns();
            }
        }
        public void HideColumn(GridColumnInfo column) => throw new NotSupportedException();
        public SortingInfo GetSortOrder() => throw new NotSupportedException();
        public void SetSortOrder(SortingInfo sortingInfo)
        {
            var column = sortingInfo?.SortColumns?.FirstOrDefault();
            if (column != null)
            {
                SetSort(column.ColumnName, column.Ascending);
            }
        }
        public void RefreshSortOrder() => throw new NotSupportedException();
        public IEnumerable<GridColumnInfo> GetVisibleColumns() => throw new NotSupportedException();
        public void ReloadSymbolColumns() => throw new NotSupportedException();
        public void SetGrouping(GroupingInfo groupingInfo) => throw new NotSupportedException();
        public void UpdateStyleConditions() => throw new NotSupportedException();
        public void SetDefaultLayout(string layout, bool apply) => throw new NotSupportedException();
        public void RestoreDefaultLayout() => throw new NotSupportedException();
        public void RefreshLayouts(IEnumerable<ILayout> layouts) => throw new NotSupportedException();
        // IGridNavigation
        public event RecordChangedEventHandler CurrentRecordChanged;
        public event BeforeRecordChangedEventHandler BeforeRecordChange;
        public bool SortColumnFieldValueChanged { get; set; }
        public bool RecordChangedEventsEnabled { get; set; }
        public bool BeforeRecordChangedEventsEnabled { get; set; }
        public void MoveFirst() => MoveTo(0);
        public void MoveLast() => MoveTo(_grid.Rows.Count - 1);
        public void MoveNext() => MoveTo((_grid.CurrentRow?.Index ?? -1) + 1);
        public void MovePrevious() => MoveTo((_grid.CurrentRow?.Index ?? 0) - 1);
        /// <summary>Makes the row the current one (and so its record the data source's), unless a BeforeRecordChange handler cancels; nothing beyond the rows.</summary>
        private void MoveTo(int index)
        {
            if (index < 0 || index >= _grid.Rows.Count || index == _grid.CurrentRow?.Index)
            {
                return;
            }
            var before = new BeforeRecordChangeEventArgs(this, _table.Rows[index]["ID"]);
            if (BeforeRecordChangedEventsEnabled)
            {
                BeforeRecordChange?.Invoke(this, before);
            }
            if (!before.Cancel)
            {
                _grid.CurrentCell = _grid.Rows[index].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            }
        }
        public bool SetCurrentRecord(GridRecordInfo recordInfo) => throw new NotSupportedException();
        public bool SetCurrentRecord(GridRecordInfo recordInfo, SetRecordOption options) => throw new NotSupportedException();
        public void SetCurrentRecord(int rowHandle) => throw new NotSupportedException();
        /// <summary>The row selected in the grid; null when there is none.</summary>
        public GridRecordInfo GetCurrentRecord()
        {
            var row = _grid.CurrentRow;
            return row == null || row.Index < 0 || row.Index >= _table.Rows.Count ? null : new GridRecordInfo(DataSourceInfo, _table.Rows[row.Index]["ID"]) { RowHandle = row.Index };
        }
        public void UpdateCurrentRecord() => throw new NotSupportedException();
        public bool IsDataRowSelected() => throw new NotSupportedException();
        public void ForceSetCurrentRecord() => throw new NotSupportedException();
        public void UpdateRecord(GridRecordInfo recordInfo) => throw new NotSupportedException();
        // IGridFilter
        public event FilterChangedEventHandler FilterChanged;
        public event FilterChangedEventHandler OnToggleLastQueryFilter;
        public event AutoFilterChangedEventHandler AutoFilterChanged;
        public event FullTextSearchChangedEventHandler FullTextFilterChanged;
        public event ColumnFilterChangedEventHandler ColumnFilterChanged;
        public event FilterPanelActivateFilterEventHandler FilterpanelActivateFilterChanged;
        public event FilterReloadEventHandler FilterReload;
        public CriteriaOperator ActiveFilterCriteria { get; private set; }
        public string ActiveFilterCriteriaAsString => ReferenceEquals(ActiveFilterCriteria, null) ? "" : ActiveFilterCriteria.ToString();
        public bool FilterChangedEventsEnabled { get; set; }
        public CriteriaOperator PredefinedDataSourceFilter { get; set; }
        public string FullTextSearchFilter => "";
        public void InitFilters(IEnumerable<IFilter> filters, bool keepLayout, IEnumerable<IFilter> makeVisibleFilters) => throw new NotSupportedException();
        public void SetFilterLayout(MemoryStream stream) => throw new NotSupportedException();
        public void SetFilterLayout(string filterXMLFile) => throw new NotSupportedException();
        public object GetFilterLayout() => throw new NotSupportedException();
        public string GetFilterLayoutAsString() => throw new NotSupportedException();
        public void ApplyGridFilter(string filterCriteria, bool addToExisting) => ApplyGridFilter(CriteriaOperator.Parse(filterCriteria ?? ""), addToExisting);
        /// <summary>Limits the rows shown to the criteria (added to the one shown with addToExisting; null shows all).</summary>
        public void ApplyGridFilter(CriteriaOperator criteria, bool addToExisting)
        {
            ActiveFilterCriteria = addToExisting ? CriteriaOperator.And(ActiveFilterCriteria, criteria) : criteria;
            Fill();
        }
        public void ApplyGridFilter(int filterID) => throw new NotSupportedException();
        public void ApplyGridFilter(IFilter filter) => throw new NotSupportedException();
        public void ToggleActiveFilter(bool activate) => throw new NotSupportedException();
        public void TurnLastQueryOn() => throw new NotSupportedException();
        public void TurnLastQueryOff() => throw new NotSupportedException();
        public void StartIncrementalSearch(string columnName, string searchCriteria) => throw new NotSupportedException();
        public void SetAutoFilter(CriteriaOperator activeFilterCriteria, Dictionary<string, string> autoFilterColumns) => throw new NotSupportedException();
        public void SetFulltextSearch(string fulltextCritera) => throw new NotSupportedException();
        public IEnumerable<string> GetFilterColumns() => throw new NotSupportedException();
        public void SetFindFilterColumns(IEnumerable<string> findFilterCols) => throw new NotSupportedException();
    }
#pragma warning restore CS0067
}
