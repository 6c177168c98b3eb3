// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors.Filtering, FilterControl, XtraFilterEditor and XtraGrid.FilterEditor
// (the node interfaces and NodeToCriteriaProcessor stand in DevExpress.Data.Filtering.Helpers, where the callers look for them):
// a filter is a tree of group and clause nodes built from and turned back into a CriteriaOperator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data.Filtering.Helpers
{
    public interface INode { INode ParentNode { get; } object Accept(INodeVisitor visitor); }
    public interface IClauseNode : INode { ClauseType Operation { get; } OperandProperty FirstOperand { get; } IList<CriteriaOperator> AdditionalOperands { get; } }
    public interface IGroupNode : INode { GroupType NodeType { get; } IList<INode> SubNodes { get; } }
    public interface INodeVisitor { object Visit(IClauseNode node); object Visit(IGroupNode node); }
    public enum GroupType { And, Or, NotAnd, NotOr }

    public static class FilterControlHelpers
    {
        /// <summary>Makes the operand list exactly <paramref name="count"/> long (new operands are empty values).</summary>
        public static void ForceAdditionalParamsCount(IList<CriteriaOperator> operands, int count)
        {
            while (operands.Count > count) operands.RemoveAt(operands.Count - 1);
            while (operands.Count < count) operands.Add(new OperandValue(null));
        }
    }

    /// <summary>Turns a node tree into a CriteriaOperator.</summary>
    public class NodeToCriteriaProcessor : INodeVisitor
    {
        public CriteriaOperator Process(INode node) => node?.Accept(this) as CriteriaOperator;
        public virtual object Visit(IGroupNode group)
        {
            var ops = group.SubNodes.Select(n => n.Accept(this) as CriteriaOperator).Where(o => !ReferenceEquals(o, null)).ToList();
            if (ops.Count == 0) return null;
            var g = GroupOperator.Combine(group.NodeType == GroupType.Or || group.NodeType == GroupType.NotOr ? GroupOperatorType.Or : GroupOperatorType.And, ops);
            return group.NodeType == GroupType.NotAnd || group.NodeType == GroupType.NotOr ? new NotOperator(g) : g;
        }
        public virtual object Visit(IClauseNode icn) => Visit(icn.Operation, icn.FirstOperand, icn.AdditionalOperands);
        public virtual object Visit(ClauseType clauseType, CriteriaOperator firstOperand, IList<CriteriaOperator> additionalOperands)
        {
            CriteriaOperator a = additionalOperands.Count > 0 ? additionalOperands[0] : new OperandValue(null);
            CriteriaOperator b = additionalOperands.Count > 1 ? additionalOperands[1] : new OperandValue(null);
            switch (clauseType)
            {
                case ClauseType.Equals: return new BinaryOperator(firstOperand, a, BinaryOperatorType.Equal);
                case ClauseType.DoesNotEqual: return new BinaryOperator(firstOperand, a, BinaryOperatorType.NotEqual);
                case ClauseType.Greater: return new BinaryOperator(firstOperand, a, BinaryOperatorType.Greater);
                case ClauseType.GreaterOrEqual: return new BinaryOperator(firstOperand, a, BinaryOperatorType.GreaterOrEqual);
                case ClauseType.Less: return new BinaryOperator(firstOperand, a, BinaryOperatorType.Less);
                case ClauseType.LessOrEqual: return new BinaryOperator(firstOperand, a, BinaryOperatorType.LessOrEqual);
                case ClauseType.Between: return new BetweenOperator(firstOperand, a, b);
                case ClauseType.NotBetween: return new NotOperator(new BetweenOperator(firstOperand, a, b));
                case ClauseType.Contains: return new FunctionOperator(FunctionOperatorType.Contains, firstOperand, a);
                case ClauseType.DoesNotContain: return new NotOperator(new FunctionOperator(FunctionOperatorType.Contains, firstOperand, a));
                case ClauseType.BeginsWith: return new FunctionOperator(FunctionOperatorType.StartsWith, firstOperand, a);
                case ClauseType.EndsWith: return new FunctionOperator(FunctionOperatorType.EndsWith, firstOperand, a);
                case ClauseType.Like: return new BinaryOperator(firstOperand, a, BinaryOperatorType.Like);
                case ClauseType.NotLike: return new NotOperator(new BinaryOperator(firstOperand, a, BinaryOperatorType.Like));
                case ClauseType.IsNull: return new NullOperator(firstOperand);
                case ClauseType.IsNotNull: return new NotOperator(new NullOperator(firstOperand));
                case ClauseType.IsNullOrEmpty: return new FunctionOperator(FunctionOperatorType.IsNullOrEmpty, firstOperand);
                case ClauseType.IsNotNullOrEmpty: return new NotOperator(new FunctionOperator(FunctionOperatorType.IsNullOrEmpty, firstOperand));
                case ClauseType.AnyOf: return new InOperator(firstOperand, additionalOperands);
                case ClauseType.NoneOf: return new NotOperator(new InOperator(firstOperand, additionalOperands));
                // Clause types that have no case here, such as the date-interval ones, become
                // plain Equal comparisons, unlike DevExpress, which turns them into their own date
                // functions.
                default: return new BinaryOperator(firstOperand, a, BinaryOperatorType.Equal);
            }
        }
    }

}

namespace DevExpress.XtraEditors.Filtering
{
    public enum ElementType { None, Property, Operation, Value, FunctionType, Group, NodeAction, NodeAdd, NodeRemove, AdditionalOperandProperty, AdditionalOperandParameter, FieldAction, ItemCollection, CollectionAction }
    public enum FilterChangedAction { RebuildWholeTree, AddNode, RemoveNode, ChangeNodeOperation, ChangeNodeOperandProperty, ChangeNodeOperator, ChangeNodeValue, ChangeNodeAdditionalOperandProperty, CutNode, CopyNode, PasteNode, ClearAll, ValueChanged, FieldNameChange, GroupTypeChanged, AggregateOperationChanged }
    public enum FilterControlMenuType { Group, Clause, Column, NodeAction, Aggregate, AdditionalOperandParameter, Operation }

    public class NodeEditableElement
    {
        public NodeEditableElement(Node node, ElementType elementType) { Node = node; ElementType = elementType; }
        public Node Node { get; }
        public ElementType ElementType { get; }
        public string Text { get; set; }
    }

    public abstract class Node : INode
    {
        protected Node(FilterTreeNodeModel model) { Model = model; }
        public FilterTreeNodeModel Model { get; }
        public GroupNode ParentNode { get; internal set; }
        INode INode.ParentNode => ParentNode;
        public abstract object Accept(INodeVisitor visitor);
        /// <summary>Changes an element of the node with the value the model holds for the pending change (a menu item's tag).</summary>
        public void ChangeElement(ElementType elementType) => ChangeElement(new NodeEditableElement(this, elementType), Model?.PendingValue);
        public void ChangeElement(ElementType elementType, object value) => ChangeElement(new NodeEditableElement(this, elementType), value);
        protected virtual void ChangeElement(NodeEditableElement element, object value) => Model?.OnNodeChanged(this, FilterChangedAction.ValueChanged);
    }

    public class ClauseNode : Node, IClauseNode
    {
        public ClauseNode(FilterTreeNodeModel model) : base(model) { }
        public ClauseType Operation { get; set; }
        public OperandProperty FirstOperand { get; set; } = new OperandProperty();
        public List<CriteriaOperator> AdditionalOperands { get; } = new List<CriteriaOperator>();
        IList<CriteriaOperator> IClauseNode.AdditionalOperands => AdditionalOperands;
        public override object Accept(INodeVisitor visitor) => visitor.Visit(this);
        public List<ClauseType> GetAvailableOperations()
        {
            var column = Model?.FilterColumns.GetFilterColumnByFieldName(FirstOperand?.PropertyName);
            var cls = column?.ClauseClass ?? FilterColumnClauseClass.Generic;
            return ((ClauseType[])Enum.GetValues(typeof(ClauseType))).Where(c => Model == null || Model.IsValidClause(c, cls)).ToList();
        }
        protected override void ChangeElement(NodeEditableElement element, object value)
        {
            switch (element.ElementType)
            {
                case ElementType.Operation: if (value is ClauseType c) Operation = c; else if (value != null) Operation = (ClauseType)Enum.ToObject(typeof(ClauseType), value); Model?.OnNodeChanged(this, FilterChangedAction.ChangeNodeOperation); return;
                case ElementType.Property: FirstOperand = new OperandProperty(Convert.ToString(value)); Model?.OnNodeChanged(this, FilterChangedAction.ChangeNodeOperandProperty); return;
                case ElementType.Value: if (AdditionalOperands.Count == 0) AdditionalOperands.Add(new OperandValue(value)); else AdditionalOperands[0] = new OperandValue(value); Model?.OnNodeChanged(this, FilterChangedAction.ChangeNodeValue); return;
            }
            base.ChangeElement(element, value);
        }
        public override string ToString() => $"{Model?.FilterColumns.GetFilterColumnByFieldName(FirstOperand?.PropertyName)?.ColumnCaption ?? FirstOperand?.PropertyName} {Model?.GetMenuStringByType(Operation) ?? Operation.ToString()} {string.Join(", ", AdditionalOperands.Select(o => o is OperandValue v ? Convert.ToString(v.Value) : Convert.ToString(o)))}";
    }

    public class GroupNode : Node, IGroupNode
    {
        public GroupNode(FilterTreeNodeModel model) : base(model) { }
        public GroupType NodeType { get; set; }
        public List<Node> SubNodes { get; } = new List<Node>();
        IList<INode> IGroupNode.SubNodes => SubNodes.Cast<INode>().ToList();
        public override object Accept(INodeVisitor visitor) => visitor.Visit(this);
        public void Add(Node node) { node.ParentNode = this; SubNodes.Add(node); }
        public override string ToString() => NodeType.ToString();
    }

    /// <summary>The node tree of a filter: built from a criteria, turned back by ToCriteria.</summary>
    public class FilterTreeNodeModel
    {
        public FilterTreeNodeModel() { RootNode = CreateGroupNode(); }
        public GroupNode RootNode { get; private set; }
        public FilterColumnCollection FilterColumns { get; set; } = new FilterColumnCollection();
        public object SourceControl { get; set; }
        public FilterControlAllowAggregateEditing AllowAggregateEditing { get; set; }
        internal object PendingValue { get; set; }
        public event Action<Node, FilterChangedAction> NodeChanged;
        internal void OnNodeChanged(Node node, FilterChangedAction action) => NodeChanged?.Invoke(node, action);

        public virtual ClauseNode CreateClauseNode() => new ClauseNode(this);
        public virtual GroupNode CreateGroupNode() => new GroupNode(this);
        public virtual bool IsValidClause(ClauseType clause, FilterColumnClauseClass clauseClass)
        {
            bool textual = clause == ClauseType.Contains || clause == ClauseType.DoesNotContain || clause == ClauseType.BeginsWith || clause == ClauseType.EndsWith || clause == ClauseType.Like || clause == ClauseType.NotLike;
            bool dates = clause >= ClauseType.IsBeyondThisYear;
            return (!textual || clauseClass == FilterColumnClauseClass.String || clauseClass == FilterColumnClauseClass.Generic) && (!dates || clauseClass == FilterColumnClauseClass.DateTime);
        }
        /// <summary>
        /// Menu texts come from splitting the enum name into words (GreaterOrEqual gives "Greater
        /// Or Equal"), unlike DevExpress, which takes localized strings.
        /// </summary>
        public virtual string GetMenuStringByType(ClauseType type) => System.Text.RegularExpressions.Regex.Replace(type.ToString(), "(?<=[a-z])([A-Z])", " $1");
        protected virtual CriteriaOperator CriteriaFromString(string value) => CriteriaOperator.Parse(value);
        public virtual CriteriaOperator ToCriteria(INode node) => new NodeToCriteriaProcessor().Process(node);

        public CriteriaOperator FilterCriteria { get => ToCriteria(RootNode); set => RootNode = BuildGroup(value); }
        public string FilterString { get => CriteriaOperator.ToString(FilterCriteria); set => FilterCriteria = string.IsNullOrWhiteSpace(value) ? null : CriteriaFromString(value); }

        GroupNode BuildGroup(CriteriaOperator criteria)
        {
            var g = CreateGroupNode();
            if (criteria is GroupOperator go) { g.NodeType = go.OperatorType == GroupOperatorType.Or ? GroupType.Or : GroupType.And; foreach (var o in go.Operands) g.Add(BuildNode(o)); }
            else if (!ReferenceEquals(criteria, null)) g.Add(BuildNode(criteria));
            return g;
        }
        Node BuildNode(CriteriaOperator op)
        {
            // A Not over a group is unwrapped only after this check, so it reaches the default
            // branch and becomes an Equals clause named by the group's text, unlike DevExpress,
            // which builds a NotAnd or NotOr group.
            if (op is GroupOperator) return BuildGroup(op);
            var c = CreateClauseNode();
            bool not = false;
            if (op is UnaryOperator u && u.OperatorType == UnaryOperatorType.Not) { not = true; op = u.Operand; }
            switch (op)
            {
                case BinaryOperator b:
                    c.FirstOperand = b.LeftOperand as OperandProperty ?? new OperandProperty(Convert.ToString(b.LeftOperand));
                    c.AdditionalOperands.Add(b.RightOperand);
                    c.Operation = b.OperatorType == BinaryOperatorType.Equal ? ClauseType.Equals : b.OperatorType == BinaryOperatorType.NotEqual ? ClauseType.DoesNotEqual
                        : b.OperatorType == BinaryOperatorType.Greater ? ClauseType.Greater : b.OperatorType == BinaryOperatorType.GreaterOrEqual ? ClauseType.GreaterOrEqual
                        : b.OperatorType == BinaryOperatorType.Less ? ClauseType.Less : b.OperatorType == BinaryOperatorType.LessOrEqual ? ClauseType.LessOrEqual
                        : not ? ClauseType.NotLike : ClauseType.Like;
                    break;
                case FunctionOperator f when f.Operands.Count > 0 && f.Operands[0] is OperandProperty p:
                    c.FirstOperand = p;
                    c.AdditionalOperands.AddRange(f.Operands.Skip(1));
                    c.Operation = f.OperatorType == FunctionOperatorType.StartsWith ? ClauseType.BeginsWith : f.OperatorType == FunctionOperatorType.EndsWith ? ClauseType.EndsWith
                        : f.OperatorType == FunctionOperatorType.IsNullOrEmpty ? (not ? ClauseType.IsNotNullOrEmpty : ClauseType.IsNullOrEmpty) : not ? ClauseType.DoesNotContain : ClauseType.Contains;
                    break;
                case BetweenOperator bt:
                    c.FirstOperand = bt.TestExpression as OperandProperty; c.AdditionalOperands.Add(bt.BeginExpression); c.AdditionalOperands.Add(bt.EndExpression);
                    c.Operation = not ? ClauseType.NotBetween : ClauseType.Between; break;
                case InOperator i:
                    c.FirstOperand = i.LeftOperand as OperandProperty; c.AdditionalOperands.AddRange(i.Operands); c.Operation = not ? ClauseType.NoneOf : ClauseType.AnyOf; break;
                case UnaryOperator n when n.OperatorType == UnaryOperatorType.IsNull:
                    c.FirstOperand = n.Operand as OperandProperty; c.Operation = not ? ClauseType.IsNotNull : ClauseType.IsNull; break;
                default:
                    c.FirstOperand = new OperandProperty(Convert.ToString(op)); c.Operation = ClauseType.Equals; break;
            }
            return c;
        }
    }

    public class WinFilterTreeNodeModel : FilterTreeNodeModel
    {
        public WinFilterTreeNodeModel(FilterControl control) { Control = control; }
        public FilterControl Control { get; }
    }

    // ---- columns ----
    public abstract class FilterColumn : IComparable
    {
        public abstract string ColumnCaption { get; }
        public abstract string FieldName { get; }
        public abstract Type ColumnType { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public virtual FilterColumnClauseClass ClauseClass => ColumnType == typeof(string) ? FilterColumnClauseClass.String : ColumnType == typeof(DateTime) || ColumnType == typeof(DateTime?) ? FilterColumnClauseClass.DateTime : FilterColumnClauseClass.Generic;
        public virtual string FullName => FieldName;
        public virtual Image Image => null;
        public virtual void SetColumnEditor(RepositoryItem item) { }
        public virtual void SetColumnCaption(string caption) { }
        public int CompareTo(object obj) => string.Compare(ColumnCaption, (obj as FilterColumn)?.ColumnCaption, StringComparison.CurrentCulture);
        public override string ToString() => ColumnCaption;
    }

    public class UnboundFilterColumn : FilterColumn
    {
        string caption; RepositoryItem editor; readonly FilterColumnClauseClass clauseClass;
        public UnboundFilterColumn(string caption, string fieldName, Type columnType, RepositoryItem columnEditor, FilterColumnClauseClass clauseClass)
        { this.caption = caption; FieldNameCore = fieldName; ColumnTypeCore = columnType; editor = columnEditor; this.clauseClass = clauseClass; }
        string FieldNameCore { get; }
        Type ColumnTypeCore { get; }
        public override string ColumnCaption => caption;
        public override string FieldName => FieldNameCore;
        public override Type ColumnType => ColumnTypeCore;
        public override RepositoryItem ColumnEditor => editor;
        public override FilterColumnClauseClass ClauseClass => clauseClass;
        public override void SetColumnEditor(RepositoryItem item) => editor = item;
        public override void SetColumnCaption(string caption) => this.caption = caption;
    }

    public class DataColumnInfoFilterColumn : FilterColumn
    {
        RepositoryItem editor;
        public DataColumnInfoFilterColumn(DataColumnInfo column) { Column = column; }
        public DataColumnInfo Column { get; }
        public List<FilterColumn> Children { get; } = new List<FilterColumn>();
        public DataColumnInfoFilterColumn Parent { get; internal set; }
        public override string ColumnCaption => Column.Caption ?? Column.Name;
        public override string FieldName => Column.Name;
        public override string FullName => Parent == null ? FieldName : Parent.FullName + "." + FieldName;
        public override Type ColumnType => Column.Type ?? typeof(object);
        public override RepositoryItem ColumnEditor => editor;
        public override void SetColumnEditor(RepositoryItem item) => editor = item;
    }

    public class FilterColumnCollection : List<FilterColumn>
    {
        public FilterColumn this[string fieldName] => GetFilterColumnByFieldName(fieldName);
        /// <summary>The column of a field name, searched in <paramref name="columns"/> (or this) and their children.</summary>
        public FilterColumn GetFilterColumnByFieldName(string fieldName, IEnumerable<FilterColumn> columns = null)
        {
            foreach (var c in columns ?? this)
            {
                if (c.FieldName == fieldName) return c;
                if (c is DataColumnInfoFilterColumn d && d.Children.Count > 0 && GetFilterColumnByFieldName(fieldName, d.Children) is FilterColumn found) return found;
            }
            return null;
        }
        public FilterColumn GetFilterColumnByCaption(string caption) => this.FirstOrDefault(c => c.ColumnCaption == caption);
    }

    /// <summary>Filter columns for the item properties of a data source (or given column infos).</summary>
    public class DataColumnInfoFilterColumnCollection : FilterColumnCollection
    {
        public DataColumnInfoFilterColumnCollection(DataColumnInfo[] columns) { foreach (var c in columns ?? new DataColumnInfo[0]) Add(new DataColumnInfoFilterColumn(c)); }
        public DataColumnInfoFilterColumnCollection(object dataSource, FilterTreeNodeModel model)
        {
            var props = DevExpress.XtraGrid.DataSourceProperties.Of(dataSource);
            if (props == null) return;
            foreach (PropertyDescriptor pd in props)
                Add(new DataColumnInfoFilterColumn(new DataColumnInfo { Name = pd.Name, Caption = pd.DisplayName, Type = pd.PropertyType }));
        }
    }

    // ---- events ----
    public class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(FilterChangedAction action, Node currentNode) { Action = action; CurrentNode = currentNode; }
        public FilterChangedAction Action { get; }
        public Node CurrentNode { get; }
    }
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    public class ShowValueEditorEventArgs : EventArgs
    {
        public ShowValueEditorEventArgs(BaseEdit editor, ClauseNode currentNode, OperandValue operandValue, int focusedElementIndex) { Editor = editor; CurrentNode = currentNode; OperandValue = operandValue; FocusedElementIndex = focusedElementIndex; }
        public BaseEdit Editor { get; }
        public ClauseNode CurrentNode { get; }
        public ClauseType Operation => CurrentNode?.Operation ?? ClauseType.Equals;
        public OperandValue OperandValue { get; }
        public int FocusedElementIndex { get; }
        public RepositoryItem CustomRepositoryItem { get; set; }
    }
    public delegate void ShowValueEditorEventHandler(object sender, ShowValueEditorEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, FilterControlMenuType menuType, Node currentNode, Point point) { Menu = menu; MenuType = menuType; CurrentNode = currentNode; Point = point; }
        public DXPopupMenu Menu { get; }
        public FilterControlMenuType MenuType { get; }
        public Node CurrentNode { get; }
        public Point Point { get; }
        public bool Cancel { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CustomValueEditorArgs : EventArgs
    {
        public CustomValueEditorArgs(FilterColumn column, Type propertyType) { Column = column; PropertyType = propertyType; }
        public FilterColumn Column { get; }
        public Type PropertyType { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomValueEditorEventHandler(object sender, CustomValueEditorArgs e);

    public interface IFilterControl : IDisposable
    {
        FilterColumnCollection FilterColumns { get; }
        CriteriaOperator FilterCriteria { get; set; }
        string FilterString { get; set; }
        bool ShowOperandTypeIcon { get; set; }
        void SetViewMode(DevExpress.XtraFilterEditor.FilterEditorViewMode mode);
        void SetFilterColumnsCollection(FilterColumnCollection columns);
    }

    public class FilterViewInfo
    {
        public FilterViewInfo(FilterControl owner) { OwnerControl = owner; }
        public FilterControl OwnerControl { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FilterControlAllowAggregateEditing { No, Aggregate, AggregateWithCondition }

    /// <summary>
    /// The visual filter editor: a tree of the filter's groups and clauses. A group's context menu adds a condition (on the first
    /// column); a clause's changes its operation or its column (the filter columns by caption); a click on a clause edits its value.
    /// </summary>
    public class FilterControl : Control, IFilterControl
    {
        /// <summary>
        /// The filter is shown as a plain WinForms TreeView with one text line per group or clause,
        /// unlike DevExpress FilterControl, which draws the filter as clickable text with its own
        /// editors and buttons.
        /// </summary>
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        WinFilterTreeNodeModel model;
        public FilterControl()
        {
            Controls.Add(tree);
            model = CreateModel();
            model.NodeChanged += (n, a) => Changed(a, n);
            tree.NodeMouseClick += (s, e) => { tree.SelectedNode = e.Node; if (e.Button == MouseButtons.Right) ShowMenu(e.Node, e.Location); else OnItemClick(e.Node); };
            tree.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && tree.SelectedNode?.Tag is Node n && n.ParentNode != null) { n.ParentNode.SubNodes.Remove(n); Changed(FilterChangedAction.RemoveNode, n); } };
        }
        public WinFilterTreeNodeModel Model => model;
        protected virtual WinFilterTreeNodeModel CreateModel() => new WinFilterTreeNodeModel(this);
        public FilterColumnCollection FilterColumns => Model.FilterColumns;
        public void SetFilterColumnsCollection(FilterColumnCollection columns) { Model.FilterColumns = columns ?? new FilterColumnCollection(); }
        /// <summary>The data source whose item properties become the filter columns.</summary>
        public object SourceControl { get => Model.SourceControl; set { Model.SourceControl = value; if (value != null) SetFilterColumnsCollection(new DataColumnInfoFilterColumnCollection(value, Model)); } }
        /// <summary>
        /// AllowAggregateEditing and the three flags below are only stored here and change nothing
        /// on screen, unlike DevExpress, where they alter what the editor draws and offers.
        /// </summary>
        public FilterControlAllowAggregateEditing AllowAggregateEditing { get => Model.AllowAggregateEditing; set => Model.AllowAggregateEditing = value; }
        public bool ShowOperandTypeIcon { get; set; }
        public bool ShowGroupCommandsIcon { get; set; }
        public bool UseMenuForOperandsAndOperators { get; set; } = true;
        public void SetViewMode(DevExpress.XtraFilterEditor.FilterEditorViewMode mode) { }
        public CriteriaOperator FilterCriteria { get => Model.FilterCriteria; set { Model.FilterCriteria = value; Changed(FilterChangedAction.RebuildWholeTree, null); } }
        public string FilterString { get => Model.FilterString; set { Model.FilterString = value; Changed(FilterChangedAction.RebuildWholeTree, null); } }
        public bool IsFilterCriteriaValid { get { try { var _ = FilterCriteria; return true; } catch (Exception) { return false; } } }
        public event FilterChangedEventHandler FilterChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event ShowValueEditorEventHandler BeforeShowValueEditor;
        public event DevExpress.Utils.Frames.LabelInfoItemClickEventHandler ItemClick;
        public event CustomValueEditorEventHandler CustomValueEditor;

        void Changed(FilterChangedAction action, Node node) { Rebuild(); FilterChanged?.Invoke(this, new FilterChangedEventArgs(action, node)); }
        void Rebuild()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            TreeNode Add(TreeNodeCollection into, Node n)
            {
                var t = into.Add(n.ToString()); t.Tag = n;
                if (n is GroupNode g) foreach (var s in g.SubNodes) Add(t.Nodes, s);
                return t;
            }
            Add(tree.Nodes, Model.RootNode);
            tree.ExpandAll();
            tree.EndUpdate();
        }
        void OnItemClick(TreeNode t)
        {
            if (!(t.Tag is Node n)) return;
            var info = new DevExpress.Utils.Frames.LabelInfoText { Text = t.Text, Tag = new NodeEditableElement(n, n is ClauseNode ? ElementType.Value : ElementType.Group) };
            ItemClick?.Invoke(this, new DevExpress.Utils.Frames.LabelInfoItemClickEventArgs(info));
            if (n is ClauseNode c)
            {
                var column = FilterColumns.GetFilterColumnByFieldName(c.FirstOperand?.PropertyName);
                var args = new CustomValueEditorArgs(column, column?.ColumnType ?? typeof(object)) { RepositoryItem = column?.ColumnEditor };
                CustomValueEditor?.Invoke(this, args);
                var editor = args.RepositoryItem?.CreateEditor() ?? new TextEdit();
                if (args.RepositoryItem != null) editor.Properties.Assign(args.RepositoryItem);
                BeforeShowValueEditor?.Invoke(this, new ShowValueEditorEventArgs(editor, c, c.AdditionalOperands.FirstOrDefault() as OperandValue, 0));
                // the editor beside the clause: Enter or leaving it sets the value, Escape drops it
                editor.EditValue = (c.AdditionalOperands.FirstOrDefault() as OperandValue)?.Value;
                editor.Bounds = new Rectangle(t.Bounds.Right + 4, t.Bounds.Top, Math.Max(120, tree.ClientSize.Width - t.Bounds.Right - 8), Math.Max(editor.Height, t.Bounds.Height));
                void Commit() { if (editor.Parent == null) return; tree.Controls.Remove(editor); c.ChangeElement(ElementType.Value, editor.EditValue); }
                editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); else if (e.KeyCode == Keys.Escape) tree.Controls.Remove(editor); };
                editor.Leave += (s, e) => Commit();
                tree.Controls.Add(editor);
                editor.Focus();
            }
        }
        void AddCondition(GroupNode group)
        {
            var clause = Model.CreateClauseNode();
            clause.FirstOperand = new OperandProperty(FilterColumns.FirstOrDefault()?.FieldName);
            clause.AdditionalOperands.Add(new OperandValue(null));
            group.Add(clause);
            Changed(FilterChangedAction.AddNode, clause);
        }
        void ShowMenu(TreeNode t, Point p)
        {
            var node = t.Tag as Node;
            var menu = new DXPopupMenu();
            var type = node is ClauseNode ? FilterControlMenuType.Clause : FilterControlMenuType.Group;
            if (node is ClauseNode c)
                foreach (var op in c.GetAvailableOperations()) { var o = op; menu.Items.Add(new DXMenuItem(Model.GetMenuStringByType(op), (s, e) => c.ChangeElement(ElementType.Operation, o)) { Tag = o }); }
            else if (node is GroupNode g) menu.Items.Add(new DXMenuItem("Add Condition", (s, e) => AddCondition(g)));
            var e = new PopupMenuShowingEventArgs(menu, type, node, p);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Cancel || menu.Items.Count == 0) return;
            var strip = new ContextMenuStrip();
            foreach (var item in menu.Items)
            {
                var mi = item;
                strip.Items.Add(new ToolStripMenuItem(mi.Caption, mi.Image, (s, a) => { Model.PendingValue = mi.Tag; try { mi.PerformClick(); } finally { Model.PendingValue = null; } }) { Enabled = mi.Enabled });
            }
            if (node is ClauseNode clause && FilterColumns.Count > 0)
            {
                var columns = new ToolStripMenuItem("Column");
                foreach (var column in FilterColumns)
                {
                    string field = column.FieldName;
                    columns.DropDownItems.Add(new ToolStripMenuItem(column.ColumnCaption, null, (s, a) => clause.ChangeElement(ElementType.Property, field)) { Checked = field == clause.FirstOperand?.PropertyName });
                }
                strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(columns);
            }
            strip.Show(tree, p);
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
    }
}

namespace DevExpress.XtraFilterEditor
{
    using DevExpress.XtraEditors;
    public enum FilterEditorActiveView { Visual, Text, VisualFilter = Visual }
    public enum FilterEditorViewMode { Visual, Text, VisualAndText, TextAndVisual }
    public enum TokenType { FieldNames, Functions, Operators, Constants, Parameters }

}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraFilterEditor;

    /// <summary>A filter editor with a Visual page (FilterControl tree) and a Text page (the criteria text).</summary>
    public class FilterEditorControl : XtraUserControl, IFilterControl
    {
        readonly XtraTab.XtraTabControl tabs = new XtraTab.XtraTabControl { Dock = DockStyle.Fill };
        readonly XtraTab.XtraTabPage visualPage = new XtraTab.XtraTabPage("Visual"), textPage = new XtraTab.XtraTabPage("Text");
        /// <summary>
        /// The Text page is a plain MemoEdit with no syntax coloring or completion, unlike the text
        /// view of DevExpress, which colors tokens and offers IntelliSense.
        /// </summary>
        readonly MemoEdit text = new MemoEdit { Dock = DockStyle.Fill };
        FilterControl filterControl;
        public FilterEditorControl()
        {
            textPage.Controls.Add(text);
            tabs.TabPages.Add(visualPage); tabs.TabPages.Add(textPage);
            tabs.SelectedPageChanging += (s, e) =>
            {
                try { if (e.PrevPage == textPage) FilterControl.FilterString = text.Text; else text.Text = FilterControl.FilterString; }
                catch (Exception) { e.Cancel = true; }
            };
            Controls.Add(tabs);
        }
        /// <summary>The visual editor (made by CreateTreeControl on first use).</summary>
        public FilterControl FilterControl
        {
            get
            {
                if (filterControl == null) { filterControl = CreateTreeControl(); filterControl.Dock = DockStyle.Fill; visualPage.Controls.Add(filterControl); }
                return filterControl;
            }
        }
        protected virtual FilterControl CreateTreeControl() => new FilterControl();
        protected FilterTreeNodeModel Model => FilterControl.Model;
        protected FilterViewInfo FilterViewInfo => new FilterViewInfo(FilterControl);
        public FilterColumnCollection FilterColumns => FilterControl.FilterColumns;
        public void SetFilterColumnsCollection(FilterColumnCollection columns) => FilterControl.SetFilterColumnsCollection(columns);
        public object SourceControl { get => FilterControl.SourceControl; set => FilterControl.SourceControl = value; }
        public FilterEditorActiveView ActiveView => tabs.SelectedTabPage == textPage ? FilterEditorActiveView.Text : FilterEditorActiveView.Visual;
        /// <summary>
        /// Both tabs stay in place for every mode, and the mode only picks the selected tab, unlike
        /// DevExpress, where the Visual and Text modes show just one view.
        /// </summary>
        public void SetViewMode(FilterEditorViewMode mode) => tabs.SelectedTabPage = mode == FilterEditorViewMode.Text || mode == FilterEditorViewMode.TextAndVisual ? textPage : visualPage;
        public XtraTab.XtraTabPage VisualPage => visualPage;
        public XtraTab.XtraTabPage TextPage => textPage;
        public CriteriaOperator FilterCriteria
        {
            get => ActiveView == FilterEditorActiveView.Text ? (string.IsNullOrWhiteSpace(text.Text) ? null : CriteriaOperator.Parse(text.Text)) : FilterControl.FilterCriteria;
            set { FilterControl.FilterCriteria = value; text.Text = CriteriaOperator.ToString(value); }
        }
        public string FilterString { get => ActiveView == FilterEditorActiveView.Text ? text.Text : FilterControl.FilterString; set { FilterControl.FilterString = value; text.Text = value ?? ""; } }
        public bool IsFilterCriteriaValid { get { try { var _ = FilterCriteria; return true; } catch (Exception) { return false; } } }
        public BaseEdit ActiveEditor => text;
        public bool ShowOperandTypeIcon { get => FilterControl.ShowOperandTypeIcon; set => FilterControl.ShowOperandTypeIcon = value; }
        public bool UseMenuForOperandsAndOperators { get => FilterControl.UseMenuForOperandsAndOperators; set => FilterControl.UseMenuForOperandsAndOperators = value; }
        public FilterControlAllowAggregateEditing AllowAggregateEditing { get => FilterControl.AllowAggregateEditing; set => FilterControl.AllowAggregateEditing = value; }
        /// <summary>
        /// These appearance colors are only stored, and nothing in this stub paints with them,
        /// unlike DevExpress, which colors the filter text with them.
        /// </summary>
        public Color AppearanceEmptyValueColor { get; set; }
        public Color AppearanceFieldNameColor { get; set; }
        public Color AppearanceGroupOperatorColor { get; set; }
        public Color AppearanceOperatorColor { get; set; }
        public Color AppearanceValueColor { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        /// <summary>Names the text view offers for a token type (field names: the filter columns).</summary>
        protected virtual Dictionary<string, string> FillIntelliSenseItems(TokenType type)
        {
            var d = new Dictionary<string, string>();
            if (type == TokenType.FieldNames) foreach (var c in FilterColumns) d[c.FieldName] = c.ColumnCaption;
            return d;
        }
    }
}

namespace DevExpress.XtraGrid.FilterEditor
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraFilterEditor;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>The grid's filter dialog: the filter control (fcMain) over a side panel with OK, Cancel and Apply; OK/Apply set the view's filter.</summary>
    public class FilterBuilder : XtraForm
    {
        protected IFilterControl fcMain;
        readonly ColumnView view;
        /// <summary>
        /// The manager and lookAndFeel arguments are ignored in this stub, unlike the DevExpress
        /// dialog, which takes its menus and skin from them.
        /// </summary>
        public FilterBuilder(FilterColumnCollection columns, IDXMenuManager manager, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, ColumnView view, FilterColumn fColumn)
        {
            this.view = view;
            Text = "Filter Editor";
            Size = new Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            var editor = new FilterEditorControl();
            fcMain = editor;
            OnFilterControlCreated(fcMain);
            if (fcMain.FilterColumns == null || fcMain.FilterColumns.Count == 0) fcMain.SetFilterColumnsCollection(columns);
            try { fcMain.FilterCriteria = view?.ActiveFilterCriteria; } catch (Exception) { }
            var host = new Panel { Dock = DockStyle.Fill };
            if (fcMain is Control c) { c.Dock = DockStyle.Fill; host.Controls.Add(c); }
            var side = new SidePanel { Dock = DockStyle.Bottom, Height = 40 };
            var layout = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
            var ok = new SimpleButton { Name = "sbOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(330, 8), Width = 80 };
            var cancel = new SimpleButton { Name = "sbCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(415, 8), Width = 80 };
            var apply = new SimpleButton { Name = "sbApply", Text = "Apply", Location = new Point(500, 8), Width = 80 };
            ok.Click += (s, e) => ApplyFilter();
            apply.Click += (s, e) => ApplyFilter();
            layout.Controls.Add(ok); layout.Controls.Add(cancel); layout.Controls.Add(apply);
            side.Controls.Add(layout);
            Controls.Add(host);
            Controls.Add(side);
            AcceptButton = ok; CancelButton = cancel;
        }
        public IFilterControl FilterControl { get => fcMain; set => fcMain = value; }
        protected virtual void OnFilterControlCreated(IFilterControl filterControl) { }
        protected virtual void ApplyFilter() { if (view != null) view.ActiveFilterCriteria = fcMain.FilterCriteria; }
    }
}
