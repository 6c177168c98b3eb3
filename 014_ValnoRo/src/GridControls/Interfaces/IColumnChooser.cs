/*
 * Contract for a column chooser control. Callers set its option flags and call an Init overload
 * with a table name, grid view, grid control, DynamicClass or XPClassInfo. They then read
 * VisibleColumns or call ApplyTo to move the choice onto a grid view or grid control. OnOK,
 * OnCancel, AddColumn and SelectionChanged report what happens in the chooser.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Database.Data;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;
using ValnoRo.ViewManager.Interfaces;
using DevExpress.Xpo.Metadata;
using System;

namespace ValnoRo.GridControls.Interfaces
{
    public interface IColumnChooser
    {
        Control InnerControl { get; }
        bool IncludeReferenceTypes { get; set; }
        bool ShowButtons { get; set; }
        bool EnableSingleFieldSelect { get; set; }
        bool IncludeIfThenElseFields { get; set; }
        /// <summary>
        /// IncludeVirtualFields is nullable, so besides true and false it can be left unset as
        /// null.
        /// </summary>
        bool? IncludeVirtualFields { get; set; }
        bool IncludeOnlySuperIdParentTables { get; set; }
        bool IgnoreMinimumSize { get; set; }
        bool IncludeContextMenu { get; set; }
        bool EnableDoubleClick { get; set; }
        event EventHandler OnOK;
        event EventHandler<AddColumnEventArgs> AddColumn;
        bool ShowColumnProperties { get; set; }

        bool ShowSelectedColumnsPanel { get; set; }

        string SelectedPropertyName { get; set; } 
        bool ShowVisibleColumnsHeader { get; set; }
        /// <summary>
        /// SelectedMemberInfo is read-only and gives the XPO metadata of the selected member.
        /// SelectedPropertyName, by contrast, can also be set.
        /// </summary>
        XPMemberInfo SelectedMemberInfo { get; }
        event EventHandler OnCancel;
        IEnumerable<GridColumnInfo> VisibleColumns { get; }

        void Init(string tableLogicalName
          , IEnumerable<GridColumnInfo> visibleColumns);
        void Init(string tableLogicalName
            , IEnumerable<GridColumnInfo> visibleColumns
            , IEnumerable<object> existingGridColumns);
        /// <summary>
        /// This overload takes the grid view as a plain object; dataBindingSource is optional and
        /// defaults to null.
        /// </summary>
        void Init(string tableLogicalName
            , object gridview
            , IDataBindingSource dataBindingSource = null);
        void Init(IGridControl gridControl);
        void Init(DynamicClass C            
          , IEnumerable<GridColumnInfo> visibleColumns);
        void Init(XPClassInfo classInfo
          , IEnumerable<GridColumnInfo> visibleColumns);
        void ApplyTo(object gridView);
        void ApplyTo(IGridControl gridControl);
        event EventHandler<EventArgs> SelectionChanged;
        void SetExtaPanel(Control control);
    }
}
