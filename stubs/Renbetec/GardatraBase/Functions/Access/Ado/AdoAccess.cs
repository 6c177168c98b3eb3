// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): data access to the
// CRM's SQL Server database over System.Data.SqlClient.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;

    public class AdoAccess
    {
        private static readonly Regex FromTableRegex = new Regex(@"\bFROM\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);

        private DatabaseInfo _info;

        public AdoAccess(string connectionString, string userName)
        {
            ConnectionString = connectionString;
            UserName = userName;
        }

        public string ConnectionString { get; }

        public string UserName { get; }

        /// <summary>The CRM's table and field metadata, read once on first use.</summary>
        public DatabaseInfo Info => _info ??= new DatabaseInfo(this);

        /// <summary>
        /// Prepares a statement for the server. The parts pass plain T-SQL, which goes on as it is.
        /// </summary>
        public string ParseSQL(string sql)
        {
            return sql;
        }

        /// <summary>A new, closed connection to the database.</summary>
        public SqlConnection GetConnection()
        {
            return new SqlConnection(ConnectionString);
        }

        public DataTable GetTable(string sql, params SqlParameter[] parameters)
        {
            var table = new DataTable(GetTableName(sql));
            using (SqlConnection connection = GetConnection())
            using (var adapter = new SqlDataAdapter(CreateCommand(sql, connection, parameters)))
            {
                adapter.Fill(table);
            }

            return table;
        }

        /// <summary>
        /// Loads the rows of a single-table SELECT with an adapter whose commands (SqlCommandBuilder)
        /// write them back; after an insert the row gets its new ID.
        /// </summary>
        public AdoAdapterTable GetAdapterTable(string sql, params SqlParameter[] parameters)
        {
            var table = new AdoAdapterTable { TableName = GetTableName(sql) };
            var adapter = new SqlDataAdapter(CreateCommand(sql, GetConnection(), parameters));
            var builder = new SqlCommandBuilder(adapter);
            adapter.Fill(table);
            adapter.InsertCommand = builder.GetInsertCommand();
            adapter.UpdateCommand = builder.GetUpdateCommand();
            adapter.DeleteCommand = builder.GetDeleteCommand();
            adapter.RowUpdated += ReadNewId;
            table.Adapter = adapter;
            return table;
        }

        /// <summary>Reads the identity the insert created, on the insert's connection and transaction.</summary>
        private static void ReadNewId(object sender, SqlRowUpdatedEventArgs e)
        {
            if (e.StatementType != StatementType.Insert || e.Status != UpdateStatus.Continue || !e.Row.Table.Columns.Contains("ID"))
            {
                return;
            }

            using (var command = new SqlCommand("SELECT @@IDENTITY", e.Command.Connection, e.Command.Transaction))
            {
                e.Row["ID"] = Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>Runs a single-value query on a connection of its own; DBNull comes back as null.</summary>
        public object ExecuteQueryScalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = CreateCommand(sql, connection, parameters))
            {
                connection.Open();
                object result = command.ExecuteScalar();
                return result == DBNull.Value ? null : result;
            }
        }

        private SqlCommand CreateCommand(string sql, SqlConnection connection, SqlParameter[] parameters)
        {
            var command = new SqlCommand(ParseSQL(sql), connection);
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }

            return command;
        }

        /// <summary>The first table after FROM, e.g. "CONTACTS" for "SELECT * FROM CONTACTS WHERE 1 = 2".</summary>
        internal static string GetTableName(string sql)
        {
            Match match = FromTableRegex.Match(sql ?? string.Empty);
            return match.Success ? match.Groups[1].Value : string.Empty;
        }
    }
}
