using System.Drawing;

namespace ValnoRo.Layout.Interfaces
{
    /// <summary>
    /// Layout interface used for database storing and retrieving
    /// </summary>
    public interface ILayout
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the view name.
        /// </summary>
        string ViewName { get; set; }

        /// <summary>
        /// Gets or sets the grid id.
        /// </summary>
        string GridId { get; set; }

        /// <summary>
        /// Gets or sets the layout definition.
        /// </summary>
        string LayoutDefinition { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        string Scope { get; set; }
    }      //class end
}          //ns end
