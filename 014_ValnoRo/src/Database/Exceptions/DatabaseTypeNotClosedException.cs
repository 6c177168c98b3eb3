/*
 * Exception for opening a database type that is still open. Both constructors repeat the same
 * message text, so any change to it must be made in both.
 */
using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Exception when database type already init.
    /// </summary>
    [Serializable]
    public class DatabaseTypeNotClosedException : GardatraDatabaseException
    {
        public DatabaseTypeNotClosedException() : base("DatabaseType is already open, please close it first before re-opening it again") { }
        public DatabaseTypeNotClosedException(Exception innerException)
            : base("DatabaseType is already open, please close it first before re-opening it again", innerException)
        { }
    }
}
