namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains options that define aspects how records are getting deleted.
    /// </summary>
    public class RecordDeleteOptions
    {
        /// <summary>
        /// If set to <c>true</c> none of the dialogs and messageboxes will be shown.
        /// </summary>
        /// <value><c>true</c> if [silent mode]; otherwise, <c>false</c>.</value>
        public bool SilentMode { get; set; }
        /// <summary>
        /// If set to <c>true</c> no entry is created in the undo cache that enables to make undo/redo functionality.
        /// </summary>
        /// <value><c>true</c> if [dont create undo cache entry]; otherwise, <c>false</c>.</value>
        public bool DontCreateUndoCacheEntry { get; set; }

        /// <summary>
        /// Default: False - Flag to ignore the data to be deleted is on a blacklist.
        /// Used internal just by address data deletion / cleanup function
        /// </summary>
        /// <value><c>true</c> if [ignore data blacklist]; otherwise, <c>false</c>.</value>
        public bool IgnoreDataBlacklist { get; set; }
    }
}
