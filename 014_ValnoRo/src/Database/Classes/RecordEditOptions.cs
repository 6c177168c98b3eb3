using ValnoRo.TableTemplates;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains options that define aspects how records are getting edited.
    /// </summary>
    public class RecordEditOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether [force show dialog].
        /// </summary>
        /// <value><c>true</c> if [force show dialog]; otherwise, <c>false</c>.</value>
        public bool ForceShowDialog { get; set; }
        /// <summary>
        /// Gets or sets the input mask.
        /// </summary>
        /// <value>The input mask.</value>
        public AP_INPUTMASK InputMask { get; set; }
    }
}
