/*
 * Holds SQL Server connection settings, builds a connection string from them, and opens
 * connections with it. A non-empty Login selects SQL authentication with Login and Password. An
 * empty or null Login selects Windows integrated security, and Password is then ignored.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace ValnoRo.Utilities.Classes
{
    public class SqlServerInfo
    {
        public string ServerName { get; set; }
        /// <summary>
        /// Computed from Login on every read, so setting Login switches the authentication mode.
        /// </summary>
        public bool SqlServerSecurity { get { return !String.IsNullOrEmpty(Login); } }

        public string Password { get; set; }
        public string Login { get; set; }
        public string Database { get; set; }

        public SqlServerInfo(string serverName, string database, string login, string password)
        {
            ServerName = serverName;
            Database = database;
            Login = login;
            Password = password;
        }

        public string GetSqlConnectionString()
        {
            // GetFactory throws ArgumentException if the provider invariant name is not
            // registered.
            var builder = DbProviderFactories.GetFactory("System.Data.SqlClient").CreateConnectionStringBuilder();
            if (string.IsNullOrEmpty(Login))
            {
                builder.Add("Server", ServerName);
                builder.Add("Initial Catalog", Database);
                builder.Add("Integrated Security", "SSPI");
            }
            else
            {
                builder.Add("Server", ServerName);
                builder.Add("Initial Catalog", Database);
                builder.Add("User ID", Login);
                builder.Add("Password", Password);
            }
            return builder.ConnectionString;
        }

        /// <summary>
        /// The connection is already open when returned, so the caller owns it and must dispose of
        /// it. Open throws if the server cannot be reached or login fails.
        /// </summary>
        public SqlConnection GetSqlConnection()
        {
            var result = new SqlConnection(GetSqlConnectionString());
            result.Open();
            return result;
        }

        /// <summary>
        /// Checks ServerName alone, so an instance with an empty Database still counts as valid.
        /// </summary>
        public bool IsValid()
        {
            return !String.IsNullOrEmpty(ServerName);
        }
    }
}
