/*
 * Defines a connection provider for SQL Server or Access: initialize it from a file name, then get
 * connection strings, connections and commands for a passport.
 */
using System;
using System.Data;

namespace Gardatra.APDatabase2
{
    public enum DatabaseType
    {
        SqlServer,
        Access
    }

    public interface IConnection
    {
        DatabaseType DatabaseType { get; }        

        void Initialize(String fileName);

        String ConnectionString(String passport);
        
        IDbConnection DBConnection(String passport);

        IDbCommand DBCommand(String passport, String commandText);
    }
}
