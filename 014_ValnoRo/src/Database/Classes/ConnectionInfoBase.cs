namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Class ConnectionInfoBase.
    /// </summary>
    public abstract class ConnectionInfoBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionInfoBase"/> class.
        /// </summary>
        /// <param name="serverName">Name of the server.</param>
        /// <param name="databaseName">Name of the database.</param>
        /// <param name="login">The login.</param>
        /// <param name="password">The password.</param>
        protected ConnectionInfoBase(string serverName, string databaseName, string login, string password)
        {
            // The values are stored as given with no checks; the password is kept as plain text in
            // a public property.
            ServerName = serverName;
            DatabaseName = databaseName;
            Login = login;
            Password = password;
        }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>The name of the database.</value>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>The login.</value>
        public string Login { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password { get; set; }
    }
}
