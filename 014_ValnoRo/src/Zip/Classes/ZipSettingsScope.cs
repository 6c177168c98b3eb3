namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// The scopes for the application settings
    /// </summary>
    public enum ZipSettingsScope
    {
        /// <summary>
        /// No user single settings are used. Has db or our
        /// </summary>
        Global,

        /// <summary>
        /// All settings for one database
        /// </summary>
        Database,
        
        /// <summary>
        /// All settings for one user in one database
        /// </summary>
        DatabaseUser,

        /// <summary>
        /// All settings for one user in all databases
        /// </summary>
        User
    }
}
