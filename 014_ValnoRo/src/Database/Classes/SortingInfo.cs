using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains ColumnInfo objects that provide information about sorted IGardatraDataSource objects.
    /// </summary>
    public class SortingInfo
    {
        /// <summary>
        /// The field starts as an empty list, so the null check in Name never hits; ToList copies
        /// the input so later changes to the caller's sequence have no effect.
        /// </summary>
        readonly List<DataSourceColumnInfo> _sortColumns = new List<DataSourceColumnInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SortingInfo"/> class.
        /// </summary>
        /// <param name="sortColumns">The sort columns.</param>
        public SortingInfo(IEnumerable<DataSourceColumnInfo> sortColumns)
        {
            if (sortColumns != null)
            {
                _sortColumns = sortColumns.ToList();
            }
        }

        /// <summary>
        /// Gets the name of the column sorted first.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                if (_sortColumns != null && _sortColumns.Count > 0)
                {
                    // Only the first column's name is returned; e.g. columns [Name, City] give
                    // "Name".
                    return _sortColumns[0].ColumnName;
                }
                // An empty string rather than null is returned when there are no sort columns.
                return "";
            }
        }

        /// <summary>
        /// Gets the sort columns.
        /// </summary>
        /// <value>The sort columns.</value>
        public IEnumerable<DataSourceColumnInfo> SortColumns
        {
            // This returns the internal list itself, so a caller that casts it back to a List can
            // change the sort columns.
            get { return _sortColumns; }
        }
    }

    /// <summary>
    /// Class ColumnInfo.
    /// </summary>
    public abstract class ColumnInfoBase
    {
        /// <summary>
        /// Gets or sets the name of the column display.
        /// </summary>
        /// <value>The name of the column display.</value>
        public string ColumnDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of the column.
        /// </summary>
        /// <value>The name of the column.</value>
        public string ColumnName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ColumnInfoBase"/> is ascending.
        /// </summary>
        /// <value><c>true</c> if ascending; otherwise, <c>false</c>.</value>
        public bool Ascending { get; set; }
    }

    /// <summary>
    /// Contains information about the column to sort.
    /// </summary>
    public class DataSourceColumnInfo : ColumnInfoBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceColumnInfo"/> class.
        /// </summary>
        public DataSourceColumnInfo() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceColumnInfo"/> class.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="columnDisplayName">Display name of the column.</param>
        /// <param name="ascending">if set to <c>true</c> [ascending].</param>
        public DataSourceColumnInfo(string columnName, string columnDisplayName, bool ascending)
        {
            // Ascending is required here; the parameterless constructor leaves it false, which
            // means descending.
            ColumnName = columnName;
            ColumnDisplayName = columnDisplayName;
            Ascending = ascending;
        }
    }
}
