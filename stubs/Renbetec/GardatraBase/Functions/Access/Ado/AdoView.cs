// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): typed access to one
// row by the field's logical (column) name or, where the table's metadata is known, its user-level name.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;
    using System.Data;
    using System.Globalization;

    public class AdoView
    {
        private readonly DataRow _row;
        private readonly TableInfo _tableInfo;

        public AdoView(DataRow row, TableInfo tableInfo)
            : this(row, tableInfo, null)
        {
        }

        public AdoView(DataRow row, TableInfo tableInfo, string userName)
        {
            _row = row;
            _tableInfo = tableInfo;
            UserName = userName;
        }

        public AdoView(DataRow row, AdoAccess adoAccess)
            : this(row, adoAccess.Info.GetTableByLogical(row.Table.TableName), adoAccess.UserName)
        {
        }

        public string UserName { get; }

        /// <summary>The row's ID (after an adapter insert: the new ID).</summary>
        public int CurrentId => Convert.ToInt32(_row["ID"]);

        public string GetStringValue(string fieldName)
        {
            object value = _row[GetColumnName(fieldName)];
            return value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>DBNull gives 0.</summary>
        public int GetIntValue(string fieldName)
        {
            return GetNullableIntValue(fieldName) ?? 0;
        }

        public int? GetNullableIntValue(string fieldName)
        {
            object value = _row[GetColumnName(fieldName)];
            return value == DBNull.Value ? (int?)null : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>null is written as DBNull.</summary>
        public void SetValue(string fieldName, object value)
        {
            _row[GetColumnName(fieldName)] = value ?? DBNull.Value;
        }

        /// <summary>Sets every field that has a default value in the CRM's metadata to that value.</summary>
        public void SetDefaultValues()
        {
            if (_tableInfo == null)
            {
                return;
            }

            foreach (FieldInfo field in _tableInfo.Fields)
            {
                if (field.IsVirtualField || string.IsNullOrEmpty(field.DefaultValue) || !_row.Table.Columns.Contains(field.LogicalName))
                {
                    continue;
                }

                DataColumn column = _row.Table.Columns[field.LogicalName];
                try
                {
                    _row[column] = Convert.ChangeType(field.DefaultValue, column.DataType, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    // A default the CRM computes (no constant of the column's type) is left to the CRM.
                }
            }
        }

        private string GetColumnName(string fieldName)
        {
            if (_row.Table.Columns.Contains(fieldName))
            {
                return fieldName;
            }

            FieldInfo field = _tableInfo?.GetFieldByUser(fieldName);
            if (field != null && _row.Table.Columns.Contains(field.LogicalName))
            {
                return field.LogicalName;
            }

            throw new ArgumentException($"Das Feld '{fieldName}' gibt es in der Tabelle '{_row.Table.TableName}' nicht.", nameof(fieldName));
        }
    }
}
