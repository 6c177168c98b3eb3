using ValnoRo.Database.Interfaces;
using System.Windows.Forms;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains reply form the hierarchy dialog
    /// </summary>
    public class HierarchyDialogResult
    {
        /// <summary>
        /// Gets or sets the dialog result.
        /// </summary>
        /// <value>The dialog result.</value>
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// Gets or sets the address descriptor.
        /// </summary>
        /// <value>The address descriptor.</value>
        public IAddressPropertyDescriptor AddressDescriptor { get; set; }
    }
}
