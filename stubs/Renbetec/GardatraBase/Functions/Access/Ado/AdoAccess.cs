// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): data access to the
// CRM's SQL Server database over System.Data.SqlClient.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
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
        /// Loads the rows of a single-table SELECT with an adapter whose commands write them back;
        /// the insert command reads the new ID back into the row.
        /// </summary>
        public AdoAdapterTable GetAdapterTable(string sql, params SqlParameter[] parameters)
        {
            var table = new AdoAdapterTable { TableName = GetTableName(sql) };
            SqlConnection connection = GetConnection();
            var adapter = new SqlDataAdapter(CreateCommand(sql, connection, parameters));
            adapter.Fill(table);

            DataColumn[] columns = table.Columns.Cast<DataColumn>().Where(c => !IsIdColumn(c)).ToArray();
            string tableName = "[" + table.TableName + "]";

            var insert = new SqlCommand { Connection = connection, UpdatedRowSource = UpdateRowSource.FirstReturnedRecord };
            insert.CommandText = "INSERT INTO " + tableName + " (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")) + ") VALUES ("
                + string.Join(", ", columns.Select((c, i) => "@p" + i)) + "); SELECT CAST(SCOPE_IDENTITY() AS int) AS [ID]";
            var update = new SqlCommand { Connection = connection, UpdatedRowSource = UpdateRowSource.None };
            update.CommandText = "UPDATE " + tableName + " SET " + string.Join(", ", columns.Select((c, i) => "[" + c.ColumnName + "] = @p" + i))
                + " WHERE [ID] = @id";
            for (int i = 0; i < columns.Length; i++)
            {
                insert.Parameters.Add(CreateSourceParameter("@p" + i, columns[i], DataRowVersion.Current));
                update.Parameters.Add(CreateSourceParameter("@p" + i, columns[i], DataRowVersion.Current));
            }

            DataColumn idColumn = table.Columns.Cast<DataColumn>().FirstOrDefault(IsIdColumn);
            if (idColumn != null)
            {
                update.Parameters.Add(CreateSourceParameter("@id", idColumn, DataRowVersion.Original));
                var delete = new SqlCommand("DELETE FROM " + tableName + " WHERE [ID] = @id", connection);
                delete.Parameters.Add(CreateSourceParameter("@id", idColumn, DataRowVersion.Original));
                adapter.DeleteCommand = delete;
                adapter.UpdateCommand = update;
            }

            adapter.InsertCommand = insert;
            table.Adapter = adapter;
            return table;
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

        private static SqlParameter CreateSourceParameter(string name, DataColumn column, DataRowVersion version)
        {
            return new SqlParameter(name, GetDbType(column.DataType)) { SourceColumn = column.ColumnName, SourceVersion = version, IsNullable = true };
        }

        private static SqlDbType GetDbType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return SqlDbType.Bit;
                case TypeCode.Byte: return SqlDbType.TinyInt;
                case TypeCode.Int16: return SqlDbType.SmallInt;
                case TypeCode.Int32: return SqlDbType.Int;
                case TypeCode.Int64: return SqlDbType.BigInt;
                case TypeCode.Single: return SqlDbType.Real;
                case TypeCode.Double: return SqlDbType.Float;
                case TypeCode.Decimal: return SqlDbType.Decimal;
                case TypeCode.DateTime: return SqlDbType.DateTime;
                case TypeCode.String: return SqlDbType.NVarChar;
            }

            if (type == typeof(Guid)) return SqlDbType.UniqueIdentifier;
            if (type == typeof(byte[])) return SqlDbType.VarBinary;
            return SqlDbType.Variant;
        }

        private static bool IsIdColumn(DataColumn column)
        {
            return string.Equals(column.ColumnName, "ID", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The first table after FROM, e.g. "CONTACTS" for "SELECT * FROM CONTACTS WHERE 1 = 2".</summary>
        internal static string GetTableName(string sql)
        {
            Match match = FromTableRegex.Match(sql ?? string.Empty);
            return match.Success ? match.Groups[1].Value : string.Empty;
        }
    }
}
