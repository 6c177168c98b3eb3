using System.Windows.Forms;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains contacts specific options that define aspects how new records are getting created. This class extends the 
    /// <see cref="RecordCreationOptions"/> class.
    /// </summary>
    /// <see cref="RecordCreationOptions"/>
    public class ContactCreationOptions : RecordCreationOptions
    {
        /// <summary>
        /// If this flag is set to true, the contact record edit form will be shown as modal (show dialog), otherwise as non-modal (show).
        /// Default is false.
        /// </summary>
        /// <value><c>true</c> if [show modal dialog]; otherwise, <c>false</c>.</value>
        public bool ShowModalDialog { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactCreationOptions"/> class.
        /// </summary>
        public ContactCreationOptions()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactCreationOptions"/> class.
        /// </summary>
        /// <param name="options">The options.</param>
        public ContactCreationOptions(RecordCreationOptions options)
            : base(options)
        {

        }
    }
}
