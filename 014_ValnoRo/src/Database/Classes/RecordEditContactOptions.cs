namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains contacts specific options that define aspects how records are getting edited. This class extends the 
    /// <see cref="RecordEditOptions"/> class
    /// </summary>
    /// <see cref="RecordEditOptions"/>
    public class RecordEditContactOptions : RecordEditOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether [force contact dialog as modal].
        /// </summary>
        /// <value><c>true</c> if [force contact dialog as modal]; otherwise, <c>false</c>.</value>
        public bool ForceContactDialogAsModal { get; set; }
    }
}
