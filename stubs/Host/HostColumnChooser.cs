// Stand-in for the CRM's column chooser page (IColumnChooser), which the CRM hands out among its grid configuration
// pages (IGridControllerUI.GetConfigPages) and no part holds: a list of the fields of a table and of its parent tables
// (the SUPERID's table, and with IncludeOnlySuperIdParentTables not set those of its FK/GFK fields too), read from the
// host's schema, each as the member of its table's class (AddColumn may leave one out). The user picks a field
// (double-click, or select and OK of the configuration window the page is in); the page gives it by its logical name
// ("COMPANY0", "SUPERID.COMPANY0" for a parent table's field). Members that the parts do not call throw NotSupportedException.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Xpo.Metadata;
    using ValnoRo;
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.GridControls.Classes;
    using ValnoRo.GridControls.Events;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.Settings.UserControlConfig.Interfaces;
    using ValnoRo.ViewManager.Interfaces;

    /// <summary>IColumnChooser and IControlConfigPage: the fields of a table to choose from.</summary>
    public class HostColumnChooser : UserControl, IColumnChooser, IControlConfigPage
    {
        private readonly ListBox _fields = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private List<GridColumnInfo> _visibleColumns = new List<GridColumnInfo>();
        private bool _singleSelect;

        public HostColumnChooser()
        {
            Name = "ColumnChooser";
            Controls.Add(_fields);
            _fields.DoubleClick += (sender, e) =>
            {
                // A double-click is the OK of the window the page is in.
                if (EnableDoubleClick && SelectedPropertyName != null && FindForm() is Form window)
                {
                    OnOK?.Invoke(this, EventArgs.Empty);
                    window.DialogResult = DialogResult.OK;
                }
            };
            _fields.SelectedIndexChanged += (sender, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnOK;

        public event EventHandler OnCancel;

        public event EventHandler<AddColumnEventArgs> AddColumn;

        public event EventHandler<EventArgs> SelectionChanged;

        public Control InnerControl => this;

        public bool IncludeReferenceTypes { get; set; } = true;

        public bool ShowButtons { get; set; }

        public bool EnableSingleFieldSelect
        {
            get => _singleSelect;
            set
            {
                _singleSelect = value;
                _fields.SelectionMode = value ? SelectionMode.One : SelectionMode.MultiExtended;
            }
        }

        public bool IncludeIfThenElseFields { get; set; } = true;

        /// <summary>Only false leaves the virtual fields out.</summary>
        public bool? IncludeVirtualFields { get; set; }

        public bool IncludeOnlySuperIdParentTables { get; set; }

        public bool IgnoreMinimumSize { get; set; }

        public bool IncludeContextMenu { get; set; }

        public bool EnableDoubleClick { get; set; }

        public bool ShowColumnProperties { get; set; }

        /// <summary>The page has no panel of the columns chosen; the list is all it shows.</summary>
        public bool ShowSelectedColumnsPanel { get; set; }

        public bool ShowVisibleColumnsHeader { get; set; }

        /// <summary>The field chosen by its logical name, a parent table's as "SUPERID.FIELD"; null when none is chosen.</summary>
        public string SelectedPropertyName
        {
            get => (_fields.SelectedItem as Column)?.PropertyName;
            set => _fields.SelectedItem = _fields.Items.Cast<Column>().FirstOrDefault(c => string.Equals(c.PropertyName, value, StringComparison.OrdinalIgnoreCase));
        }

        public XPMemberInfo SelectedMemberInfo => (_fields.SelectedItem as Column)?.Member;

        public IEnumerable<GridColumnInfo> VisibleColumns => _visibleColumns;

        public string Title => "Felder";

        public Image Image => null;

        public UserControl UserControl => this;

        /// <summary>Lists the fields of the table and of its parent tables, as the options set say.</summary>
        public void Init(string tableLogicalName, IEnumerable<GridColumnInfo> visibleColumns)
        {
            _visibleColumns = visibleColumns?.ToList() ?? new List<GridColumnInfo>();
            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var table = schema.GetTableByLogicalName(tableLogicalName);
            var columns = Columns(schema, table, null, false).ToList();
            if (table != null && IncludeReferenceTypes)
            {
                foreach (var link in schema.GetParentFields(table).Where(f => HostSchema.IsSuperId(f) || !IncludeOnlySuperIdParentTables))
                {
                    var parent = HostSchema.IsSuperId(link) ? schema.GetSuperIdParentTable(table) : link.ParentField?.Table;
                    columns.AddRange(Columns(schema, parent, link, true));
                }
            }
            _fields.BeginUpdate();
            _fields.Items.Clear();
            _fields.Items.AddRange(columns.ToArray());
            _fields.EndUpdate();
        }

        public void Init(string tableLogicalName, IEnumerable<GridColumnInfo> visibleColumns, IEnumerable<object> existingGridColumns) => throw new NotSupportedException();

        public void Init(string tableLogicalName, object gridview, IDataBindingSource dataBindingSource = null) => throw new NotSupportedException();

        public void Init(IGridControl gridControl) => throw new NotSupportedException();

        public void Init(DynamicClass C, IEnumerable<GridColumnInfo> visibleColumns) => throw new NotSupportedException();

        public void Init(XPClassInfo classInfo, IEnumerable<GridColumnInfo> visibleColumns) => throw new NotSupportedException();

        public void ApplyTo(object gridView) => throw new NotSupportedException();

        public void ApplyTo(IGridControl gridControl) => throw new NotSupportedException();

        public void SetExtaPanel(Control control) => throw new NotSupportedException();

        /// <summary>The chooser keeps no settings: its caller reads the field chosen.</summary>
        public void LoadSettings()
        {
        }

        public void LoadSettings(IUserControlSettings settings)
        {
        }

        public void SaveSettings()
        {
        }

        public void SaveSettings(IUserControlSettings settings)
        {
        }

        /// <summary>The page is accepted once a field is chosen.</summary>
        public bool ValidatePage() => SelectedPropertyName != null;

        /// <summary>The fields of the table that are members of its class and that AddColumn lets through; a parent table's behind the field that points at it.</summary>
        private IEnumerable<Column> Columns(IDatabaseSchema schema, TableInfo table, FieldInfo link, bool isChild)
        {
            if (table == null)
            {
                yield break;
            }
            foreach (var field in table.AllFieldsCollection.OrderBy(f => f.SequenceNumber))
            {
                if (IncludeIfThenElseFields == false && field.Membership.HasFlag(FieldMemberShip.IfThenElseField)
                    || IncludeVirtualFields == false && field.Membership.HasFlag(FieldMemberShip.VirtualField))
                {
                    continue;
                }
                var member = schema.GetXpoPropertyNameMemberInfo(table, null, field.LogicalName);
                if (member == null)
                {
                    continue;
                }
                var e = new AddColumnEventArgs(member, isChild);
                AddColumn?.Invoke(this, e);
                if (!e.Supress)
                {
                    yield return link == null
                        ? new Column(field.LogicalName, field.DisplayName, member)
                        : new Column(link.LogicalName + "." + field.LogicalName, link.DisplayName + " → " + field.FullCaption, member);
                }
            }
        }

        /// <summary>A field in the list: its name as the chooser gives it, its caption and its member.</summary>
        private sealed class Column
        {
            public Column(string propertyName, string caption, XPMemberInfo member)
            {
                PropertyName = propertyName;
                Caption = caption;
                Member = member;
            }

            public string PropertyName { get; }

            public string Caption { get; }

            public XPMemberInfo Member { get; }

            public override string ToString() => Caption;
        }
    }
}
