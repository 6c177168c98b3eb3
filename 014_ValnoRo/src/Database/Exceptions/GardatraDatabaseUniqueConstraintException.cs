/*
 * Exception for a violated unique constraint. It hands the caller's SQL on to the base, unlike the
 * other data-source exceptions, which pass an empty string. The constraint name is stored
 * separately, and the shorter constructors default the message to empty and the inner exception to
 * null.
 */
using System;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Exceptions
{
    public class GardatraDatabaseUniqueConstraintException : GardatraDatabaseException
    {
        public GardatraDatabaseUniqueConstraintException(IGardatraDataSource dataSource, string sql, string constraintName) : this(dataSource, sql, constraintName, string.Empty) { }

        public GardatraDatabaseUniqueConstraintException(IGardatraDataSource dataSource, string sql, string constraintName, string message) : this(dataSource, sql, constraintName, message, null) { }

        public GardatraDatabaseUniqueConstraintException(IGardatraDataSource dataSource, string sql, string constraintName, string message, Exception innerException) : base(dataSource, sql, message, innerException)
        {
            ConstraintName = constraintName;
        }

        public string ConstraintName { get; private set; }
    }
}
