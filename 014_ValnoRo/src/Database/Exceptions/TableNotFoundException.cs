/*
 * Exception whose message wraps the given name, so for "ADDRESSES" it reads "Table ADDRESSES not
 * found".
 */
using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Exception when datasource can not found.
    /// </summary>
    [Serializable]
    public class TableNotFoundException : GardatraDatabaseException
    {
        public TableNotFoundException(string tableName) : base("Table " + tableName + " not found") { }
        public TableNotFoundException(string tableName, Exception innerException)
            : base("Table " + tableName + " not found", innerException)
        { }
    }
}
