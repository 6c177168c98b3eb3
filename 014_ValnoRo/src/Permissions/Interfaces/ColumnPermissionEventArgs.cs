/*
 * Event data asking whether one column of one table is read-only.
 */
using ValnoRo.Permissions.BusinessObjects;
using System;

namespace ValnoRo.Permissions.Interfaces
{
    public class ColumnPermissionEventArgs : EventArgs
    {
        /// <summary>
        /// The only settable member, so handlers answer through it; it starts as false.
        /// </summary>
        public bool IsReadOnly
        {
            get; set;
        }

        public string TableName
        {
            get;
            private set;
        }

        public string FieldName
        {
            get;
            private set;
        }

        public ColumnPermissionEventArgs(string tableName, string fieldname)
        {
            TableName = tableName;
            FieldName = fieldname;
        }
    }
}
