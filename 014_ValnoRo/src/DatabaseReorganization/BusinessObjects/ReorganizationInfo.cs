/*
 * A plain settings object for a database reorganization run: connection string, server, user,
 * password and database name, plus replication, application and database types, an express flag, a
 * user short name and a query table name.
 */
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.DatabaseReorganization.BusinessObjects
{
    public class ReorganizationInfo
    {
        public ReorganizationInfo() { }

        public string ConnectionString { get; set; }

        public string ServerName { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }

        public string DatabaseName { get; set; }

        public ReplicationType ReplicationType { get; set; }

        public GardatraApplicationType ApplicationType { get; set; }

        public DatabaseType DatabaseType { get; set; }

        public bool IsExpress { get; set; }

        public string GardatraUserShortName { get; set; }

        public string QueryTableName { get; set; }
    }
}
