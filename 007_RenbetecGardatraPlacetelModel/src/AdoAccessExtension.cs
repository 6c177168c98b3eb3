/*
 * Runs a query that returns one value through an AdoAccess. The SQL is first passed through the
 * access object's ParseSQL, then run on the given connection, inside the transaction when one is
 * given. A database NULL comes back as a C# null.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Renbetec.GardatraBase.Functions.Access.Ado;

    public static class AdoAccessExtension
    {
        public static object ExecuteQueryScalar(this AdoAccess adoAccess, string sql, SqlConnection connection, SqlTransaction transaction, params SqlParameter[] parameters)
        {
            sql = adoAccess.ParseSQL(sql);
            using (SqlCommand sqlCommand = new SqlCommand(sql, connection))
            {
                // A closed connection is opened here but never closed, so the caller keeps
                // ownership of it.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                if (transaction != null)
                {
                    sqlCommand.Transaction = transaction;
                }

                if (parameters != null)
                {
                    sqlCommand.Parameters.AddRange(parameters);
                }

                // CommandTimeout is in seconds, so 600 allows ten minutes.
                sqlCommand.CommandTimeout = 600;

                object result = sqlCommand.ExecuteScalar();
                // ExecuteScalar already gives null when there are no rows, so after this mapping
                // callers only need to test for null.
                return result == DBNull.Value ? null : result;
            }
        }
    }
}
