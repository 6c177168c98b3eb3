/*
 * Passes the four connection values straight to ConnectionInfoBase, which stores them in settable
 * properties; no members are added.
 */
namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Class SqlServerConnectionInfo.
    /// </summary>
    public class SqlServerConnectionInfo : ConnectionInfoBase
    {
        public SqlServerConnectionInfo(string serverName, string databaseName, string login, string password)
            : base(serverName, databaseName, login, password)
        {
        }
    }
}
