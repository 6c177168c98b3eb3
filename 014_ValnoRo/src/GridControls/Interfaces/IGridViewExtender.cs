namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Lets one grid show more than one logical table.
    /// </summary>
    public interface IGridViewExtender
    {
        /// <summary>
        /// Logical table the grid currently shows when UseToShowDifferentTables is on.
        /// </summary>
        string CurrentTableLogicalName { get; set; }

        /// <summary>
        /// True when the same grid displays different tables one after another.
        /// </summary>
        bool UseToShowDifferentTables { get; set; }

        // Defines whether grids that are used to display several logical tables
        // will have their own customgridcolumns.dat or not.
        bool ShowCustomGridColumns { get; set; }
    }
}
