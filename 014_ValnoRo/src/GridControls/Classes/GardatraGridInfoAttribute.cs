using System;

namespace ValnoRo.GridControls.Classes
{
    /// <summary>
    /// class attribute to mark a class with
    /// Info about the grid data source table
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GardatraGridInfoAttribute : Attribute
    {
        /// <summary>
        /// The data source table name
        /// </summary>
        public string TableLogicalName { get; set; }

        /// <summary>
        /// Show User defined columns
        /// </summary>
        public bool ShowCustomGridColumns { get; private set; }

        /// <summary>
        /// attribut constructor
        /// </summary>
        /// <param name="tableLogicalName">the grid data source table</param>
        /// <param name="showCustomGridColumns">whether user defined columns are shown</param>
        public GardatraGridInfoAttribute(string tableLogicalName, bool showCustomGridColumns = false)
        {
            // The table name is stored exactly as passed, with no trimming or case change.
            TableLogicalName = tableLogicalName;
            ShowCustomGridColumns = showCustomGridColumns;
        }

    }
}
