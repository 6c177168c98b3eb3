using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BririZa.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ValnoRo;

namespace BririZa.BuildHierarchy
{
  /// <summary>
  /// How a field or sub table is carried over when a hierarchy is built.
  /// </summary>
  public enum ActionType
  {
    Ignore,

    Move,

    Copy
  }

  public enum ItemType
  {
    Field,

    HierarchyField,

    SubTable
  }

  /// <summary>
  /// Outcome chosen for a single address during hierarchy building.
  /// </summary>
  public enum SingleAddressHandlingResult
  {
    KeepSingleAddress,

    CreateNewHierarchy,

    UseSelectedMainAddress,

    SplitSelectedSingleAddress
  }

  public enum SingleAddressHandlingType
  {
    Default,

    AskUser,

    BuildHierarchy
  }

  /// <summary>
  /// Edits a build configuration whose lists are made from the schema: the action of each address field (the
  /// hierarchy fields marked) and of each sub table of the addresses, and how a single address is handled. The
  /// configuration handed in takes the user's changes; the caller keeps it only after OK.
  /// </summary>
  public class BuildHierarchyWizard : SimpleDialogBase
  {
    private readonly BuildHierarchyConfig _config;
    private readonly List<GridView> _lists = new List<GridView>();
    private readonly RadioGroup _singleAddressHandling = new RadioGroup { Dock = DockStyle.Fill };

    public BuildHierarchyWizard(BuildHierarchyConfig config) : base(GardatraMain.MessageBoxTitle, new Size(560, 520))
    {
      _config = config;
      var actions = new RepositoryItemComboBox();
      actions.Items.AddRange(new object[] { Resources.RES_ActionCombo_Ignore, Resources.RES_ActionCombo_Move, Resources.RES_ActionCombo_Copy });
      AddGroup(nameof(config.FieldList), List(config.FieldList, actions, nameof(BuildHierarchyItem.DisplayName), nameof(BuildHierarchyItem.IsHierarchyText), nameof(BuildHierarchyItem.DisplayAction)), DockStyle.Fill);
      AddGroup(nameof(config.SubTableList), List(config.SubTableList, actions, nameof(BuildHierarchyItem.DisplayName), nameof(BuildHierarchyItem.DisplayAction)), DockStyle.Bottom);
      foreach (SingleAddressHandlingType type in Enum.GetValues(typeof(SingleAddressHandlingType)))
      {
        _singleAddressHandling.Properties.Items.Add(new RadioGroupItem(type, type.ToString()));
      }
      _singleAddressHandling.EditValue = config.SingleAddressHandling;
      AddGroup(nameof(config.SingleAddressHandling), _singleAddressHandling, DockStyle.Bottom).Height = 50;
    }

    private GroupControl AddGroup(string caption, Control content, DockStyle dock)
    {
      var group = new GroupControl { Text = caption, Dock = dock, Height = 150 };
      group.Controls.Add(content);
      ContentPanel.Controls.Add(group);
      return group;
    }

    /// <summary>
    /// A grid of the items with the given columns; only the action is edited, chosen from the actions.
    /// </summary>
    private GridControl List(List<BuildHierarchyItem> items, RepositoryItem actions, params string[] columns)
    {
      var grid = new GridControl { Dock = DockStyle.Fill };
      var view = new GridView(grid);
      grid.MainView = view;
      foreach (string column in columns)
      {
        var gridColumn = view.Columns.AddVisible(column);
        gridColumn.OptionsColumn.AllowEdit = column == nameof(BuildHierarchyItem.DisplayAction);
        gridColumn.ColumnEdit = gridColumn.OptionsColumn.AllowEdit ? actions : null;
      }
      grid.DataSource = items;
      _lists.Add(view);
      return grid;
    }

    protected override bool OnOk()
    {
      _lists.ForEach(view => view.CloseEditor());
      _config.SingleAddressHandling = (SingleAddressHandlingType)_singleAddressHandling.EditValue;
      return true;
    }
  }
}
