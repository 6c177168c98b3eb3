namespace ValnoRo.Dashboard.Classes
{
    /// <summary>
    /// A connection object corresponding to the dashboard
    /// </summary>
    public class ConnectionInfo
    {
        /// <summary>
        /// The password is stored as plain text.
        /// </summary>
        public string DataSourceName { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }
}
