/*
 * Exception for a column that appears twice in one table, with a German message built from the
 * field's and the table's display and logical names. Both arguments must be non-null, because
 * their names are read while the message is built.
 */
using System;
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.Exceptions
{
    /// <summary>
    /// Exception when datasource sql contains double field.
    /// </summary>
    public class FieldDuplicateException : GardatraDatabaseException
    {
        public FieldDuplicateException(FieldInfo info, TableInfo table)
            : base(
                "Die Spalte " + info.DisplayName + "," + info.LogicalName + " exisitiert doppelt in der Tabelle " + table.DisplayName + "," + table.LogicalName) { }
        public FieldDuplicateException(FieldInfo info, TableInfo table, Exception innerException)
            : base(
                "Die Spalte " + info.DisplayName + "," + info.LogicalName + " exisitiert doppelt in der Tabelle " + table.DisplayName + "," + table.LogicalName, innerException)
        { }
    }
}
