// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): one CRM table with
// its fields; the fields' .NET types come from the table's columns in the database.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class TableInfo
    {
        private readonly AdoAccess _adoAccess;
        private readonly List<FieldInfo> _fields;
        private bool _typesRead;

        internal TableInfo(AdoAccess adoAccess, string logicalName, string userLevelName, List<FieldInfo> fields)
        {
            _adoAccess = adoAccess;
            LogicalName = logicalName;
            UserLevelName = userLevelName;
            _fields = fields;
        }

        public string LogicalName { get; }

        public string UserLevelName { get; }

        public IEnumerable<FieldInfo> Fields
        {
            get
            {
                if (!_typesRead)
                {
                    ReadFieldTypes();
                }

                return _fields;
            }
        }

        /// <summary>The field of that user-level name (case-insensitive), or null.</summary>
        public FieldInfo GetFieldByUser(string userLevelName)
        {
            return Fields.FirstOrDefault(f => string.Equals(f.UserLevelName, userLevelName, StringComparison.OrdinalIgnoreCase));
        }

        private void ReadFieldTypes()
        {
            _typesRead = true;
            DataTable schema = _adoAccess.GetTable("SELECT * FROM [" + LogicalName + "] WHERE 1 = 2");
            foreach (FieldInfo field in _fields.Where(f => !f.IsVirtualField && f.LogicalName != null && schema.Columns.Contains(f.LogicalName)))
            {
                field.FieldType = schema.Columns[field.LogicalName].DataType;
            }
        }
    }
}
