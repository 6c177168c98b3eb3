using ValnoRo.Database.BusinessObjects.Schema;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Table entry for selection lists, carrying how many templates exist for the table.
    /// </summary>
    public class TableNameReturn
    {
        /// <summary>
        /// The identifier
        /// </summary>
        public readonly int ID;
        /// <summary>
        /// The display name
        /// </summary>
        public readonly string DisplayName;
        private int _TemplateCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="TableNameReturn"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="tableType">Type of the table.</param>
        public TableNameReturn(int id, string name, TableType tableType)
        {
            ID = id;
            DisplayName = name;
            _TemplateCount = 0;
            TableType = tableType;
        }

        /// <summary>
        /// Gets or sets the template count.
        /// </summary>
        /// <value>
        /// The template count.
        /// </value>
        public int TemplateCount
        {
            get => _TemplateCount;
            set => _TemplateCount = value;
        }

        /// <summary>
        /// Gets or sets the type of the table.
        /// </summary>
        /// <value>
        /// The type of the table.
        /// </value>
        public TableType TableType { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The count is appended only when it is positive, e.g. "Contacts (3)"; with zero only
            // the name is shown.
            if (!string.IsNullOrEmpty(DisplayName) && _TemplateCount > 0)
            {
                return $"{DisplayName} ({TemplateCount})";
            }

            // Without a display name the type name from object.ToString is returned, so the entry
            // is never blank.
            return string.IsNullOrEmpty(DisplayName)
                ? base.ToString()
                : DisplayName;
        }
    }
}
