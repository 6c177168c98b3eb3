// Stand-in for the CRM's database schema service (IDatabaseSchema): the tables and fields of the CRM
// database as 014's TableInfo and FieldInfo, read through XPO from AP_TABLES and AP_FIELDINFOS, and the
// relations between them (a ParentId or ForeignKey field ties its table's records to the parent table's
// ID, the SUPERID; an FK or GFK field to the field it names in PK_FIELD_ID), the tables' sort indexes in AP_INDEXES,
// and a field's column (size, precision, key, identity, NULL allowed) as the database describes it.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Metadata;
    using ValnoRo;
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Classes;
    using ValnoRo.Database.Schema;
    using ValnoRo.UnitOfWorkManagement;

    /// <summary>IDatabaseSchema: the schema of the address database, read on each call (nothing is cached).</summary>
    public class HostSchema
    {
        private GardatraUnitOfWork _unitOfWork;

        /// <summary>The unit of work the schema is read in; the default one of the address database unless set.</summary>
        public GardatraUnitOfWork UnitOfWork
        {
            get => _unitOfWork ?? GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            set => _unitOfWork = value;
        }

        public List<TableInfo> GetTables() => new XPCollection<TableInfo>(UnitOfWork).OrderBy(t => t.ID).ToList();

        /// <summary>A table by its user-level or logical name, or by both as FullName writes them ("Adressen,ADDRESSES", ",ADDRESSES").</summary>
        public TableInfo GetTableByName(string name)
        {
            var (display, logical) = Split(name);
            return GetTables().FirstOrDefault(t => logical != null ? Same(t.LogicalName, logical) : Same(t.DisplayName, display) || Same(t.LogicalName, display));
        }

        public TableInfo GetTableByLogicalName(string name) => GetTables().FirstOrDefault(t => Same(t.LogicalName, name));

        public TableInfo GetTableById(int tableId) => GetTables().FirstOrDefault(t => t.ID == tableId);

        public FieldInfo GetFieldByName(TableInfo table, string fieldName) => GetFieldByName(table, fieldName, true, false);

        public FieldInfo GetFieldByName(TableInfo table, string fieldName, bool autoResolveName) => GetFieldByName(table, fieldName, autoResolveName, false);

        /// <summary>
        /// A field by its user-level name; with autoResolveName also by its logical name; "Caption,LOGICAL" by the logical one,
        /// and with autoResolveName a ",Type" no logical name has by the table's field of that type (",Keyword": KEYWORD0).
        /// </summary>
        public FieldInfo GetFieldByName(TableInfo table, string fieldName, bool autoResolveName, bool checkColumnExists)
        {
            var (display, logical) = Split(fieldName);
            return Fields(table).FirstOrDefault(f => logical != null ? Same(f.LogicalName, logical) : Same(f.DisplayName, display) || autoResolveName && Same(f.LogicalName, display))
                ?? (autoResolveName && Enum.TryParse(logical, out FieldType type) && !char.IsDigit(logical[0]) ? Fields(table).FirstOrDefault(f => f.Type == type) : null);
        }

        public FieldInfo GetFieldByName(string tableName, string fieldName) => GetFieldByName(GetTableByName(tableName), fieldName, true, false);

        public FieldInfo GetFieldByName(string tableName, string fieldName, bool autoResolveName) => GetFieldByName(GetTableByName(tableName), fieldName, autoResolveName, false);

        public FieldInfo GetFieldByName(string tableName, string fieldName, bool autoResolveName, bool checkColumnExists) => GetFieldByName(GetTableByName(tableName), fieldName, autoResolveName, checkColumnExists);

        public FieldInfo GetFieldById(int fieldId) => new XPCollection<FieldInfo>(UnitOfWork).FirstOrDefault(f => f.ID == fieldId);

        public FieldInfo GetFieldByLogicalName(TableInfo table, string fieldName) => Fields(table).FirstOrDefault(f => Same(f.LogicalName, fieldName));

        public FieldInfo GetFieldByLogicalName(string tableName, string fieldName) => GetFieldByLogicalName(GetTableByLogicalName(tableName), fieldName);

        /// <summary>The column's size (characters of a text, bytes of other types); 0 for a field that is no column of its table.</summary>
        public int GetFieldSize(string tableName, string fieldName) => Column(tableName, fieldName) is DataRow column ? Convert.ToInt32(column["ColumnSize"]) : 0;

        /// <summary>The digits of a number column; 0 for other types (SqlClient gives 255 for them).</summary>
        public int GetFieldNumericPrecision(string tableName, string fieldName) =>
            Column(tableName, fieldName) is DataRow column && Convert.ToInt32(column["NumericPrecision"]) is int precision && precision != 255 ? precision : 0;

        public bool GetFieldIsPrimaryKey(string tableName, string fieldName) => Column(tableName, fieldName) is DataRow column && true.Equals(column["IsKey"]);

        public bool GetFieldIsAutoIncrement(string tableName, string fieldName) => Column(tableName, fieldName) is DataRow column && true.Equals(column["IsAutoIncrement"]);

        public bool GetFieldAllowNullValues(string tableName, string fieldName) => Column(tableName, fieldName) is DataRow column && true.Equals(column["AllowDBNull"]);

        /// <summary>The member of the table's class that holds the field (the one given when it still does); null when the class has none.</summary>
        public XPMemberInfo GetXpoPropertyNameMemberInfo(TableInfo table, XPMemberInfo memberInfo, string fieldLogicalName)
        {
            bool Holds(XPMemberInfo member) => member != null && (Same(member.Name, fieldLogicalName) || member.IsPersistent && Same(member.MappingField, fieldLogicalName));
            return Holds(memberInfo) ? memberInfo : table?.GetXPClassInfo()?.Members.Cast<XPMemberInfo>().FirstOrDefault(Holds);
        }

        /// <summary>The field that carries the blocking mode (e.g. inactive records) in its extended membership; null when the table has none.</summary>
        public FieldInfo GetBlockingInfo(TableInfo table, FieldMemberShipExt blockingMode) => Fields(table).FirstOrDefault(f => (f.MembershipExt & blockingMode) == blockingMode);

        /// <summary>The tables offered to the user: the host's CRM has no edition-only tables, so no criteria limits them.</summary>
        public CriteriaOperator GetFilter() => GetFilter(TableScope.VersionDepending);

        public CriteriaOperator GetFilter(TableScope tableScope) => null;

        /// <summary>The table a table's records hang under by their SUPERID: its ParentID where set, else the addresses; null without such a field.</summary>
        public TableInfo GetSuperIdParentTable(TableInfo table) =>
            !Fields(table).Any(IsSuperId) ? null : table.ParentID != 0 ? GetTableById(table.ParentID) : GetTableByLogicalName("ADDRESSES");

        public IEnumerable<TableInfo> GetParentTables(TableInfo table) => Distinct(Links().Where(l => SameTable(l.Child.Table, table)).Select(l => l.Parent.Table));

        public IEnumerable<TableInfo> GetChildTables(TableInfo table) => Distinct(Links().Where(l => SameTable(l.Parent.Table, table)).Select(l => l.Child.Table));

        /// <summary>The fields of this table that point at records of other tables.</summary>
        public IEnumerable<FieldInfo> GetParentFields(TableInfo table) => Links().Where(l => SameTable(l.Child.Table, table)).Select(l => l.Child).ToList();

        /// <summary>The fields of other tables that point at this table's records.</summary>
        public IEnumerable<FieldInfo> GetChildFields(TableInfo table) => Links().Where(l => SameTable(l.Parent.Table, table)).Select(l => l.Child).ToList();

        public IEnumerable<RelationRoute> GetRelationRoutes(TableInfo fromTable, TableInfo toTable, RelationRouteType relationRouteTypes = RelationRouteType.All) =>
            GetRelationRoutes(fromTable, toTable, true, 3, relationRouteTypes);

        public IEnumerable<RelationRoute> GetRelationRoutes(TableInfo fromTable, TableInfo toTable, List<FieldInfo> cachedFieldsCollection, RelationRouteType relationRouteTypes = RelationRouteType.All) =>
            GetRelationRoutes(fromTable, toTable, true, 3, relationRouteTypes);

        /// <summary>
        /// The routes from one table to another over the relations, each hop a RelationPoint from a field of one table
        /// to the field of the next; no table is passed twice. OneToOne routes go only from child to parent (one record
        /// at the end for each at the start); the other types take both directions. GFK fields only when asked.
        /// </summary>
        public IEnumerable<RelationRoute> GetRelationRoutes(TableInfo fromTable, TableInfo toTable, bool takeGfkFieldsToo, int maxDeep, RelationRouteType relationRouteType = RelationRouteType.All)
        {
            var routes = new List<RelationRoute>();
            if (fromTable == null || toTable == null)
            {
                return routes;
            }
            var hops = new List<(FieldInfo From, FieldInfo To)>();
            foreach (var link in Links().Where(l => takeGfkFieldsToo || l.Child.Type != FieldType.GFK))
            {
                hops.Add((link.Child, link.Parent));
                if (relationRouteType != RelationRouteType.OneToOne)
                {
                    hops.Add((link.Parent, link.Child));
                }
            }
            void Walk(TableInfo table, List<RelationRoute.RelationPoint> route, List<int> passed)
            {
                foreach (var hop in hops.Where(h => SameTable(h.From.Table, table) && !passed.Contains(h.To.Table.ID)))
                {
                    var next = new List<RelationRoute.RelationPoint>(route) { new RelationRoute.RelationPoint(hop.From, hop.To) };
                    if (SameTable(hop.To.Table, toTable))
                    {
                        var found = new RelationRoute();
                        next.ForEach(found.Add);
                        routes.Add(found);
                    }
                    else if (next.Count < maxDeep)
                    {
                        Walk(hop.To.Table, next, passed.Append(hop.To.Table.ID).ToList());
                    }
                }
            }
            Walk(fromTable, new List<RelationRoute.RelationPoint>(), new List<int> { fromTable.ID });
            return routes;
        }

        /// <summary>The database keeps its own (system) index on a table's key and relation fields.</summary>
        public bool ExistsSystemIndex(int tableId, int fieldId) =>
            GetFieldById(fieldId) is FieldInfo field && field.Table?.ID == tableId
            && new[] { FieldType.Id, FieldType.ParentId, FieldType.ForeignKey, FieldType.FK, FieldType.GFK, FieldType.MainId }.Contains(field.Type);

        /// <summary>A sort index of up to five fields of one table, kept in AP_INDEXES.</summary>
        public bool CreateIndex(IEnumerable<IndexFieldInfo> fields, bool systemIndex, bool nonClustered)
        {
            var list = fields?.Select(f => f.FieldInfo).ToList();
            if (list == null || list.Count == 0 || list.Count > 5 || list.Any(f => f?.Table == null || f.Table.ID != list[0].Table.ID))
            {
                return false;
            }
            var index = new IndexInfo(UnitOfWork) { Table = UnitOfWork.GetObjectByKey<TableInfo>(list[0].Table.ID) };
            SetFields(index, list);
            UnitOfWork.CommitChanges();
            return true;
        }

        public bool ModifyIndex(int indexId, IEnumerable<IndexFieldInfo> fields, bool systemIndex, bool nonClustered)
        {
            var index = Index(indexId);
            var list = fields?.Select(f => f.FieldInfo).ToList();
            if (index == null || list == null || list.Count == 0 || list.Count > 5 || list.Any(f => f?.Table == null || f.Table.ID != index.Table?.ID))
            {
                return false;
            }
            SetFields(index, list);
            UnitOfWork.CommitChanges();
            return true;
        }

        public bool DestroyIndex(int tableId, int indexId)
        {
            var index = Index(indexId);
            if (index == null || index.Table?.ID != tableId)
            {
                return false;
            }
            UnitOfWork.Delete(index);
            UnitOfWork.CommitChanges();
            return true;
        }

        private IndexInfo Index(int indexId) => new XPCollection<IndexInfo>(UnitOfWork).FirstOrDefault(i => i.ID == indexId);

        private static void SetFields(IndexInfo index, List<FieldInfo> fields)
        {
            index.FIELD_ID_1 = fields[0].ID;
            index.FIELD_ID_2 = fields.Count > 1 ? fields[1].ID : 0;
            index.FIELD_ID_3 = fields.Count > 2 ? fields[2].ID : 0;
            index.FIELD_ID_4 = fields.Count > 3 ? fields[3].ID : 0;
            index.FIELD_ID_5 = fields.Count > 4 ? fields[4].ID : 0;
        }

        /// <summary>The field's column as SqlClient describes it from the database; null when its table or the column is missing.</summary>
        private DataRow Column(string tableName, string fieldName)
        {
            var table = GetTableByLogicalName(tableName);
            if (table == null || !HostSql.IsName(table.LogicalName))
            {
                return null;
            }
            using (var connection = UnitOfWork.CreateNewSqlConnection())
            using (var command = new SqlCommand("SELECT * FROM [" + table.LogicalName + "] WHERE 1 = 0", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader(CommandBehavior.KeyInfo))
                {
                    return reader.GetSchemaTable().Rows.Cast<DataRow>().FirstOrDefault(row => Same((string)row["ColumnName"], fieldName));
                }
            }
        }

        private static IEnumerable<FieldInfo> Fields(TableInfo table) => table == null ? Enumerable.Empty<FieldInfo>() : table.AllFieldsCollection.OrderBy(f => f.SequenceNumber);

        internal static bool IsSuperId(FieldInfo field) => field.Type == FieldType.ParentId || field.Type == FieldType.ForeignKey;

        /// <summary>Every relation of the schema: the pointing (child) field and the field it points at.</summary>
        private List<(FieldInfo Child, FieldInfo Parent)> Links()
        {
            var links = new List<(FieldInfo Child, FieldInfo Parent)>();
            foreach (var table in GetTables())
            {
                var superIdParent = GetSuperIdParentTable(table);
                foreach (var field in Fields(table))
                {
                    var parent = IsSuperId(field) ? Fields(superIdParent).FirstOrDefault(f => f.Type == FieldType.Id)
                        : field.Type == FieldType.FK || field.Type == FieldType.GFK ? field.ParentField : null;
                    if (parent != null)
                    {
                        links.Add((field, parent));
                    }
                }
            }
            return links;
        }

        private static IEnumerable<TableInfo> Distinct(IEnumerable<TableInfo> tables) => tables.GroupBy(t => t.ID).Select(g => g.First()).ToList();

        private static bool SameTable(TableInfo a, TableInfo b) => a != null && b != null && a.ID == b.ID;

        private static bool Same(string a, string b) => !string.IsNullOrEmpty(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>"{Display,Logical}" or "Display,Logical" into its parts (logical null without a comma).</summary>
        private static (string Display, string Logical) Split(string name)
        {
            name = (name ?? "").Trim('{', '}');
            int comma = name.IndexOf(',');
            return comma < 0 ? (name, null) : (name.Substring(0, comma), name.Substring(comma + 1));
        }
    }
}
