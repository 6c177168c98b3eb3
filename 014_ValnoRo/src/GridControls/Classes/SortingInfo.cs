/*
 * Holds an ordered list of grid columns to sort by, together with the data source and, in one
 * constructor, the grid control they belong to. The columns are copied into a new list at
 * construction, and ToSortingInfo turns that list into the database layer's SortingInfo. Each
 * column's name, display name and sort direction is carried over in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using ValnoRo.Database.Classes;
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Classes
{
	// special grid classes
	/// <summary>
	/// allows the ability to sort a grid by the content of columns
	/// </summary>
	public class SortingInfo
	{
		// ----------------------------------------------

		public SortingInfo(DataSourceInfo dataSourceInfo, IEnumerable<GridColumnInfo> sortColumns)
		{
			_DataSourceInfo = dataSourceInfo;
			// A null sortColumns keeps the empty list from the field initializer, so SortColumns
			// and Name never meet a null list.
			if (sortColumns != null)
			{
				_SortColumns = sortColumns.ToList();
			}
		}


		public SortingInfo(IGridControl gridControl, IEnumerable<GridColumnInfo> sortColumns)
		{
			_GridControl = gridControl;
			_DataSourceInfo = gridControl.DataSourceInfo;
			if (sortColumns != null)
			{
				_SortColumns = sortColumns.ToList();
			}
		}

		// ------------------------------------------------

		private IGridControl _GridControl;

		private DataSourceInfo _DataSourceInfo;

		private List<GridColumnInfo> _SortColumns = new List<GridColumnInfo>();

		// logically a sorting can be on several columns, therefore a property of enumerable
		public IEnumerable<GridColumnInfo> SortColumns
		{
			get { return _SortColumns; }
		}

		public IGridControl GridControl
		{
			get { return _GridControl; }
		}

		// public default properties

		public string Name
		{
			get
			{
				// Gives the first column's name, e.g. columns [City, Zip] give "City"; with no
				// columns it returns an empty string.
				if (_SortColumns != null && _SortColumns.Count > 0) return _SortColumns[0].ColumnName;
				return "";
			}
		}


		public DataSourceInfo DataSourceInfo
		{
			get { return _DataSourceInfo; }
		}

		public ValnoRo.Database.Classes.SortingInfo ToSortingInfo()
		{
			var sortingInfo = new List<DataSourceColumnInfo>();

			foreach (var columnInfo in SortColumns)
			{
				// Only the sort direction, column name and display name are copied; width, format
				// and the other column settings are not passed on.
				sortingInfo.Add(new DataSourceColumnInfo {Ascending = columnInfo.Ascending, ColumnName = columnInfo.ColumnName, ColumnDisplayName = columnInfo.ColumnDisplayName});
			}

			return new ValnoRo.Database.Classes.SortingInfo(sortingInfo);
		}
	}
}
