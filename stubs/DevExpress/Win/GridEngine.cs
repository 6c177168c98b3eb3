// Stand-in for DevExpress WinForms (not served): DevExpress.XtraGrid ColumnView and GridView: rows, columns, sorting, focus and selection shown in a DataGridView (virtual mode).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view with columns over the data source rows; row handles index the sorted/filtered rows.</summary>
    public class ColumnView : BaseView
    {
        IList source = new ArrayList();
        List<int> order = new List<int>();
        readonly Dictionary<(int, GridColumn), object> unbound = new Dictionary<(int, GridColumn), object>();
        readonly HashSet<int> modifiedRows = new HashSet<int>();
        int focused = GridControl.InvalidRowHandle, updateLock;
        bool columnsDirty = true, building, builtTyped;
        string findText = "";
        IBindingList watched;
        DataGridView dgv;

        public ColumnView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); OptionsBehavior.Changed += OnEditableChanged; }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public OptionsHint OptionsHint { get; } = new OptionsHint();
        public OptionsDetail OptionsDetail { get; } = new OptionsDetail();
        /// <summary>The open in-place editor (a cell's button editor with a text editor opens a ButtonEdit).</summary>
        public BaseEdit ActiveEditor => dgv?.EditingControl as BaseEdit;
        CriteriaOperator activeFilter;
        readonly Dictionary<GridColumn, string> autoFilterTexts = new Dictionary<GridColumn, string>();
        /// <summary>The filter of the view (rows that do not fit it are hidden).</summary>
        public CriteriaOperator ActiveFilterCriteria { get => activeFilter; set { activeFilter = value; RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }
        public string ActiveFilterString { get => CriteriaOperator.ToString(activeFilter); set => ActiveFilterCriteria = string.IsNullOrWhiteSpace(value) ? null : CriteriaOperator.Parse(value); }
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>Sets the auto-filter text of a column; the row filter is rebuilt from all auto-filter texts.</summary>
        public void SetAutoFilterValue(GridColumn column, string text)
        {
            if (string.IsNullOrEmpty(text)) autoFilterTexts.Remove(column); else autoFilterTexts[column] = text;
            RefreshData();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }
        public string GetAutoFilterValue(GridColumn column) => autoFilterTexts.TryGetValue(column, out var t) ? t : "";
        internal virtual CriteriaOperator AutoFilterCriterion(GridColumn column, string text) => null;
        CriteriaOperator CurrentFilter()
        {
            var parts = new List<CriteriaOperator>();
            if (ActiveFilterEnabled && !ReferenceEquals(activeFilter, null)) parts.Add(activeFilter);
            foreach (var kv in autoFilterTexts.Where(kv => kv.Key.FilterMode != ColumnFilterMode.DisplayText)) { var c = AutoFilterCriterion(kv.Key, kv.Value); if (!ReferenceEquals(c, null)) parts.Add(c); }
            return parts.Count == 0 ? null : CriteriaOperator.And(parts);
        }
        public object Images { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event ValidateRowEventHandler ValidateRow;
        public event InitNewRowEventHandler InitNewRow;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler SelectionChanged;

        internal int NextVisibleIndex() => Columns.Where(c => c.Visible).Select(c => c.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;
        internal void OnColumnsChanged() { columnsDirty = true; if (updateLock == 0 && dgv != null && !building) BuildColumns(); }
        internal void OnSortChanged() { if (updateLock == 0) RefreshData(); }
        internal void SetSort(GridColumn column, ColumnSortOrder order)
        {
            SortInfo.RemoveAll(i => i.Column == column);
            if (order != ColumnSortOrder.None) SortInfo.Add(new GridColumnSortInfo(column, order)); else OnSortChanged();
        }

        // ---- data ----
        public override void RefreshData()
        {
            if (updateLock > 0) return;
            var grid = GridControl;
            var list = grid?.GetList() ?? new ArrayList();
            if (!ReferenceEquals(list, source)) { unbound.Clear(); modifiedRows.Clear(); }
            source = list;
            if (!ReferenceEquals(watched, list)) { if (watched != null) watched.ListChanged -= OnListChanged; watched = list as IBindingList; if (watched != null) watched.ListChanged += OnListChanged; }
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && source.Count > 0) PopulateColumns();
            BuildOrder();
            if (dgv == null) return;
            if (!builtTyped && source.Count > 0) columnsDirty = true;
            if (columnsDirty) BuildColumns();
            ShowRows();
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) RefreshData(); else dgv?.Invalidate(); }

        void BuildOrder()
        {
            IEnumerable<int> rows = Enumerable.Range(0, source.Count);
            handleOf = Enumerable.Repeat(GridControl.InvalidRowHandle, source.Count).ToArray();
            for (int h = 0; h < order.Count; h++) if (order[h] < handleOf.Length) handleOf[order[h]] = h;
            var filter = CurrentFilter();
            if (!ReferenceEquals(filter, null))
            {
                try
                {
                    var evaluator = new DevExpress.Data.Filtering.Helpers.ExpressionEvaluator(ItemProperties() ?? new PropertyDescriptorCollection(null), filter);
                    rows = rows.Where(i => evaluator.Fit(source[i])).ToList();
                }
                catch (Exception) { }
            }
            foreach (var kv in autoFilterTexts.Where(kv => kv.Key.FilterMode == ColumnFilterMode.DisplayText).ToList())
            {
                // Display-text columns filter on the text the cell shows (Contains or, by default, BeginsWith).
                var col = kv.Key; var text = kv.Value; bool contains = col.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Contains;
                rows = rows.Where(i => { var t = DisplayTextOf(i, col) ?? ""; return contains ? t.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0 : t.StartsWith(text, StringComparison.CurrentCultureIgnoreCase); }).ToList();
            }
            if (!string.IsNullOrEmpty(findText))
            {
                var visible = Columns.Where(c => c.Visible).ToList();
                rows = rows.Where(i => visible.Any(c => (DisplayTextOf(i, c) ?? "").IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
            }
            IOrderedEnumerable<int> sorted = null;
            foreach (var s in SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None))
            {
                var col = s.Column; bool desc = s.SortOrder == ColumnSortOrder.Descending;
                Func<int, object> key = i => ValueOf(i, col);
                sorted = sorted == null ? (desc ? rows.OrderByDescending(key, ValueComparer.Instance) : rows.OrderBy(key, ValueComparer.Instance))
                                        : (desc ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance));
            }
            order = (sorted ?? rows).ToList();
        }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
                if (b == null || b is DBNull) return 1;
                try { return Comparer.Default.Compare(a, b); } catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
            }
        }

        public void PopulateColumns()
        {
            var props = ItemProperties();
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in props)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name, VisibleIndex = i++ });
            }
        }
        PropertyDescriptorCollection ItemProperties() => DataSourceProperties.Of(source);

        static object ReadMember(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            foreach (var part in path.Split('.'))
            {
                if (row == null) return null;
                if (row is System.Data.DataRowView drv) { row = drv.Row.Table.Columns.Contains(part) ? drv[part] : null; continue; }
                row = DataSourceProperties.Find(row, part)?.GetValue(row);
            }
            return row;
        }
        static PropertyDescriptor Descriptor(object row, string path, out object owner)
        {
            owner = row;
            var parts = (path ?? "").Split('.');
            for (int i = 0; i < parts.Length - 1 && owner != null; i++) owner = ReadMember(owner, parts[i]);
            return owner == null ? null : DataSourceProperties.Find(owner, parts[parts.Length - 1]);
        }

        object ValueOf(int sourceIndex, GridColumn column)
        {
            if (column == null || sourceIndex < 0 || sourceIndex >= source.Count) return null;
            var row = source[sourceIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                unbound.TryGetValue((sourceIndex, column), out var stored);
                var e = new CustomColumnDataEventArgs(column, sourceIndex, row, stored, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ReadMember(row, column.FieldName);
        }
        int[] handleOf = new int[0];
        string DisplayTextOf(int sourceIndex, GridColumn column) => DisplayText(sourceIndex < handleOf.Length ? handleOf[sourceIndex] : GridControl.InvalidRowHandle, sourceIndex, column);
        string DisplayText(int rowHandle, int sourceIndex, GridColumn column)
        {
            var value = ValueOf(sourceIndex, column);
            var edit = GetRowCellRepositoryItem(rowHandle, column);
            string text;
            if (edit != null && !(edit is RepositoryItemCheckEdit)) text = edit.GetDisplayText(value);
            else if (value == null || value is DBNull) text = "";
            else if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString)) text = column.DisplayFormat.GetDisplayText(value);
            else text = Convert.ToString(value);
            if (CustomColumnDisplayText != null) { var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, sourceIndex); CustomColumnDisplayText(this, e); text = e.DisplayText; }
            return text;
        }
        internal virtual RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column) => column?.ColumnEdit;
        internal Type GetColumnType(GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
                switch (column.UnboundType) { case UnboundColumnType.Boolean: return typeof(bool); case UnboundColumnType.String: return typeof(string); case UnboundColumnType.DateTime: return typeof(DateTime); case UnboundColumnType.Integer: return typeof(int); case UnboundColumnType.Decimal: return typeof(decimal); default: return typeof(object); }
            var props = ItemProperties();
            var pd = props?.Find(column.FieldName ?? "", false);
            if (pd != null) return pd.PropertyType;
            return source.Count > 0 ? ReadMember(source[0], column.FieldName)?.GetType() ?? typeof(object) : typeof(object);
        }

        // ---- rows ----
        public int RowCount => order.Count;
        public int DataRowCount => order.Count;
        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < order.Count;
        /// <summary>
        /// Only data rows count as valid here, so group row handles and the new item row handle
        /// give false, which DevExpress accepts as valid.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) => IsDataRow(rowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? order[rowHandle] : -1;
        public int GetRowHandle(int dataSourceIndex) { int h = order.IndexOf(dataSourceIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }
        public int GetVisibleRowHandle(int visibleIndex) => IsDataRow(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;
        public int GetVisibleIndex(int rowHandle) => IsDataRow(rowHandle) ? rowHandle : -1;
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);
        public object GetRow(int rowHandle) => IsDataRow(rowHandle) ? source[order[rowHandle]] : null;
        public System.Data.DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as System.Data.DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public System.Data.DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public int FindRow(object row) { int i = source.IndexOf(row); return i < 0 ? GridControl.InvalidRowHandle : GetRowHandle(i); }
        public object GetRowCellValue(int rowHandle, GridColumn column) => IsDataRow(rowHandle) ? ValueOf(order[rowHandle], column) : null;
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, ColumnOf(fieldName));
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => IsDataRow(rowHandle) && column != null ? DisplayText(rowHandle, order[rowHandle], column) : "";
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, ColumnOf(fieldName));
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);
        GridColumn ColumnOf(string fieldName) => Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName, OwnerView = this };

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle) || column == null) return;
            int src = order[rowHandle];
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                unbound[(src, column)] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, src, source[src], value, false));
            }
            else
            {
                var pd = Descriptor(source[src], column.FieldName, out var owner);
                if (pd == null || pd.IsReadOnly) return;
                pd.SetValue(owner, ConvertTo(value, pd.PropertyType));
            }
            modifiedRows.Add(src);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (dgv != null && rowHandle < dgv.RowCount) dgv.InvalidateRow(rowHandle);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, ColumnOf(fieldName), value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull || type.IsInstanceOfType(value)) return value is DBNull && !type.IsValueType ? null : value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string s && s.Length == 0 && (t.IsValueType)) return type == t ? Activator.CreateInstance(t) : null;
            if (t.IsEnum) return Enum.ToObject(t, value is string es ? Enum.Parse(t, es) : Convert.ChangeType(value, Enum.GetUnderlyingType(t)));
            var conv = TypeDescriptor.GetConverter(t);
            if (conv.CanConvertFrom(value.GetType())) return conv.ConvertFrom(value);
            return Convert.ChangeType(value, t);
        }

        public int LocateByValue(string fieldName, object value) => LocateByValue(0, ColumnOf(fieldName), value);
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < order.Count; h++) if (RepositoryItemLookUpEditBase.KeyEquals(GetRowCellValue(h, column), value)) return h;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int h = Math.Max(0, startRowHandle); h < order.Count; h++) if (GetRowCellDisplayText(h, column) == text) return h;
            return GridControl.InvalidRowHandle;
        }

        // ---- focus and selection ----
        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (!IsDataRow(value) && value != GridControl.InvalidRowHandle) value = order.Count > 0 ? Math.Max(0, Math.Min(order.Count - 1, value)) : GridControl.InvalidRowHandle;
                if (dgv != null && IsDataRow(value) && dgv.ColumnCount > 0 && value < dgv.RowCount)
                {
                    int col = dgv.CurrentCell?.ColumnIndex ?? FirstVisibleColumnIndex();
                    try { building = true; dgv.CurrentCell = dgv[Math.Max(0, col), value]; if (!OptionsSelection.MultiSelect) { dgv.ClearSelection(); dgv.Rows[value].Selected = true; } }
                    catch (Exception) { }
                    finally { building = false; }
                }
                SetFocused(value);
            }
        }
        void SetFocused(int value)
        {
            if (value == focused) return;
            int prev = focused;
            if (IsDataRow(prev) && !RaiseValidateRow(prev)) return;
            focused = value;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
        }
        bool RaiseValidateRow(int rowHandle)
        {
            int src = GetDataSourceRowIndex(rowHandle);
            if (!modifiedRows.Remove(src) || ValidateRow == null) return true;
            var e = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            ValidateRow(this, e);
            if (!e.Valid && dgv != null && rowHandle < dgv.RowCount) dgv.Rows[rowHandle].ErrorText = e.ErrorText ?? "";
            else if (dgv != null && rowHandle < dgv.RowCount) dgv.Rows[rowHandle].ErrorText = "";
            return e.Valid;
        }
        int FirstVisibleColumnIndex() { for (int i = 0; i < dgv.ColumnCount; i++) if (dgv.Columns[i].Visible) return i; return 0; }
        public GridColumn FocusedColumn
        {
            get => dgv?.CurrentCell == null ? null : dgv.Columns[dgv.CurrentCell.ColumnIndex].Tag as GridColumn;
            set { if (dgv == null || value == null) return; foreach (DataGridViewColumn c in dgv.Columns) if (c.Tag == value && IsDataRow(focused)) try { dgv.CurrentCell = dgv[c.Index, focused]; } catch (Exception) { } }
        }
        public void MoveBy(int step)
        {
            if (order.Count == 0) return;
            long target = step == int.MinValue ? 0 : step == int.MaxValue ? order.Count - 1 : (long)Math.Max(0, focused) + step;
            FocusedRowHandle = (int)Math.Max(0, Math.Min(order.Count - 1, target));
        }
        public void MoveNext() => MoveBy(1);
        public void MovePrev() => MoveBy(-1);
        public void MoveFirst() => MoveBy(int.MinValue);
        public void MoveLast() => MoveBy(int.MaxValue);
        public void MoveLastVisible() => MoveLast();

        public int[] GetSelectedRows()
        {
            if (dgv != null && OptionsSelection.MultiSelect)
                return dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Concat(dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)).Distinct().OrderBy(i => i).ToArray();
            return IsDataRow(focused) ? new[] { focused } : new int[0];
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) { if (dgv != null && IsDataRow(rowHandle) && rowHandle < dgv.RowCount) dgv.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (dgv != null && IsDataRow(rowHandle) && rowHandle < dgv.RowCount) dgv.Rows[rowHandle].Selected = false; }
        public void SelectRange(int startRowHandle, int endRowHandle) { for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
        public void SelectAll() => dgv?.SelectAll();
        public void ClearSelection() => dgv?.ClearSelection();
        public void SelectCell(int rowHandle, GridColumn column) { FocusedRowHandle = rowHandle; FocusedColumn = column; }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        // ---- editing ----
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null || source.IsReadOnly || source.IsFixedSize) return;
            source.Remove(row);
            if (!(source is IBindingList)) RefreshData();
        }
        public void DeleteSelectedRows()
        {
            var rows = GetSelectedRows().Select(GetRow).Where(r => r != null).ToList();
            if (source.IsReadOnly || source.IsFixedSize) return;
            foreach (var r in rows) source.Remove(r);
            if (!(source is IBindingList)) RefreshData();
        }
        /// <summary>Adds a row through the list (IBindingList.AddNew or a new item of the list's item type) and focuses it.</summary>
        public void AddNewRow()
        {
            // The new item is added to the list at once and focused by its data row handle here.
            // DevExpress's AddNewRow instead focuses the new item row (NewItemRowHandle) until
            // that row is posted. So in this stub IsNewItemRow is false for the added row, and
            // InitNewRow receives the data row handle.
            object row = null;
            if (source is IBindingList bl && bl.AllowNew) row = bl.AddNew();
            else if (!source.IsReadOnly && !source.IsFixedSize)
            {
                var type = ListBindingHelper.GetListItemType(source);
                if (type != null && type.GetConstructor(Type.EmptyTypes) != null) { row = Activator.CreateInstance(type); source.Add(row); }
            }
            if (row == null) return;
            RefreshData();
            int h = FindRow(row);
            FocusedRowHandle = h;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(h));
        }
        public bool ShowEditor()
        {
            var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e);
            if (e.Cancel || dgv == null) return false;
            bool ok = dgv.BeginEdit(false);
            if (ok) ShownEditor?.Invoke(this, EventArgs.Empty);
            return ok;
        }
        public void CloseEditor() { if (dgv != null && dgv.IsCurrentCellInEditMode) { dgv.EndEdit(); HiddenEditor?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Always returns true here, whereas DevExpress returns false when the editor's value fails
        /// validation and is not posted.
        /// </summary>
        public bool PostEditor() { CloseEditor(); return true; }
        public bool ValidateEditor() => dgv == null || dgv.EndEdit();
        public void HideEditor() => dgv?.CancelEdit();
        /// <summary>
        /// updateEditorValue is ignored here, and the DataGridView edit is refreshed in every case;
        /// DevExpress uses that argument to decide whether the editor reloads the cell value.
        /// </summary>
        public void RefreshEditor(bool updateEditorValue) => dgv?.RefreshEdit();
        public bool UpdateCurrentRow() { CloseEditor(); return !IsDataRow(focused) || RaiseValidateRow(focused); }
        public void RefreshRow(int rowHandle) { if (dgv != null && IsDataRow(rowHandle) && rowHandle < dgv.RowCount) dgv.InvalidateRow(rowHandle); }
        /// <summary>
        /// Repaints the whole row here, while DevExpress refreshes only the given cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);

        // ---- sorting and find ----
        public void ClearSorting() => SortInfo.Clear();
        public void BeginSort() => updateLock++;
        public void EndSort() { if (--updateLock <= 0) { updateLock = 0; RefreshData(); } }
        public override void BeginUpdate() => updateLock++;
        public override void EndUpdate() { if (--updateLock <= 0) { updateLock = 0; RefreshData(); } }
        public string FindFilterText { get => findText; set { findText = value ?? ""; RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }
        public void ApplyFindFilter(string text) => FindFilterText = text;
        public void ClearColumnsFilter() { autoFilterTexts.Clear(); activeFilter = null; if (findText.Length > 0) FindFilterText = ""; else { RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }

        // ---- layout ----
        public override void SaveLayoutToStream(Stream stream)
        {
            var w = new StreamWriter(stream);
            // Writes one tab-separated text line per column here (name, field name, visible index,
            // width, sort order as a number), not the XML layout DevExpress writes. So only
            // RestoreLayoutFromStream of this class can read such a stream back.
            foreach (var c in Columns) w.WriteLine($"{c.Name}\t{c.FieldName}\t{c.VisibleIndex}\t{c.Width}\t{(int)c.SortOrder}");
            w.Flush();
        }
        public override void RestoreLayoutFromStream(Stream stream)
        {
            var r = new StreamReader(stream);
            string line;
            BeginUpdate();
            SortInfo.RemoveAll(_ => true);
            while ((line = r.ReadLine()) != null)
            {
                var p = line.Split('\t');
                if (p.Length < 5) continue;
                var c = Columns.FirstOrDefault(x => x.Name == p[0]) ?? Columns.ColumnByFieldName(p[1]);
                if (c == null) continue;
                c.VisibleIndex = int.Parse(p[2]); c.Width = int.Parse(p[3]);
                if (int.Parse(p[4]) != 0) SortInfo.Add(new GridColumnSortInfo(c, (ColumnSortOrder)int.Parse(p[4])));
            }
            EndUpdate();
        }

        // ---- DataGridView ----
        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            dgv = grid.Grid;
            dgv.CellValueNeeded += OnCellValueNeeded;
            dgv.CellValuePushed += OnCellValuePushed;
            dgv.CurrentCellChanged += OnCurrentCellChanged;
            dgv.CellFormatting += OnCellFormatting;
            dgv.CellPainting += OnCellPainting;
            dgv.ColumnHeaderMouseClick += OnHeaderClick;
            dgv.CellBeginEdit += OnCellBeginEdit;
            dgv.DataError += OnDataError;
            dgv.MouseDoubleClick += OnMouseDoubleClick;
            dgv.MouseClick += OnMouseClick;
            dgv.MouseDown += OnMouseDown;
            dgv.MouseUp += OnMouseUp;
            dgv.KeyDown += OnKeyDown;
            dgv.KeyUp += OnKeyUp;
            dgv.KeyPress += OnKeyPress;
            dgv.SelectionChanged += OnSelectionChanged;
            dgv.Paint += OnPaint;
            dgv.CurrentCellDirtyStateChanged += OnDirty;
            dgv.CellClick += OnCellClick;
            columnsDirty = true;
            RefreshData();
        }
        internal override void Detach()
        {
            if (dgv == null) return;
            dgv.CellValueNeeded -= OnCellValueNeeded;
            dgv.CellValuePushed -= OnCellValuePushed;
            dgv.CurrentCellChanged -= OnCurrentCellChanged;
            dgv.CellFormatting -= OnCellFormatting;
            dgv.CellPainting -= OnCellPainting;
            dgv.ColumnHeaderMouseClick -= OnHeaderClick;
            dgv.CellBeginEdit -= OnCellBeginEdit;
            dgv.DataError -= OnDataError;
            dgv.MouseDoubleClick -= OnMouseDoubleClick;
            dgv.MouseClick -= OnMouseClick;
            dgv.MouseDown -= OnMouseDown;
            dgv.MouseUp -= OnMouseUp;
            dgv.KeyDown -= OnKeyDown;
            dgv.KeyUp -= OnKeyUp;
            dgv.KeyPress -= OnKeyPress;
            dgv.SelectionChanged -= OnSelectionChanged;
            dgv.Paint -= OnPaint;
            dgv.CurrentCellDirtyStateChanged -= OnDirty;
            dgv.CellClick -= OnCellClick;
            dgv = null;
        }

        bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        bool CanEdit(GridColumn c) => Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly;
        /// <summary>Editable/ReadOnly changed after the grid was built: the grid's and its columns' read-only state follow (columns with a list editor, lists only when editable, are built anew).</summary>
        void OnEditableChanged()
        {
            if (dgv == null || columnsDirty) return;
            if (Columns.Any(c => c.Visible && (c.ColumnEdit is RepositoryItemLookUpEditBase || c.ColumnEdit is RepositoryItemImageComboBox || c.ColumnEdit is RepositoryItemComboBox))) { columnsDirty = true; RefreshData(); return; }
            dgv.ReadOnly = !Editable;
            foreach (DataGridViewColumn dc in dgv.Columns) dc.ReadOnly = !CanEdit((GridColumn)dc.Tag);
        }
        void BuildColumns()
        {
            building = true;
            try
            {
                columnsDirty = false;
                builtTyped = ItemProperties() != null;
                dgv.RowCount = 0;
                dgv.Columns.Clear();
                foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    var edit = c.ColumnEdit;
                    var type = GetColumnType(c);
                    bool canEdit = CanEdit(c);
                    DataGridViewColumn dc;
                    if (edit is RepositoryItemCheckEdit || edit == null && (type == typeof(bool) || type == typeof(bool?))) dc = new DataGridViewCheckBoxColumn { ThreeState = type == typeof(bool?) };
                    else if (edit is RepositoryItemPictureEdit || edit == null && (typeof(Image).IsAssignableFrom(type))) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    else if (canEdit && edit is RepositoryItemLookUpEditBase lu) dc = new DataGridViewComboBoxColumn { DataSource = lu.GetRows(), DisplayMember = lu.DisplayMember, ValueMember = lu.ValueMember, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    else if (canEdit && edit is RepositoryItemImageComboBox ic) dc = new DataGridViewComboBoxColumn { DataSource = ic.Items.Cast<XtraEditors.Controls.ImageComboBoxItem>().ToList(), DisplayMember = "Description", ValueMember = "Value", DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    else if (canEdit && edit is RepositoryItemComboBox cb) { var cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing }; foreach (var i in cb.Items) cc.Items.Add(i); dc = cc; }
                    else dc = new DataGridViewTextBoxColumn { CellTemplate = new ButtonEditCell() };
                    dc.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                    dc.Name = c.Name ?? c.FieldName;
                    dc.Width = Math.Max(c.MinWidth > 0 ? c.MinWidth : 20, c.Width);
                    dc.ReadOnly = !canEdit;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ToolTipText = c.ToolTip;
                    dc.Resizable = c.OptionsColumn.AllowSize && OptionsCustomization.AllowColumnResizing ? DataGridViewTriState.True : DataGridViewTriState.False;
                    dc.Tag = c;
                    dgv.Columns.Add(dc);
                }
                if (OptionsView.ColumnAutoWidth && dgv.ColumnCount > 0) dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            finally { building = false; }
        }
        void ShowRows()
        {
            building = true;
            try
            {
                dgv.ReadOnly = !Editable;
                dgv.MultiSelect = OptionsSelection.MultiSelect;
                dgv.SelectionMode = Editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                dgv.RowHeadersVisible = OptionsView.ShowIndicator;
                dgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                bool h = OptionsView.ShowHorizontalLines != DefaultBoolean.False, v = OptionsView.ShowVerticalLines != DefaultBoolean.False;
                dgv.CellBorderStyle = h && v ? DataGridViewCellBorderStyle.Single : h ? DataGridViewCellBorderStyle.SingleHorizontal : v ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
                dgv.RowCount = dgv.ColumnCount > 0 ? order.Count : 0;
                foreach (DataGridViewColumn c in dgv.Columns)
                    c.HeaderCell.SortGlyphDirection = SortInfo.FirstOrDefault(s => s.Column == c.Tag) is GridColumnSortInfo si ? (si.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
                dgv.Invalidate();
            }
            finally { building = false; }
            GridControl?.UpdateAutoFilterBar(this, OptionsView.ShowAutoFilterRow);
            int target = order.Count == 0 ? GridControl.InvalidRowHandle : IsDataRow(focused) ? focused : 0;
            if (IsDataRow(target) && dgv.RowCount > target) { try { building = true; dgv.CurrentCell = dgv[FirstVisibleColumnIndex(), target]; } catch (Exception) { } finally { building = false; } }
            if (target != focused) { int prev = focused; focused = target; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, target)); }
        }

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || !(dgv.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var col = dgv.Columns[e.ColumnIndex];
            var value = GetRowCellValue(e.RowIndex, c);
            if (col is DataGridViewCheckBoxColumn) e.Value = c.ColumnEdit is RepositoryItemCheckEdit ce ? ce.GetCheckState(this, value) == CheckState.Checked : value is bool b && b;
            else if (col is DataGridViewImageColumn) e.Value = value is byte[] bytes && bytes.Length > 0 ? SafeImage(bytes) : value as Image;
            else if (col is DataGridViewComboBoxColumn) e.Value = value;
            else e.Value = GetRowCellDisplayText(e.RowIndex, c);
        }
        static Image SafeImage(byte[] b) { try { return Image.FromStream(new MemoryStream(b)); } catch (Exception) { return null; } }
        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || !(dgv.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            object value = e.Value;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && c.ColumnEdit is RepositoryItemCheckEdit ce) value = ce.GetValue(this, value is bool b && b ? CheckState.Checked : CheckState.Unchecked);
            SetRowCellValue(e.RowIndex, c, value);
        }
        void OnDirty(object sender, EventArgs e) { if (dgv.CurrentCell is DataGridViewCheckBoxCell) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        /// <summary>A click on a cell whose editor has buttons opens the editor when it has a text editor, else acts as a click of the editor (and its first button).</summary>
        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || e.ColumnIndex < 0 || !(dgv.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var edit = GetRowCellRepositoryItem(e.RowIndex, c);
            if (edit == null) return;
            edit.RaiseClick(this);
            if (ButtonEditCell.TextButtonEdit(edit) != null) ShowEditor();
            else if (edit is RepositoryItemButtonEdit be && be.Buttons.Count > 0 && !(edit is RepositoryItemPopupBase)) be.RaiseButtonClick(this, new XtraEditors.Controls.ButtonPressedEventArgs(be.Buttons[0]));
        }
        void OnDataError(object sender, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;
        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (building || dgv.CurrentCell == null) return;
            int row = dgv.CurrentCell.RowIndex;
            if (row == focused) return;
            int prev = focused;
            SetFocused(row);
            if (focused != row && IsDataRow(prev)) BeginInvokeSafe(() => FocusedRowHandle = prev);
        }
        void BeginInvokeSafe(Action a) { if (dgv.IsHandleCreated) dgv.BeginInvoke(a); }
        void OnSelectionChanged(object sender, EventArgs e) { if (!building) SelectionChanged?.Invoke(this, EventArgs.Empty); }
        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !(dgv.Columns[e.ColumnIndex].Tag is GridColumn c) || !OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var current = SortInfo.Count > 0 && SortInfo[0].Column == c ? SortInfo[0].SortOrder : ColumnSortOrder.None;
            // Every left click replaces the whole sort with this one column, toggling between
            // ascending and descending; modifier keys are ignored here. In DevExpress, Shift+click
            // adds the column to the existing sort and Ctrl+click clears its sorting.
            SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(c, current == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending) });
        }
        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var args = new CancelEventArgs(); ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        /// <summary>Appearance of a cell: row, even/odd, column, format conditions, then the style events.</summary>
        internal virtual AppearanceObject CellAppearance(int rowHandle, GridColumn column)
        {
            var a = new AppearanceObject();
            void Use(AppearanceObject s) { if (!s.BackColor.IsEmpty) a.BackColor = s.BackColor; if (!s.ForeColor.IsEmpty) a.ForeColor = s.ForeColor; if (s.HasFont) a.Font = s.Font; }
            Use(Appearance.Row);
            if (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 0) Use(Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 1) Use(Appearance.OddRow);
            Use(column.AppearanceCell);
            foreach (var f in FormatConditions)
                if ((f.ApplyToRow || f.Column == column) && f.Column != null && f.Matches(GetRowCellValue(rowHandle, f.Column))) Use(f.Appearance);
            return a;
        }
        internal virtual void RaiseStyleEvents(int rowHandle, GridColumn column, AppearanceObject appearance) { }
        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || !(dgv.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var a = CellAppearance(e.RowIndex, c);
            RaiseStyleEvents(e.RowIndex, c, a);
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.HasFont) e.CellStyle.Font = a.Font;
            var h = c.AppearanceCell.TextOptions.HAlignment;
            if (h == HorzAlignment.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (h == HorzAlignment.Far) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        internal virtual bool RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => false;
        internal virtual void RaiseCustomDrawEmpty(CustomDrawEventArgs e) { }
        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!IsDataRow(e.RowIndex) || e.ColumnIndex < 0 || !(dgv.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            // The DataGridView paints the cell before CustomDrawCell is raised, and the event is
            // then marked handled whatever the handler sets. Unlike DevExpress, setting e.Handled
            // does not skip the default painting, and a handler draws over it. The Appearance the
            // handler gets is a new empty one, not the cell's computed appearance.
            var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, new AppearanceObject(), e.RowIndex, c, GetRowCellValue(e.RowIndex, c), Convert.ToString(e.FormattedValue));
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            if (RaiseCustomDrawCell(args) || true) e.Handled = true;
        }
        void OnPaint(object sender, PaintEventArgs e)
        {
            if (order.Count == 0) RaiseCustomDrawEmpty(new CustomDrawEventArgs(new GraphicsCache(e.Graphics), dgv.DisplayRectangle, Appearance.Empty));
        }
        void OnMouseDoubleClick(object sender, MouseEventArgs e) => RaiseDoubleClick(e);
        void OnMouseClick(object sender, MouseEventArgs e) => RaiseClick(e);
        void OnMouseDown(object sender, MouseEventArgs e) => RaiseMouseDown(e);
        void OnMouseUp(object sender, MouseEventArgs e) => RaiseMouseUp(e);
        void OnKeyDown(object sender, KeyEventArgs e) => RaiseKeyDown(e);
        void OnKeyUp(object sender, KeyEventArgs e) => RaiseKeyUp(e);
        void OnKeyPress(object sender, KeyPressEventArgs e) => RaiseKeyPress(e);

        internal DataGridView Dgv => dgv;
        public int TopRowIndex
        {
            get => dgv?.FirstDisplayedScrollingRowIndex ?? 0;
            set { if (dgv != null && value >= 0 && value < dgv.RowCount) try { dgv.FirstDisplayedScrollingRowIndex = value; } catch (Exception) { } }
        }
        public void MakeRowVisible(int rowHandle) { if (dgv != null && IsDataRow(rowHandle) && rowHandle < dgv.RowCount && !dgv.Rows[rowHandle].Displayed) TopRowIndex = rowHandle; }
        /// <summary>
        /// makeUncollapsedMasters is ignored here, because this view has no master-detail rows to
        /// expand.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool makeUncollapsedMasters) => MakeRowVisible(rowHandle);
    }

    /// <summary>A text cell whose editor is a button editor with a text editor: it edits in a ButtonEdit with that editor's buttons, whose text the grid commits as a typed value.</summary>
    sealed class ButtonEditCell : DataGridViewTextBoxCell
    {
        internal static RepositoryItemButtonEdit TextButtonEdit(RepositoryItem item) => item is RepositoryItemButtonEdit be && !(item is RepositoryItemPopupBase) && be.TextEditStyle == XtraEditors.Controls.TextEditStyles.Standard ? be : null;
        RepositoryItemButtonEdit Edit => OwningColumn?.Tag is GridColumn c ? TextButtonEdit(c.OwnerView?.GetRowCellRepositoryItem(RowIndex, c)) : null;
        public override Type EditType => Edit != null ? typeof(InplaceButtonEdit) : base.EditType;
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            if (DataGridView.EditingControl is InplaceButtonEdit editor) editor.Open(Edit, Convert.ToString(initialFormattedValue));
            else base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
        }
    }

    /// <summary>The in-place ButtonEdit: the cell editor's buttons, a press raises that editor's ButtonPressed/ButtonClick with this ButtonEdit as sender.</summary>
    sealed class InplaceButtonEdit : ButtonEdit, IDataGridViewEditingControl
    {
        RepositoryItemButtonEdit edit;
        public InplaceButtonEdit() { Properties.ButtonClick += (s, e) => edit.RaiseButtonClick(this, e); }
        internal void Open(RepositoryItemButtonEdit item, string text)
        {
            edit = item;
            Properties.Buttons.Clear();
            Properties.Buttons.AddRange(item.Buttons.ToArray());
            Text = text;
        }
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Text; set => Text = Convert.ToString(value); }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.IBeam;
        public bool RepositionEditingControlOnValueChange => false;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey) => key != Keys.Up && key != Keys.Down && key != Keys.Escape;
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void PrepareEditingControlForEdit(bool selectAll) { Focus(); if (selectAll) SelectAll(); else Select(Text.Length, 0); }
        /// <summary>The grid hands the key that opened the editor to the editor's own window (WM_CHAR): its character goes into the text.</summary>
        protected override void WndProc(ref Message m) { if (m.Msg == 0x102) SelectedText = ((char)m.WParam.ToInt32()).ToString(); else base.WndProc(ref m); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; set; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);


    /// <summary>A grid of rows and columns (no grouping).</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) : base(grid) { }
        protected override string ViewName => "GridView";
        /// <summary>
        /// FocusRectStyle, GroupCount, GroupFormat, both scroll visibilities, CustomizationForm and
        /// RowHeight are only stored here. This view never applies them to the DataGridView, so
        /// unlike DevExpress they change neither drawing, row height, scrolling nor grouping.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public Form CustomizationForm { get; set; }
        public int RowHeight { get; set; } = -1;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        /// <summary>
        /// Never raised here, since this view never produces group rows.
        /// </summary>
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event EventHandler ShowCustomizationForm;

        internal override RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null || column == null) return base.GetRowCellRepositoryItem(rowHandle, column);
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }
        internal override void RaiseStyleEvents(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            if (RowStyle != null)
            {
                var r = new RowStyleEventArgs(rowHandle, new AppearanceObject());
                RowStyle(this, r);
                if (!r.Appearance.BackColor.IsEmpty) appearance.BackColor = r.Appearance.BackColor;
                if (!r.Appearance.ForeColor.IsEmpty) appearance.ForeColor = r.Appearance.ForeColor;
                if (r.Appearance.HasFont) appearance.Font = r.Appearance.Font;
            }
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), appearance));
        }
        internal override bool RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); return e.Handled; }
        internal override void RaiseCustomDrawEmpty(CustomDrawEventArgs e) => CustomDrawEmptyForeground?.Invoke(this, e);

        /// <summary>What lies at a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point p)
        {
            var info = new GridHitInfo { HitPoint = p };
            var dgv = Dgv;
            if (dgv == null) return info;
            var ht = dgv.HitTest(p.X, p.Y);
            if (ht.ColumnIndex >= 0) info.Column = dgv.Columns[ht.ColumnIndex].Tag as GridColumn;
            // Only cells, row indicators and column headers are told apart here; every other
            // DataGridView hit type, including a point outside all rows, falls to EmptyRow. So
            // once a grid is attached, IsValid is true for every point. DevExpress reports further
            // areas such as footers, group panels and column buttons, and None where nothing is
            // hit.
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell: info.RowHandle = ht.RowIndex; info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.RowHandle = ht.RowIndex; info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        /// <summary>
        /// Rows are never grouped here: group-row queries always give false or null, and the expand
        /// and collapse calls do nothing, unlike DevExpress, where columns can be grouped.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public object GetGroupRowValue(int rowHandle) => null;
        public object GetGroupRowValue(int rowHandle, GridColumn column) => null;
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        /// <summary>
        /// Sizes the columns with DataGridView.AutoResizeColumns here rather than with DevExpress's
        /// best-fit calculation over the editors' display texts.
        /// </summary>
        public void BestFitColumns() => Dgv?.AutoResizeColumns();
        /// <summary>
        /// Only raises ShowCustomizationForm here; DevExpress also opens its Customization Form for
        /// hidden columns.
        /// </summary>
        public void ShowCustomization() => ShowCustomizationForm?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// Does nothing here, while DevExpress closes the Customization Form if it is open.
        /// </summary>
        public void HideCustomization() { }

        internal override CriteriaOperator AutoFilterCriterion(GridColumn column, string text)
        {
            var condition = column.OptionsFilter.AutoFilterCondition;
            object value = text;
            var type = Nullable.GetUnderlyingType(GetColumnType(column)) ?? GetColumnType(column);
            try { if (type != typeof(string) && type != typeof(object)) value = TypeDescriptor.GetConverter(type).ConvertFromString(text); } catch (Exception) { value = null; }
            return CreateAutoFilterCriterion(column, condition == AutoFilterCondition.Default ? AutoFilterCondition.Like : condition, value, text);
        }
        /// <summary>The criterion an auto-filter text makes: Like/BeginsWith a prefix, Contains, Equals, ...</summary>
        protected virtual CriteriaOperator CreateAutoFilterCriterion(GridColumn column, AutoFilterCondition condition, object value, string strVal)
        {
            CriteriaOperator prop = new OperandProperty(column.FieldName);
            bool isText = GetColumnType(column) == typeof(string);
            CriteriaOperator textProp = isText ? prop : new FunctionOperator(FunctionOperatorType.ToStr, prop);
            switch (condition)
            {
                case AutoFilterCondition.Contains: return new FunctionOperator(FunctionOperatorType.Contains, textProp, new OperandValue(strVal));
                case AutoFilterCondition.DoesNotContain: return new NotOperator(new FunctionOperator(FunctionOperatorType.Contains, textProp, new OperandValue(strVal)));
                case AutoFilterCondition.EndsWith: return new FunctionOperator(FunctionOperatorType.EndsWith, textProp, new OperandValue(strVal));
                case AutoFilterCondition.Equals: return new BinaryOperator(prop, new OperandValue(value ?? strVal), BinaryOperatorType.Equal);
                case AutoFilterCondition.DoesNotEqual: return new BinaryOperator(prop, new OperandValue(value ?? strVal), BinaryOperatorType.NotEqual);
                case AutoFilterCondition.Greater: return new BinaryOperator(prop, new OperandValue(value), BinaryOperatorType.Greater);
                case AutoFilterCondition.GreaterOrEqual: return new BinaryOperator(prop, new OperandValue(value), BinaryOperatorType.GreaterOrEqual);
                case AutoFilterCondition.Less: return new BinaryOperator(prop, new OperandValue(value), BinaryOperatorType.Less);
                case AutoFilterCondition.LessOrEqual: return new BinaryOperator(prop, new OperandValue(value), BinaryOperatorType.LessOrEqual);
                default: return new FunctionOperator(FunctionOperatorType.StartsWith, textProp, new OperandValue(strVal));
            }
        }
        /// <summary>Filter columns for the filter dialog: one per view column.</summary>
        public DevExpress.XtraEditors.Filtering.FilterColumnCollection CreateFilterColumnCollection()
        {
            var list = new DevExpress.XtraEditors.Filtering.FilterColumnCollection();
            foreach (var c in Columns.Where(c => c.OptionsFilter.AllowFilter))
                list.Add(new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(c.Caption, c.FieldName, GetColumnType(c), c.ColumnEdit, GetColumnType(c) == typeof(string) ? DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String : DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Generic));
            return list;
        }
        protected virtual Form CreateFilterBuilderDialog(DevExpress.XtraEditors.Filtering.FilterColumnCollection filterColumns, DevExpress.XtraEditors.Filtering.FilterColumn defaultFilterColumn)
            => new DevExpress.XtraGrid.FilterEditor.FilterBuilder(filterColumns, GridControl?.MenuManager, GridControl?.LookAndFeel, this, defaultFilterColumn);
        /// <summary>Shows the filter dialog; OK or Apply set ActiveFilterCriteria.</summary>
        public void ShowFilterEditor(GridColumn defaultColumn)
        {
            var columns = CreateFilterColumnCollection();
            using (var dialog = CreateFilterBuilderDialog(columns, columns.FirstOrDefault(c => c.FieldName == defaultColumn?.FieldName)))
                dialog.ShowDialog(GridControl?.FindForm());
        }
        protected virtual DevExpress.XtraGrid.Controls.FindControl CreateFindPanel(object findPanelProperties) => new DevExpress.XtraGrid.Controls.FindControl(this, findPanelProperties);
        DevExpress.XtraGrid.Controls.FindControl findPanel;
        /// <summary>Shows the find panel above the rows; its text filters them.</summary>
        public void ShowFindPanel()
        {
            if (findPanel == null && GridControl != null) { findPanel = CreateFindPanel(OptionsFind); findPanel.Dock = DockStyle.Top; GridControl.Controls.Add(findPanel); GridControl.Grid.BringToFront(); }
            if (findPanel != null) findPanel.Visible = true;
        }
        public void HideFindPanel() { if (findPanel != null) { findPanel.Visible = false; FindFilterText = ""; } }
        public bool IsFindPanelVisible => findPanel != null && findPanel.Visible;
        protected virtual void ShowFilterPopup(GridColumn column, Rectangle bounds, Control ownerControl, object creator)
        {
            var menu = new ContextMenuStrip();
            // Shows a plain ContextMenuStrip here instead of DevExpress's filter dropdown. It
            // lists at most 200 distinct display texts, taken only from the rows visible after the
            // current filters, and "(All)" clears the column's auto-filter text. Choosing a value
            // also sets the column's AutoFilterCondition to Equals, and that setting stays after
            // the menu closes.
            var values = Enumerable.Range(0, RowCount).Select(h => GetRowCellDisplayText(h, column)).Distinct().OrderBy(v => v).Take(200).ToList();
            menu.Items.Add("(All)", null, (s, e) => SetAutoFilterValue(column, null));
            foreach (var v in values) { var text = v; menu.Items.Add(text, null, (s, e) => { column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Equals; SetAutoFilterValue(column, text); }); }
            menu.Closed += (s, e) => OnFilterPopupCloseUp(column);
            menu.Show(ownerControl, new Point(bounds.Left, bounds.Bottom));
        }
        protected virtual void OnFilterPopupCloseUp(GridColumn column) { }
        public void ShowFilterPopup(GridColumn column) { var dgv = Dgv; if (dgv == null) return; var dc = dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column); ShowFilterPopup(column, dc == null ? Rectangle.Empty : dgv.GetColumnDisplayRectangle(dc.Index, true), dgv, this); }
    }

}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, EmptyRow, Row, RowCell, RowIndicator, Column, ColumnButton, GroupPanel, RowDetail, Footer }

    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InColumn => HitTest == GridHitTest.Column;
        /// <summary>
        /// Same as InColumn here: only a column header hit counts, so an empty part of the header
        /// panel does not.
        /// </summary>
        public bool InColumnPanel => HitTest == GridHitTest.Column;
        /// <summary>
        /// Always false here, since no group rows exist.
        /// </summary>
        public bool InGroupRow => false;
        public bool IsValid => HitTest != GridHitTest.None;
    }

    public class GridGroupRowInfo
    {
        public GridColumn Column { get; set; }
        public string GroupText { get; set; }
        public int RowHandle { get; set; }
    }
}
