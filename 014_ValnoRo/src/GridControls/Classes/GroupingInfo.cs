/*
 * Pairs a list of grouping columns with the data source, and optionally the grid control, that
 * they belong to. Both constructors copy the given columns into a private list, so later changes
 * to the caller's sequence do not affect it, and a null sequence leaves the list empty. Name is
 * the first grouping column's name, or an empty string when there are none.
 */
using System.Collections.Generic;
using System.Linq;
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Classes
{
    public class GroupingInfo
    {
        private readonly DataSourceInfo _dataSourceInfo;
        private readonly IGridControl _gridControl;
        private readonly List<GridColumnInfo> _groupingColumns = new List<GridColumnInfo>();

        public DataSourceInfo DataSourceInfo
        {
            get { return _dataSourceInfo; }
        }

        public IGridControl GridControl
        {
            get { return _gridControl; }
        }


        public string Name
        {
            get
            {
                if (_groupingColumns != null && _groupingColumns.Count>0)
                {
                    return _groupingColumns[0].ColumnName;
                }
                return "";
            }
        }

        public IEnumerable<GridColumnInfo> GroupingColumns
        {
            get
            {
                return _groupingColumns;
            }
        }

        public GroupingInfo(DataSourceInfo dataSourceInfo, IEnumerable<GridColumnInfo> groupingColumns)
        {
            _dataSourceInfo = dataSourceInfo;
            if (groupingColumns != null)
            {
                _groupingColumns = groupingColumns.ToList();
            }
        }

        /// <summary>
        /// The data source is taken from the grid here, while the other constructor leaves
        /// GridControl null.
        /// </summary>
        public GroupingInfo(IGridControl gridControl, IEnumerable<GridColumnInfo> groupingColumns)
        {
            _gridControl = gridControl;
            _dataSourceInfo = gridControl.DataSourceInfo;
            if (groupingColumns != null)
            {
                _groupingColumns = groupingColumns.ToList();
            }
        }
    }
}
