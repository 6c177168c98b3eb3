namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// The enumration for available ZipEditoperations
    /// </summary>
    public enum ZipEditOperation
    {
        /// <summary>
        /// Entry is inserted new
        /// </summary>
        Insert,

        /// <summary>
        /// Entry already existed and will be altered
        /// </summary>
        Edit,

        /// <summary>
        /// Delete operation
        /// </summary>
        Delete
    }
}
