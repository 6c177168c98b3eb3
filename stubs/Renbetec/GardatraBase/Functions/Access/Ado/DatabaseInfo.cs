// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): the CRM's table and
// field metadata, read from its own metadata tables AP_TABLES and AP_FIELDINFOS.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using ValnoRo.Database.BusinessObjects.Schema;

    public class DatabaseInfo
    {
        private readonly AdoAccess _adoAccess;
        private List<TableInfo> _tables;

        public DatabaseInfo(AdoAccess adoAccess)
        {
            _adoAccess = adoAccess;
        }

        private IReadOnlyList<TableInfo> Tables => _tables ??= LoadTables();

        /// <summary>The table of that logical name (case-insensitive), or null.</summary>
        public TableInfo GetTableByLogical(string logicalName)
        {
            return Tables.FirstOrDefault(t => string.Equals(t.LogicalName, logicalName, StringComparison.OrdinalIgnoreCase));
        }

        private List<TableInfo> LoadTables()
        {
            DataTable fieldRows = _adoAccess.GetTable("SELECT TABLE_ID, USERLEVEL_NAME, LOGICAL_NAME, MEMBERSHIP, DEFAULT_VALUE, VIRTUAL_FIELD_DEF FROM AP_FIELDINFOS ORDER BY SEQUENCE_NUMBER, ID");
            var tables = new List<TableInfo>();
            foreach (DataRow row in _adoAccess.GetTable("SELECT ID, USERLEVEL_NAME, LOGICAL_NAME FROM AP_TABLES").Rows)
            {
                int tableId = Convert.ToInt32(row["ID"]);
                List<FieldInfo> fields = fieldRows.Rows.Cast<DataRow>()
                    .Where(f => f["TABLE_ID"] != DBNull.Value && Convert.ToInt32(f["TABLE_ID"]) == tableId)
                    .Select(f => new FieldInfo(
                        f["LOGICAL_NAME"] as string,
                        f["USERLEVEL_NAME"] as string,
                        f["DEFAULT_VALUE"] as string,
                        !string.IsNullOrWhiteSpace(f["VIRTUAL_FIELD_DEF"] as string) || IsVirtualMembership(f["MEMBERSHIP"])))
                    .ToList();
                tables.Add(new TableInfo(_adoAccess, row["LOGICAL_NAME"] as string, row["USERLEVEL_NAME"] as string, fields));
            }

            return tables;
        }

        /// <summary>The CRM's field membership flag VirtualField (32768).</summary>
        private static bool IsVirtualMembership(object membership)
        {
            return membership != DBNull.Value && (Convert.ToInt64(membership) & (int)FieldMemberShip.VirtualField) != 0;
        }
    }
}
