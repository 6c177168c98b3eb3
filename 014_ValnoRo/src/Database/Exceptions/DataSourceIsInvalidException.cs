/*
 * Exception with the fixed message "DataSource is invalid", optionally wrapping the exception that
 * caused it.
 */
using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Thrown when a DataSource is invalid.
    /// </summary>
    [Serializable]
    public class DataSourceIsInvalidException : GardatraDatabaseException
    {
        public DataSourceIsInvalidException() : base("DataSource is invalid") { }
        public DataSourceIsInvalidException(Exception innerException)
            : base("DataSource is invalid", innerException)
        { }
    }
}
