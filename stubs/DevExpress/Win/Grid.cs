// Stand-in for DevExpress WinForms (not served): DevExpress.XtraGrid (GridControl, views, columns); a GridControl shows its MainView in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition) { Condition = condition; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1) { Condition = condition; Column = column; Tag = tag; Value1 = val1; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;

        /// <summary>True when the value meets the condition (Expression conditions are not evaluated).</summary>
        public bool Matches(object value)
        {
            if (!Enabled) return false;
            int Cmp(object a, object b) { try { return Comparer.Default.Compare(a, b == null || a == null ? b : Convert.ChangeType(b, a.GetType())); } catch (Exception) { return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.Ordinal); } }
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return RepositoryItemLookUpEditBase.KeyEquals(value, Value1);
                case FormatConditionEnum.NotEqual: return !RepositoryItemLookUpEditBase.KeyEquals(value, Value1);
                case FormatConditionEnum.Less: return Cmp(value, Value1) < 0;
                case FormatConditionEnum.LessOrEqual: return Cmp(value, Value1) <= 0;
                case FormatConditionEnum.Greater: return Cmp(value, Value1) > 0;
                case FormatConditionEnum.GreaterOrEqual: return Cmp(value, Value1) >= 0;
                case FormatConditionEnum.Between: return Cmp(value, Value1) >= 0 && Cmp(value, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return Cmp(value, Value1) < 0 || Cmp(value, Value2) > 0;
                default: return false;
            }
        }
    }
    public class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] items) => base.AddRange(items);
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : List<GridLevelNode> { public void AddRange(GridLevelNode[] nodes) => base.AddRange(nodes); }
    public class GridLevelTree : GridLevelNode { }

    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
    }
    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string TextStringFormat { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>The item properties of a data source: an XPO collection's members, its typed-list properties, or its first item's.</summary>
    internal static class DataSourceProperties
    {
        public static PropertyDescriptorCollection Of(object dataSource)
        {
            if (dataSource == null) return null;
            var list = dataSource is IListSource ls ? ls.GetList() : dataSource;
            if (list is DevExpress.Xpo.XPBaseCollection xp && xp.ObjectClassInfo != null) return XpoMemberDescriptor.Of(xp);
            try { var p = ListBindingHelper.GetListItemProperties(dataSource); if (p != null && p.Count > 0) return p; } catch (Exception) { }
            if (list is IList l && l.Count > 0 && l[0] != null) return TypeDescriptor.GetProperties(l[0]);
            return null;
        }

        /// <summary>A member of a row by name: an XPO object's member of its class info (also one added with CreateMember), else its property.</summary>
        public static PropertyDescriptor Find(object row, string name)
            => row is DevExpress.Xpo.XPBaseObject xp && xp.ClassInfo.FindMember(name) is DevExpress.Xpo.Metadata.XPMemberInfo m ? new XpoMemberDescriptor(m) : TypeDescriptor.GetProperties(row).Find(name, false);
    }

    /// <summary>A column of an XPO collection: a member of its class info, captioned with the member's display name.</summary>
    internal sealed class XpoMemberDescriptor : PropertyDescriptor
    {
        readonly DevExpress.Xpo.Metadata.XPMemberInfo member;
        public XpoMemberDescriptor(DevExpress.Xpo.Metadata.XPMemberInfo member) : base(member.Name, null) { this.member = member; }
        public override string DisplayName => member.DisplayName;
        public override Type ComponentType => member.Owner.ClassType;
        public override Type PropertyType => member.MemberType;
        public override bool IsReadOnly => member.IsReadOnly;
        public override object GetValue(object component) => member.GetValue(component);
        public override void SetValue(object component, object value) => member.SetValue(component, value);
        public override bool CanResetValue(object component) => false;
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) => false;

        /// <summary>The members the collection's DisplayableProperties name; without any, its class's public members visible at design time.</summary>
        public static PropertyDescriptorCollection Of(DevExpress.Xpo.XPBaseCollection collection)
        {
            var classInfo = collection.ObjectClassInfo;
            var members = string.IsNullOrEmpty(collection.DisplayableProperties)
                ? classInfo.Members.Where(m => m.IsPublic && m.IsVisibleInDesignTime)
                : collection.DisplayableProperties.Split(';').Select(name => classInfo.FindMember(name.Trim())).Where(m => m != null);
            return new PropertyDescriptorCollection(members.Select(m => (PropertyDescriptor)new XpoMemberDescriptor(m)).ToArray());
        }
    }

    public class ViewRepositoryCollection : List<BaseView> { public void AddRange(BaseView[] views) => base.AddRange(views); }

    /// <summary>Grid: shows the DataSource through its MainView in a DataGridView.</summary>
    public class GridControl : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        readonly InfoCollection availableViews = new InfoCollection();
        BaseView mainView; object dataSource; string dataMember = ""; bool useNavigator; ToolTipController toolTipController;
        readonly ToolStrip navigator = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                AutoGenerateColumns = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None, ReadOnly = true
            };
            Controls.Add(Grid);
            Controls.Add(navigator);
            foreach (var (text, step) in new[] { ("|<", int.MinValue), ("<", -1), (">", 1), (">|", int.MaxValue) })
                navigator.Items.Add(text, null, (s, e) => (mainView as ColumnView)?.MoveBy(step));
            // The grid control raises the mouse and key events of its rows too (handlers read sender.FocusedView).
            MouseEventArgs Translate(MouseEventArgs e) { var p = PointToClient(Grid.PointToScreen(e.Location)); return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta); }
            Grid.MouseClick += (s, e) => { var t = Translate(e); OnClick(t); OnMouseClick(t); };
            Grid.MouseDoubleClick += (s, e) => { var t = Translate(e); OnDoubleClick(t); OnMouseDoubleClick(t); };
            Grid.MouseDown += (s, e) => OnMouseDown(Translate(e));
            Grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            RegisterAvailableViewsCore(availableViews);
            MainView = CreateDefaultView();
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        [Browsable(false)] public DataGridView Grid { get; }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Serve(this, Grid); } }
        /// <summary>
        /// The embedded navigator here is a strip with four fixed move buttons; the Buttons,
        /// TextLocation and TextStringFormat settings of EmbeddedNavigator are not applied to it,
        /// unlike DevExpress, where they shape the navigator that is shown.
        /// </summary>
        public bool UseEmbeddedNavigator { get => useNavigator; set { useNavigator = value; navigator.Visible = value; } }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (value == null || ReferenceEquals(value, mainView)) return;
                mainView?.Detach();
                mainView = value;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.Attach(this);
            }
        }
        public BaseView FocusedView => mainView;
        public bool IsFocused => ContainsFocus;
        public BaseView DefaultView => mainView;
        public event EventHandler DataSourceChanged;

        [AttributeProvider(typeof(IListSource))]
        public object DataSource { get => dataSource; set { dataSource = value; OnDataSourceChanged(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; OnDataSourceChanged(); } }
        void OnDataSourceChanged() { mainView?.OnDataSourceChanged(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>The rows of the data source (a list, a list source, or any enumerable).</summary>
        internal IList GetList()
        {
            if (dataSource == null) return new ArrayList();
            object list;
            try { list = ListBindingHelper.GetList(dataSource, dataMember); } catch (Exception) { list = dataSource; }
            if (list is IList l) return l;
            var a = new ArrayList();
            if (list is IEnumerable en) foreach (var o in en) a.Add(o);
            return a;
        }

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");
        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) => collection.Add(new GridInfoRegistrator());
        public BaseView CreateView(string name)
        {
            var reg = availableViews.LastOrDefault(r => r.ViewName == name) ?? availableViews.First();
            return reg.CreateView(this);
        }
        public void RefreshDataSource() => mainView?.RefreshData();

        readonly Panel autoFilterBar = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        readonly Dictionary<GridColumn, TextBox> autoFilterBoxes = new Dictionary<GridColumn, TextBox>();
        bool autoFilterHooked;
        /// <summary>Shows a text box above each column; typing filters the view by that column.</summary>
        internal void UpdateAutoFilterBar(ColumnView view, bool show)
        {
            autoFilterBar.Visible = show;
            if (!show) return;
            if (!Controls.Contains(autoFilterBar)) { Controls.Add(autoFilterBar); Grid.BringToFront(); }
            if (!autoFilterHooked)
            {
                autoFilterHooked = true;
                Grid.ColumnWidthChanged += (s, e) => PlaceAutoFilterBoxes();
                Grid.Scroll += (s, e) => PlaceAutoFilterBoxes();
                Grid.Resize += (s, e) => PlaceAutoFilterBoxes();
                Grid.ColumnDisplayIndexChanged += (s, e) => PlaceAutoFilterBoxes();
            }
            var wanted = Grid.Columns.Cast<DataGridViewColumn>().Select(d => d.Tag as GridColumn).Where(c => c != null && c.OptionsFilter.AllowAutoFilter).ToList();
            if (wanted.SequenceEqual(autoFilterBar.Controls.Cast<Control>().Select(b => b.Tag as GridColumn))) { PlaceAutoFilterBoxes(); return; }
            autoFilterBar.Controls.Clear();
            foreach (var c in wanted)
            {
                if (!autoFilterBoxes.TryGetValue(c, out var box))
                {
                    box = new TextBox { BorderStyle = BorderStyle.FixedSingle, Tag = c, Text = view.GetAutoFilterValue(c) };
                    var col = c;
                    box.TextChanged += (s, e) => (MainView as ColumnView)?.SetAutoFilterValue(col, ((TextBox)s).Text);
                    autoFilterBoxes[c] = box;
                }
                autoFilterBar.Controls.Add(box);
            }
            PlaceAutoFilterBoxes();
        }
        void PlaceAutoFilterBoxes()
        {
            foreach (TextBox box in autoFilterBar.Controls)
            {
                var dc = Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == box.Tag);
                var r = dc == null ? Rectangle.Empty : Grid.GetColumnDisplayRectangle(dc.Index, false);
                box.Visible = r.Width > 0;
                box.SetBounds(r.X, 0, r.Width, autoFilterBar.Height);
            }
        }
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where it completes the grid's
        /// initialization before the call returns.
        /// </summary>
        public void ForceInitialize() { }
        public void BeginUpdate() => Grid.SuspendLayout();
        public void EndUpdate() { Grid.ResumeLayout(); mainView?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { mainView?.RefreshData(); }
        /// <summary>
        /// Shows nothing in this stub, unlike DevExpress, which opens a print preview of the grid.
        /// </summary>
        public void ShowPrintPreview() { }
        /// <summary>
        /// Writes no file in this stub, unlike DevExpress, which exports the view's data to an XLSX
        /// file at the given path.
        /// </summary>
        public void ExportToXlsx(string path) { }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control that hosts editors (the grid).</summary>
    public class EditorContainer : Control
    {
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    }
}

namespace DevExpress.XtraGrid.Controls
{
    public class CloseButton : SimpleButton { public CloseButton() { Text = "X"; Width = 22; } }

    /// <summary>The grid's find panel: a text box whose text filters the view's rows, with Find, Clear and Close buttons.</summary>
    public class FindControl : XtraUserControl
    {
        protected DevExpress.XtraLayout.LayoutControl findLayoutControl;
        public FindControl(ColumnView view, object properties)
        {
            View = view;
            Height = 30;
            findLayoutControl = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
            var close = new CloseButton { Name = "btClose", Location = new Point(2, 4) };
            var find = new SimpleButton { Name = "btFind", Text = "Find", Location = new Point(260, 4), Width = 60 };
            var clear = new SimpleButton { Name = "btClear", Text = "Clear", Location = new Point(325, 4), Width = 60 };
            var caption = new LabelControl { Name = "lbFind", Text = "Find:", Location = new Point(28, 8) };
            var prev = new SimpleButton { Name = "btPrev", Text = "<", Location = new Point(390, 4), Width = 24 };
            var next = new SimpleButton { Name = "btNext", Text = ">", Location = new Point(416, 4), Width = 24 };
            var text = new TextEdit { Name = "teFind", Location = new Point(64, 5), Width = 190 };
            findLayoutControl.Controls.AddRange(new Control[] { close, find, clear, caption, prev, next, text });
            Controls.Add(findLayoutControl);
            find.Click += (s, e) => view.FindFilterText = text.Text;
            text.EditValueChanged += (s, e) => view.FindFilterText = text.Text;
            clear.Click += (s, e) => text.Text = "";
            close.Click += (s, e) => { text.Text = ""; Visible = false; };
            prev.Click += (s, e) => view.MovePrev();
            next.Click += (s, e) => view.MoveNext();
        }
        public ColumnView View { get; }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class BaseInfoRegistrator
    {
        public virtual string ViewName => "BaseView";
        public virtual BaseView CreateView(GridControl grid) => null;
    }
    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";
        public override BaseView CreateView(GridControl grid) => new GridView(grid);
    }
    public class InfoCollection : List<BaseInfoRegistrator> { }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual }
    public enum ColumnTypeEnum { Default }
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool TabStop { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public bool ShowEmptyDateFilter { get; set; }
    }
    public class OptionsEditForm { public bool UseEditorColRowSpan { get; set; } = true; public bool Visible { get; set; } = true; }

    /// <summary>A grid column: field, caption, visibility, editor and formats.</summary>
    public class GridColumn : Component
    {
        bool visible; int visibleIndex = -1; string caption; int width = 75;
        internal ColumnView OwnerView;
        public GridColumn() { AppearanceCell.Changed += (s, e) => Changed(); }
        void Changed() => OwnerView?.OnColumnsChanged();
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get => caption ?? FieldName; set { caption = value; Changed(); } }
        public string CustomizationCaption { get; set; }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; visibleIndex = value ? (OwnerView?.NextVisibleIndex() ?? 0) : -1; Changed(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// Gives null when ColumnEdit is not set, unlike DevExpress, which returns the default
        /// editor for the column's data type.
        /// </summary>
        public RepositoryItem RealColumnEdit => ColumnEdit;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsEditForm OptionsEditForm { get; } = new OptionsEditForm();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public string ToolTip { get; set; }
        public ColumnSortOrder SortOrder { get => OwnerView?.SortInfo.FirstOrDefault(i => i.Column == this)?.SortOrder ?? ColumnSortOrder.None; set => OwnerView?.SetSort(this, value); }
        public int SortIndex => OwnerView?.SortInfo.FindIndex(i => i.Column == this) ?? -1;
        public int GroupIndex { get; set; } = -1;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public ColumnView View => OwnerView;
        public int AbsoluteIndex => OwnerView?.Columns.IndexOf(this) ?? -1;
        public Type ColumnType => OwnerView?.GetColumnType(this) ?? typeof(object);
        /// <summary>
        /// Leaves any filter in place in this stub, unlike DevExpress, which removes the filter
        /// applied by this column.
        /// </summary>
        public void ClearFilter() { }
        /// <summary>
        /// Keeps the width unchanged in this stub, unlike DevExpress, which resizes the column to
        /// fit its content.
        /// </summary>
        public void BestFit() { }
        public void Group() => GroupIndex = 0;
        public void UnGroup() => GroupIndex = -1;
        public override string ToString() => Caption;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        protected override void InsertItem(int index, GridColumn item) { item.OwnerView = view; base.InsertItem(index, item); view.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].OwnerView = null; base.RemoveItem(index); view.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.OwnerView = null; base.ClearItems(); view.OnColumnsChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; set; }
    }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public new void Add(GridColumnSortInfo info) { base.Add(info); view.OnSortChanged(); }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { var i = new GridColumnSortInfo(column, order); Add(i); return i; }
        public void AddRange(GridColumnSortInfo[] infos) { base.AddRange(infos); view.OnSortChanged(); }
        public new void Clear() { base.Clear(); view.OnSortChanged(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { base.Clear(); AddRange(infos); }
    }
}
