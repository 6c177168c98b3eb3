/*
 * Exception for using a database type before InitDatabase has configured it. Both constructors
 * repeat the same message, so edits must keep them identical.
 */
using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Exception when database type not init.
    /// </summary>
    [Serializable]
    public class DatabaseTypeNotInitializedException : GardatraDatabaseException
    {
        public DatabaseTypeNotInitializedException() : base("DatabaseType is not configured yet. Please call InitDatabase first") { }
        public DatabaseTypeNotInitializedException(Exception innerException)
            : base("DatabaseType is not configured yet. Please call InitDatabase first", innerException)
        { }
    }
}
