using System;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Exception when property code in datasource can not found.
    /// </summary>
    public class FieldNotFoundException : GardatraDatabaseException
    {
        /// <summary>
        /// Both constructors build the message from the given name.
        /// </summary>
        public FieldNotFoundException(string fieldName) : base("Table " + fieldName + " not found") { }
        public FieldNotFoundException(string fieldName, Exception innerException)
            : base("Table " + fieldName + " not found", innerException)
        { }
    }
}
