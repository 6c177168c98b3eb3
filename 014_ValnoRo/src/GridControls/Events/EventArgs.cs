/*
 * Event argument types that a grid control hands to its handlers when columns are added, or when
 * layout, grouping, data source, options, filters, sorting or the focused record change, or when
 * items are clicked, keys are pressed or controls are removed. Most types carry the IGridControl
 * that raised the event plus data describing the change, set once in a constructor and exposed
 * read-only. A few are two-way: AddColumnEventArgs.Supress, the Cancel flag inherited from
 * CancelEventArgs, and the RegisteredControls list let handlers pass an answer back through the
 * same object. The mouse and key types derive from the Windows Forms argument types, so their
 * standard button, position and key data come from the base constructors.
 */
using System;
using System.Collections.Generic;
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Events
{
    /// <summary>
    /// Created per persisted member that is a column candidate; Supress is the only writable
    /// member, so it is how a handler's decision reaches the code that raised the event.
    /// </summary>
    public class AddColumnEventArgs : EventArgs
    {
        /// <summary>
        /// With this constructor IsChildColumn keeps its default of false.
        /// </summary>
        public AddColumnEventArgs(DevExpress.Xpo.Metadata.XPMemberInfo memberInfo)
        {
            ColumnMemberInfo = memberInfo;
        }

        /// <summary>
        /// The isReferenceType argument is what IsChildColumn later reports.
        /// </summary>
        public AddColumnEventArgs(DevExpress.Xpo.Metadata.XPMemberInfo memberInfo, bool isReferenceType)
        {
            ColumnMemberInfo = memberInfo;
            IsChildColumn = isReferenceType;
        }

        public DevExpress.Xpo.Metadata.XPMemberInfo ColumnMemberInfo { get; private set; }
        /// <summary>
        /// Starts false for each new instance; a handler must set it explicitly to signal anything.
        /// </summary>
        public bool Supress { get; set; }

        public bool IsChildColumn { get; private set; }
    }

    /// <summary>
    /// event raised after the grid layout was applied. The layout can change due the user interaction (e.g. apply other search object)
    /// </summary>
    public class LayoutChangedEventArgs : EventArgs
    {
        IGridControl _GridControl;
        public IGridControl GridControl { get { return _GridControl; } }

        public LayoutChangedEventArgs(IGridControl gridControl)
        {
            _GridControl = gridControl;
        }
    }

    public class GroupingChangedEventArgs : EventArgs
    {
        private readonly IGridControl _gridControl;
        public IGridControl GridControl
        {
            get { return _gridControl; }
        }

        /// <summary>
        /// Readonly, so the grouping object is fixed once the args are constructed, though its own
        /// contents are not protected by this.
        /// </summary>
        private readonly Classes.GroupingInfo _groupingInfo;
        public Classes.GroupingInfo GroupingInfo
        {
            get { return _groupingInfo; }
        }

        public GroupingChangedEventArgs(IGridControl gridControl, Classes.GroupingInfo groupingInfo)
        {
            _gridControl = gridControl;
            _groupingInfo = groupingInfo;
        }
    }

    /// <summary>
    /// Unlike the other args, this one collects data from handlers rather than only delivering it.
    /// </summary>
    public class ControlRemoveEventArgs : EventArgs
    {
        IGridControl _GridControl;
        public IGridControl GridControl { get { return _GridControl; } }

        public IList<ControlInfo> RegisteredControls { get { return _RegisteredControls; } }
        /// <summary>
        /// Created empty for each instance, and the getter hands out this same list, so entries one
        /// handler adds are seen by later handlers and by whoever reads the args after raising.
        /// </summary>
        IList<ControlInfo> _RegisteredControls = new List<ControlInfo>();

        public ControlRemoveEventArgs(IGridControl gridControl)
        {
            _GridControl = gridControl;
        }
    }

    /// <summary>
    /// Plain caption and ID pair gathered in RegisteredControls; both strings stay null unless a
    /// handler sets them.
    /// </summary>
    public class ControlInfo
    {
        public string Caption { get; set; }
        public string ControlID { get; set; }
    }

    public class DataSourceChangedEventArgs : EventArgs
    {
        private ValnoRo.GridControls.Interfaces.IGridControl _GridControl;
        public ValnoRo.GridControls.Interfaces.IGridControl GridControl
        {
            get { return _GridControl; }
        }

        private Classes.DataSourceInfo _NewDataSourceInfo;
        public Classes.DataSourceInfo NewDataSourceInfo
        {
            get { return _NewDataSourceInfo; }
        }

        public DataSourceChangedEventArgs(ValnoRo.GridControls.Interfaces.IGridControl gridControl, Classes.DataSourceInfo newDataSourceInfo)
        {
            _GridControl = gridControl;
            _NewDataSourceInfo = newDataSourceInfo;
        }
    }

    public class GridOptionChangedEventArgs : EventArgs
    {
        private IGridControl _GridControl;
        public IGridControl GridControl
        {
            get { return _GridControl; }
        }

        /// <summary>
        /// The constructor's displayOption argument is stored here and returned by the GridOption
        /// property, despite the differing names.
        /// </summary>
        private Classes.GridOption _DisplayOption;
        public Classes.GridOption GridOption
        {
            get { return _DisplayOption; }
        }

        private Boolean _IsActive;
        public Boolean IsActive
        {
            get { return _IsActive; }
        }

        public GridOptionChangedEventArgs(IGridControl gridControl, Classes.GridOption displayOption, Boolean isActive)
        {
            _GridControl = gridControl;
            _DisplayOption = displayOption;
            _IsActive = isActive;
        }

    }

    /// <summary>
    /// Adds the grid and the clicked record to the standard mouse data; Button, Clicks, X, Y and
    /// Delta come from the MouseEventArgs base constructor.
    /// </summary>
    public class GridItemClickEventArgs : System.Windows.Forms.MouseEventArgs
    {
        IGridControl _GridControl;
        public IGridControl GridControl { get { return _GridControl; } }

        Classes.GridRecordInfo _RecordInfo;
        public Classes.GridRecordInfo RecordInfo { get { return _RecordInfo; } }

        public GridItemClickEventArgs(IGridControl gridControl, Classes.GridRecordInfo recordInfo,
            System.Windows.Forms.MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
            _GridControl = gridControl;
            _RecordInfo = recordInfo;
        }
    }

    /// <summary>
    /// Handlers answer through the inherited Cancel flag, which starts false, to report that the
    /// switch to NewReferenceSource should not go ahead.
    /// </summary>
    public class ReferenceSourceChangeEventArgs : System.ComponentModel.CancelEventArgs
    {
        Classes.DataSourceInfo _NewReferenceSource;
        ValnoRo.GridControls.Interfaces.IGridControl _GridControl;

        public Classes.DataSourceInfo NewReferenceSource { get { return _NewReferenceSource; } }
        public ValnoRo.GridControls.Interfaces.IGridControl GridControl { get { return _GridControl; } }

        public ReferenceSourceChangeEventArgs(ValnoRo.GridControls.Interfaces.IGridControl gridControl, Classes.DataSourceInfo newReferenceSource)
        {
            _NewReferenceSource = newReferenceSource;
            _GridControl = gridControl;
        }
    }

    /// <summary>
    /// The key value may include modifiers: passing Keys.Control | Keys.C lets the KeyEventArgs
    /// base split it so KeyCode is C and Control is true.
    /// </summary>
    public class GridKeyPressedEventArgs : System.Windows.Forms.KeyEventArgs
    {
        private object _RecordID;
        private ValnoRo.GridControls.Interfaces.IGridControl _GridControl;

        /// <summary>
        /// Returns the record ID given to the constructor; it is typed object, so any key type can
        /// be passed, and nothing rejects null.
        /// </summary>
        public object NewRecordID { get { return _RecordID; } }
        public ValnoRo.GridControls.Interfaces.IGridControl GridControl { get { return _GridControl; } }

        public GridKeyPressedEventArgs(IGridControl gridControl, System.Windows.Forms.Keys k, object recordId)
            : base(k)
        {
            _GridControl = gridControl;
            _RecordID = recordId;
        }

    }

    public class ItemDoubleClickEventArgs : EventArgs
    {
        private object _RecordID;
        private ValnoRo.GridControls.Interfaces.IGridControl _GridControl;

        public object NewRecordID { get { return _RecordID; } }
        public ValnoRo.GridControls.Interfaces.IGridControl GridControl { get { return _GridControl; } }

        public ItemDoubleClickEventArgs(IGridControl gridControl, object recordID)
        {
            _GridControl = gridControl;
            _RecordID = recordID;
        }
    }

    /// <summary>
    /// Raised before focus moves to NewRecordID; as with ReferenceSourceChangeEventArgs, handlers
    /// respond by setting the inherited Cancel flag.
    /// </summary>
    public class BeforeRecordChangeEventArgs : System.ComponentModel.CancelEventArgs
    {
        object _NewRecordID;
        IGridControl _GridControl;

        public IGridControl GridControl { get { return _GridControl; } }
        public object NewRecordID { get { return _NewRecordID; } }

        public BeforeRecordChangeEventArgs(IGridControl gridControl, object newRecordID)
        {
            _GridControl = gridControl;
            _NewRecordID = newRecordID;
        }
    }

    public class SortOrderChangeEventArgs : EventArgs
    {
        IGridControl _GridControl;
        Classes.SortingInfo _SortingInfo;

        public IGridControl GridControl { get { return _GridControl; } }
        public Classes.SortingInfo SortingInfo { get { return _SortingInfo; } }

        public SortOrderChangeEventArgs(IGridControl gridControl, Classes.SortingInfo sortingInfo)
        {
            _GridControl = gridControl;
            _SortingInfo = sortingInfo;
        }
    }

    /// <summary>
    /// The three-argument constructor leaves LastFocusedRecord null, so handlers that read it need
    /// a null check.
    /// </summary>
    public class FilterChangedEventArgs : EventArgs
    {
        IGridControl _GridControl;
        Filters.Interfaces.IFilter _Filter;
        bool _IsActive;

        public IGridControl GridControl { get { return _GridControl; } }
        public Filters.Interfaces.IFilter Filter { get { return _Filter; } }
        public bool IsActive { get { return _IsActive; } }
        public Classes.GridRecordInfo LastFocusedRecord { get; private set; }

        public FilterChangedEventArgs(IGridControl gridControl, Filters.Interfaces.IFilter newFilter, bool isActive)
        {
            _GridControl = gridControl;
            _Filter = newFilter;
            _IsActive = isActive;
        }

        public FilterChangedEventArgs(IGridControl gridControl, Filters.Interfaces.IFilter newFilter, bool isActive, Classes.GridRecordInfo lastFocusedRecord)
        {
            _GridControl = gridControl;
            _Filter = newFilter;
            _IsActive = isActive;
            LastFocusedRecord = lastFocusedRecord;
        }
    }

    public class AutoFilterChangedEventArgs : EventArgs
    {
        private IGridControl _GridControl;
        Dictionary<string, string> _AutoFilterValues;

        public IGridControl GridControl { get { return _GridControl; } }
        public Dictionary<string, string> AutoFilterValues { get { return _AutoFilterValues; } }

        public AutoFilterChangedEventArgs(IGridControl gridControl, Dictionary<string, string> autoFilterValues)
        {
            // The dictionary is stored by reference, not copied, so later changes to it by the
            // caller show through AutoFilterValues.
            _AutoFilterValues = autoFilterValues;
            _GridControl = gridControl;
        }
    }

    public class FullTextSearchChangedEventArgs : EventArgs
    {
        IGridControl _GridControl;
        string _FullTextCriteria;

        public IGridControl GridControl { get { return _GridControl; } }
        public string FullTextCriteria { get { return _FullTextCriteria; } }
        public Classes.GridRecordInfo LastFocusedRecord { get; private set; }

        /// <summary>
        /// LastFocusedRecord stays null here; only the three-argument overload sets it.
        /// </summary>
        public FullTextSearchChangedEventArgs(IGridControl gridControl, string fullTextCriteria)
        {
            _FullTextCriteria = fullTextCriteria;
            _GridControl = gridControl;
        }

        public FullTextSearchChangedEventArgs(IGridControl gridControl, string fullTextCriteria, Classes.GridRecordInfo lastFocusedRecord)
        {
            _FullTextCriteria = fullTextCriteria;
            _GridControl = gridControl;
            LastFocusedRecord = lastFocusedRecord;
        }
    }

    /// <summary>
    /// Neither constructor checks filterCriteria, so a null criteria object passes through as
    /// FilterCriteria.
    /// </summary>
    public class ColumnFilterChangedEventArgs : EventArgs
    {
        IGridControl _GridControl;
        DevExpress.Data.Filtering.CriteriaOperator _FilterCriteria;

        public IGridControl GridControl { get { return _GridControl; } }
        public DevExpress.Data.Filtering.CriteriaOperator FilterCriteria { get { return _FilterCriteria; } }
        public Classes.GridRecordInfo LastFocusedRecord { get; private set; }

        public ColumnFilterChangedEventArgs(IGridControl gridControl, DevExpress.Data.Filtering.CriteriaOperator filterCriteria)
        {
            _GridControl = gridControl;
            _FilterCriteria = filterCriteria;
        }

        public ColumnFilterChangedEventArgs(IGridControl gridControl, DevExpress.Data.Filtering.CriteriaOperator filterCriteria, Classes.GridRecordInfo lastFocusedRecord)
        {
            _GridControl = gridControl;
            _FilterCriteria = filterCriteria;
            LastFocusedRecord = lastFocusedRecord;
        }
    }

    /// <summary>
    /// Both constructors set IsActive; only the second sets LastFocusedRecord, which otherwise
    /// stays null.
    /// </summary>
    public class FilterPanelActivateFilterEventArgs : EventArgs
    {
        IGridControl _GridControl;
        public IGridControl GridControl { get { return _GridControl; } }
        public bool IsActive { get; private set; }

        public Classes.GridRecordInfo LastFocusedRecord { get; private set; }

        public FilterPanelActivateFilterEventArgs(IGridControl gridControl, bool isActive)
        {
            _GridControl = gridControl;
            IsActive = isActive;
        }

        public FilterPanelActivateFilterEventArgs(IGridControl gridControl, bool isActive, Classes.GridRecordInfo lastFocusedRecord)
        {
            _GridControl = gridControl;
            LastFocusedRecord = lastFocusedRecord;
            IsActive = isActive;
        }
    }

    public class FilterReloadEventArgs : EventArgs
    {
        private readonly IGridControl _gridControl;

        public IGridControl GridControl { get { return _gridControl; } }

        /// <summary>
        /// Stored as given without enumerating; a lazy sequence is evaluated again each time a
        /// handler enumerates Filters.
        /// </summary>
        IEnumerable<Filters.Interfaces.IFilter> _filters;

        public IEnumerable<Filters.Interfaces.IFilter> Filters { get { return _filters; } }

        public FilterReloadEventArgs(IGridControl gridControl, IEnumerable<Filters.Interfaces.IFilter> filters)
        {
            _gridControl = gridControl;
            _filters = filters;
        }
    }
}
