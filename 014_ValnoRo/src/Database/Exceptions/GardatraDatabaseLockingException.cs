/*
 * Locking exception that keeps the data source, message and cause, with Sql set to the empty
 * string.
 */
using System;
using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Exceptions
{
    public class GardatraDatabaseLockingException : GardatraDatabaseException
    {
        public GardatraDatabaseLockingException(IGardatraDataSource dataSource, string message, Exception innerException) : base(dataSource, string.Empty, message, innerException) { }
    }
}
