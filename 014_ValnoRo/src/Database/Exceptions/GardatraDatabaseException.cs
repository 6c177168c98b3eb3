/*
 * Base exception of the database layer, with message-only, data-source-plus-SQL and
 * data-source-plus-reason constructors. Every SQL form funnels into the four-argument constructor,
 * which hands message and inner exception to the message form before storing the data source and
 * SQL. For example, (ds, "SELECT 1") yields an empty message, a null inner exception, Sql "SELECT
 * 1" and Reason Unknown.
 */
using System;
using ValnoRo.Database.Interfaces;
using ValnoRo.Exceptions;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Base of all database exceptions. Only the data-source constructors set GardatraDataSource, Sql
    /// or Reason. The message-only ones leave them null or Unknown.
    /// </summary>
    public class GardatraDatabaseException : GardatraBaseException
    {
        public IGardatraDataSource GardatraDataSource { get; private set; }

        public string Sql { get; private set; }

        public DatabaseExceptionReason Reason { get; private set; }

        public GardatraDatabaseException(string message) : base(message) { }

        public GardatraDatabaseException(string message, Exception innerException) : base(message, innerException) { }

        public GardatraDatabaseException(IGardatraDataSource dataSource, string sql) : this(dataSource, sql, string.Empty) { }

        public GardatraDatabaseException(IGardatraDataSource dataSource, string sql, string message) : this(dataSource, sql, message, null) { }

        public GardatraDatabaseException(IGardatraDataSource dataSource, string sql, string message, Exception innerException) : this(message, innerException)
        {
            GardatraDataSource = dataSource;
            Sql = sql;
        }

        /// <summary>
        /// The reason form passes an empty message and no inner exception, so these instances carry
        /// a data source and a reason but a null Sql.
        /// </summary>
        public GardatraDatabaseException(IGardatraDataSource dataSource, DatabaseExceptionReason reason) : this(string.Empty, null) { GardatraDataSource = dataSource; Reason = reason; }

        public enum DatabaseExceptionReason
        {
            Unknown,
            DeleteFailedBecauseSubAddressesExists,
            CreateAdditionalOnlyOnSubAddresses,
            CreateAdditionalOnlyOnMainAddresses,
            DateTimeIsInvalid
        }
    }
}
