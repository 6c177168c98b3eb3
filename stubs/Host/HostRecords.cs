// Stand-in for the CRM's services around the records the user works with: the history list of the addresses
// visited (IHistoryListController; all of them may join the query set), the query set of marked addresses with its
// manager and presenter (IQueryInfo, IQueryManager, IQueryPresenter: the rows of the user's query table QUERY<user>
// in the database, with the address view ADDRESSVIEW over it; addresses added and removed, found by criteria, SQL, a
// sub-table or a field value in the database, the set cleared, inverted, undone and walked through), and the record
// services that create, edit and delete the current record of a view (IRecordServiceProvider, IRecordService).
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text.RegularExpressions;
    using ValnoRo;
    using ValnoRo.Database;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Classes;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.Database.Interfaces.Data;

    /// <summary>IHistoryListController: the addresses made current in the host's views, the latest first, each once.</summary>
    public class HostHistoryList
    {
        private readonly List<int> _ids = new List<int>();
        private readonly HostViews _views;

        public HostHistoryList(HostViews views)
        {
            _views = views;
            views.Changed += (sender, e) =>
            {
                if (_views.View("ADDRESSES").CurrentId is object id && Convert.ToInt32(id) > 0 && (_ids.Count == 0 || _ids[0] != Convert.ToInt32(id)))
                {
                    AddRecord(Convert.ToInt32(id));
                }
            };
        }

        public void AddRecord(int id)
        {
            _ids.Remove(id);
            _ids.Insert(0, id);
        }

        public void RemoveRecord(int id) => _ids.Remove(id);

        public void RemoveAll() => _ids.Clear();

        public int Count() => _ids.Count;

        /// <summary>The addresses of the list join the query set.</summary>
        public void QueryAll()
        {
            var query = GardatraMain.Container.ResolveType<IQueryInfo>().QueryManager;
            foreach (var address in GetAll())
            {
                query.Add(address.ID);
            }
        }

        /// <summary>The addresses of the list, read in the address database; one deleted since drops out.</summary>
        public IList<Address> GetAll() =>
            _ids.Select(id => GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(id)).Where(a => a != null).ToList();
    }

    /// <summary>
    /// IQueryInfo, IQueryManager and IQueryPresenter: the query set of marked addresses, the rows of the user's query
    /// table (its QUERIED_ID the address's ID) where the CRM's SQL joins it. A query selects addresses in the database
    /// (from the addresses or from a table whose records hang under them) and joins them to the set as its mode says;
    /// each query, Clear and Invert can be undone and redone for the host's run.
    /// </summary>
    public class HostQuery
    {
        private const string AddressTable = "ADDRESSES";
        private readonly HostSchema _schema;
        private readonly Stack<HashSet<int>> _undo = new Stack<HashSet<int>>();
        private readonly Stack<HashSet<int>> _redo = new Stack<HashSet<int>>();
        private readonly Dictionary<string, object> _qbeValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private string _queryTable;
        private IQueryPresenter _presenter;
        private TableInfo _fromTable;
        private string _privateWhere;

        public HostQuery(HostSchema schema)
        {
            _schema = schema;
        }

        public IQueryManager QueryManager => HostService.Create<IQueryManager>(this);

        /// <summary>The presenter the query was opened with; the host's own until then.</summary>
        public IQueryPresenter QueryPresenter => _presenter ?? HostService.Create<IQueryPresenter>(this);

        /// <summary>
        /// The user's query table: QUERY and the user's short name, as the CRM's unit of work of the user names it; made
        /// when first asked for (the host asks at its start), with the address view ADDRESSVIEW over it (each address's ID
        /// and its QUERIED_ID, 0 when the address is not queried), which 014's AddressView reads.
        /// </summary>
        public string QueryTableName
        {
            get
            {
                if (_queryTable == null)
                {
                    string name;
                    using (var user = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(ValnoRo.UnitOfWorkManagement.UnitOfWorkType.User))
                    {
                        name = user.QueryTableName;
                    }
                    if (!Regex.IsMatch(name ?? "", @"^[^\W\d]\w*$"))
                    {
                        throw new InvalidOperationException("Kein Tabellenname für die Abfrage: " + name);
                    }
                    Controller.ExecuteSql(GardatraDatabaseType.Addresses, "IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @table) "
                        + "CREATE TABLE [" + name + "] ([QUERIED_ID] INT NOT NULL PRIMARY KEY)", new[] { new SqlParameter("@table", name) });
                    Controller.ExecuteSql(GardatraDatabaseType.Addresses, "IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ADDRESSVIEW') DROP VIEW [ADDRESSVIEW]");
                    Controller.ExecuteSql(GardatraDatabaseType.Addresses, "CREATE VIEW [ADDRESSVIEW] AS SELECT [ADDRESSES].[ID], ISNULL([Q].[QUERIED_ID], 0) AS [QUERIED_ID] "
                        + "FROM [ADDRESSES] LEFT JOIN [" + name + "] AS [Q] ON [Q].[QUERIED_ID] = [ADDRESSES].[ID]");
                    _queryTable = name;
                }
                return _queryTable;
            }
        }

        public int Count => Queried.Count;

        /// <summary>The data source the query window last worked on; 0 for none.</summary>
        public int QueryDataSourceId { get; set; }

        public int GetQueryCount() => Queried.Count;

        public IList<int> GetQueriedAddressIds() => Queried.OrderBy(id => id).ToList();

        public bool IsQueried(int nId) => Queried.Contains(nId);

        /// <summary>A query selects addresses: it can start from the addresses or from a table related to them.</summary>
        public bool CanExecuteQuery(TableInfo tableToQueryFrom) =>
            tableToQueryFrom != null && (tableToQueryFrom.LogicalName == AddressTable || _schema.GetRelationRoutes(tableToQueryFrom, Addresses).Any());

        /// <summary>The host's views show no query state: there is nothing to turn on or off.</summary>
        public void TurnQueryOn(QueryViewFlags queryFlags)
        {
        }

        public void TurnQueryOff(QueryViewFlags queryFlags)
        {
        }

        /// <summary>Opens the query on a table it can start from, with the extra WHERE text every query of it adds; false for any other table.</summary>
        public bool Open(IQueryPresenter queryPresenter, string tableName, string privateWhere)
        {
            var table = _schema.GetTableByName(tableName ?? "");
            if (!CanExecuteQuery(table))
            {
                return false;
            }
            (_presenter, _fromTable, _privateWhere) = (queryPresenter, table, privateWhere);
            return true;
        }

        /// <summary>Ends the open query; the set stays. False when none was open.</summary>
        public bool Close()
        {
            bool open = _fromTable != null;
            (_presenter, _fromTable, _privateWhere) = (null, null, null);
            return open;
        }

        /// <summary>An address not yet in the set joins it; false for one that is, or that does not exist.</summary>
        public bool Add(int addressRecordId)
        {
            if (!Exists(addressRecordId) || IsQueried(addressRecordId))
            {
                return false;
            }
            Controller.ExecuteSql(GardatraDatabaseType.Addresses, "INSERT INTO [" + QueryTableName + "] ([QUERIED_ID]) VALUES (@id)", new[] { new SqlParameter("@id", addressRecordId) });
            Refresh();
            return true;
        }

        public bool Remove(int addressRecordId)
        {
            bool removed = Controller.ExecuteSql(GardatraDatabaseType.Addresses, "DELETE FROM [" + QueryTableName + "] WHERE [QUERIED_ID] = @id", new[] { new SqlParameter("@id", addressRecordId) }) > 0;
            Refresh();
            return removed;
        }

        public bool Clear()
        {
            Change(new HashSet<int>());
            return true;
        }

        /// <summary>The addresses not in the set become the set.</summary>
        public bool Invert()
        {
            var all = Select(Addresses, null, null, null);
            all.ExceptWith(Queried);
            Change(all);
            return true;
        }

        public bool CanUndo() => _undo.Count > 0;

        public bool CanRedo() => _redo.Count > 0;

        public bool Undo() => Step(_undo, _redo);

        public bool Redo() => Step(_redo, _undo);

        /// <summary>The records of the open query's table (the addresses without one) that fit the SQL criteria give their addresses; returns the size of the set.</summary>
        public int Query(string bstrCrit, QueryMode eMode, Func<bool> askQueryCancel, string undoParamter)
        {
            string where = string.Join(" AND ", new[] { bstrCrit, _privateWhere }.Where(w => !string.IsNullOrWhiteSpace(w)).Select(w => "(" + w + ")"));
            Apply(Select(_fromTable ?? Addresses, null, where, null), eMode);
            return Count;
        }

        /// <summary>The first column of the statement's rows gives the addresses; false when the statement fails.</summary>
        public bool DoQueryBySql(string bstrSQLStatement, QueryMode eMode, string undoParameter)
        {
            try
            {
                Apply(Ids(bstrSQLStatement), eMode);
                return true;
            }
            catch (SqlException e)
            {
                GardatraMain.Logger.Error("Query by SQL: " + bstrSQLStatement, e);
                return false;
            }
        }

        /// <summary>
        /// The addresses joined with the records of a table under them that fit the criteria (and the GROUP BY text);
        /// allRecordsFromMaster keeps every address, also those without such records (a left join). Returns the size of the set.
        /// </summary>
        public int QueryBySubTable(TableInfo subTableInfo, bool allRecordsFromMaster, string criteriaString, string bstrGroupBy, QueryMode eMode, Func<bool> askQueryCancel)
        {
            if (subTableInfo == null)
            {
                throw new ArgumentNullException(nameof(subTableInfo));
            }
            string join = " " + (allRecordsFromMaster ? "LEFT" : "INNER") + " JOIN [" + subTableInfo.LogicalName + "] ON [" + subTableInfo.LogicalName + "].[" + AddressField(subTableInfo) + "] = [ADDRESSES].[ID]";
            var found = Ids("SELECT DISTINCT [ADDRESSES].[ID] FROM [ADDRESSES]" + join + (string.IsNullOrWhiteSpace(criteriaString) ? "" : " WHERE " + criteriaString)
                + (string.IsNullOrWhiteSpace(bstrGroupBy) ? "" : " GROUP BY " + bstrGroupBy));
            Apply(found, eMode);
            return Count;
        }

        /// <summary>A new query: the addresses whose record has the value in the field (with useLike the field contains it); false when it fails.</summary>
        public bool DoFieldQuery(FieldInfo field, string fieldValue, bool useLike)
        {
            try
            {
                var value = new SqlParameter("@value", useLike ? "%" + fieldValue + "%" : (object)fieldValue ?? DBNull.Value);
                Apply(Select(field.Table, null, "[" + field.LogicalName + "] " + (useLike ? "LIKE" : "=") + " @value", null, value), QueryMode.DeleteExisting);
                return true;
            }
            catch (SqlException e)
            {
                GardatraMain.Logger.Error("Query by field " + field.LogicalName, e);
                return false;
            }
        }

        /// <summary>
        /// The next address of the data source's order after curId (before it backwards) that is in the set;
        /// GardatraEndOfQueryException when there is none.
        /// </summary>
        public int GetNextQueriedID(int datasourceId, int curId, bool searchBackward)
        {
            var view = Controller.GetDataSource(datasourceId)?.InnerDataSource as HostRecord ?? throw new ArgumentException("Keine Datenquelle " + datasourceId, nameof(datasourceId));
            var ids = view.Ids().Select(Convert.ToInt32).ToList();
            if (searchBackward)
            {
                ids.Reverse();
            }
            var queried = Queried;
            return ids.Skip(ids.IndexOf(curId) + 1).Where(queried.Contains).Select(id => (int?)id).FirstOrDefault() ?? throw new GardatraEndOfQueryException();
        }

        public void MoveNext() => Move(false);

        public void MovePrevious() => Move(true);

        /// <summary>The host keeps no query state beyond the set.</summary>
        public void ResetCachedState()
        {
        }

        /// <summary>The queried addresses that the inactive-record settings of the scope do not leave out.</summary>
        public int GetActiveAddressesCount(InactiveScope scope)
        {
            string inactive = GardatraMain.Container.ResolveType<IBlockingInfo>()?.GetInactiveFilterSql(scope, AddressTable);
            var left = string.IsNullOrEmpty(inactive) ? new HashSet<int>() : Ids("SELECT ID FROM ADDRESSES WHERE " + inactive);
            return Queried.Count(id => !left.Contains(id));
        }

        /// <summary>User-level field names in brackets become the table's logical names (with the table before them where asked).</summary>
        public string TranslateSQL(string sqlWithUserLevelName, string tableLogicalName, bool addTableName)
        {
            var table = _schema.GetTableByLogicalName(tableLogicalName) ?? throw new ArgumentException("Keine Tabelle " + tableLogicalName, nameof(tableLogicalName));
            return Regex.Replace(sqlWithUserLevelName ?? "", @"\[([^\]]+)\]", m => _schema.GetFieldByName(table, m.Groups[1].Value, false) is FieldInfo field
                ? (addTableName ? "[" + table.LogicalName + "]." : "") + "[" + field.LogicalName + "]" : m.Value);
        }

        /// <summary>Query by example starts on the table: its values are empty.</summary>
        public void OnQueryQbe(string tableName, ValnoRo.TableTemplates.AP_INPUTMASK inputMask = null) => _qbeValues.Clear();

        public object GetQueryDataValue(string fieldName) => _qbeValues.TryGetValue(fieldName, out var value) ? value : null;

        public void SetQueryDataValue(string fieldName, object value) => _qbeValues[fieldName] = value;

        private static IDatabaseController Controller => GardatraMain.Container.ResolveType<IDatabaseController>();

        private TableInfo Addresses => _schema.GetTableByLogicalName(AddressTable);

        /// <summary>The queried addresses: the query table's rows whose address exists.</summary>
        private HashSet<int> Queried => Ids("SELECT [Q].[QUERIED_ID] FROM [" + QueryTableName + "] AS [Q] INNER JOIN [ADDRESSES] ON [ADDRESSES].[ID] = [Q].[QUERIED_ID]");

        private bool Exists(int addressId) => Ids("SELECT ID FROM ADDRESSES WHERE ID = @id", new SqlParameter("@id", addressId)).Count > 0;

        /// <summary>The field by which a table's records name their address: the addresses' ID, else the field of the table's relation to them (its SUPERID first).</summary>
        private string AddressField(TableInfo table) =>
            table.LogicalName == AddressTable ? "ID"
            : _schema.GetRelationRoutes(table, Addresses, false, 1, RelationRouteType.OneToOne).OrderBy(r => r[0].From.Type == FieldType.ParentId ? 0 : 1).FirstOrDefault()?[0].From.LogicalName
              ?? throw new ArgumentException("Die Tabelle " + table.LogicalName + " hängt nicht unter den Adressen.", nameof(table));

        /// <summary>The addresses of the table's records that fit the WHERE text.</summary>
        private HashSet<int> Select(TableInfo table, string join, string where, string groupBy, params SqlParameter[] parameters) =>
            Ids("SELECT DISTINCT [" + AddressField(table) + "] FROM [" + table.LogicalName + "]" + join + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where)
                + (string.IsNullOrWhiteSpace(groupBy) ? "" : " GROUP BY " + groupBy), parameters);

        private static HashSet<int> Ids(string sql, params SqlParameter[] parameters)
        {
            var ids = new HashSet<int>();
            using (var reader = Controller.ExecuteReader(GardatraDatabaseType.Addresses, sql, parameters))
            {
                while (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                    {
                        ids.Add(Convert.ToInt32(reader.GetValue(0)));
                    }
                }
            }
            return ids;
        }

        /// <summary>A new query replaces the set, the other modes add to it, take from it or keep what both have.</summary>
        private void Apply(HashSet<int> found, QueryMode mode)
        {
            var set = Queried;
            switch (mode)
            {
                case QueryMode.AddToExisting:
                    set.UnionWith(found);
                    break;
                case QueryMode.RemoveFromExisting:
                    set.ExceptWith(found);
                    break;
                case QueryMode.QueryInQuery:
                    set.IntersectWith(found);
                    break;
                default:
                    set = found;
                    break;
            }
            Change(set);
        }

        private void Change(HashSet<int> set)
        {
            _undo.Push(Queried);
            _redo.Clear();
            Store(set);
        }

        /// <summary>The set becomes the query table's rows.</summary>
        private void Store(HashSet<int> set)
        {
            Controller.ExecuteSql(GardatraDatabaseType.Addresses, "DELETE FROM [" + QueryTableName + "]");
            foreach (var rows in set.Select((id, i) => (id, i)).GroupBy(x => x.i / 500, x => x.id))
            {
                var values = rows.Select((id, i) => new SqlParameter("@id" + i, id)).ToArray();
                Controller.ExecuteSql(GardatraDatabaseType.Addresses, "INSERT INTO [" + QueryTableName + "] ([QUERIED_ID]) VALUES " + string.Join(", ", values.Select(v => "(" + v.ParameterName + ")")), values);
            }
            Refresh();
        }

        /// <summary>The address views the address database's unit of work has read are read again: their QUERIED_ID follows the table.</summary>
        private static void Refresh()
        {
            var unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            foreach (var view in unitOfWork.GetLoadedObjects(unitOfWork.GetClassInfo<AddressView>()).Cast<object>().ToList())
            {
                unitOfWork.Reload(view);
            }
        }

        private bool Step(Stack<HashSet<int>> from, Stack<HashSet<int>> to)
        {
            if (from.Count == 0)
            {
                return false;
            }
            to.Push(Queried);
            Store(from.Pop());
            return true;
        }

        /// <summary>Makes the next queried address the current one of the query's data source (the addresses' default one without it).</summary>
        private void Move(bool backward)
        {
            var dataSource = QueryDataSourceId != 0 ? Controller.GetDataSource(QueryDataSourceId) : Controller.GetDefaultDataSource(AddressTable);
            dataSource.SetCurrentRecord(GetNextQueriedID(dataSource.DataSourceId, Convert.ToInt32(dataSource.RecordId ?? 0), backward));
        }
    }

    /// <summary>IRecordServiceProvider: the record services of the addresses and contacts, and of any table by name or view.</summary>
    public class HostRecordServices
    {
        private readonly HostViews _views;

        public HostRecordServices(HostViews views)
        {
            _views = views;
        }

        public IRecordService AddressService => Service("ADDRESSES");

        public IRecordService ContactService => Service("CONTACTS");

        public void Edit(string tableName) => new HostRecordService(_views, tableName).Edit();

        public void Delete(string tableName) => new HostRecordService(_views, tableName).Delete();

        public void Delete(int dataSourceId) => new HostRecordService(_views, _views.ViewById(dataSourceId)?.TableName ?? "").Delete();

        private IRecordService Service(string tableName) => HostService.Create<IRecordService>(new HostRecordService(_views, tableName));
    }

    /// <summary>IRecordService of one table: works on the current record of the table's view.</summary>
    public class HostRecordService
    {
        private readonly HostViews _views;
        private readonly string _tableName;

        public HostRecordService(HostViews views, string tableName)
        {
            _views = views;
            _tableName = tableName.TrimStart(',').ToUpperInvariant();
        }

        /// <summary>A new record, under the current address where the table hangs under the addresses; it becomes current and opens.</summary>
        public void Create(RecordCreationOptions options = null)
        {
            HostSql.Name(_tableName);
            var parent = _views.View("ADDRESSES").CurrentId;
            bool hasSuperId = HostSql.Query(_views.ConnectionString, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @table AND COLUMN_NAME = 'SUPERID'", ("@table", _tableName))[0][0] is object n && Convert.ToInt32(n) > 0;
            var id = HostSql.Query(_views.ConnectionString, hasSuperId ? "INSERT INTO " + _tableName + " (SUPERID) VALUES (@parent); SELECT @@IDENTITY"
                : "INSERT INTO " + _tableName + " DEFAULT VALUES; SELECT @@IDENTITY", ("@parent", parent))[0][0];
            _views.ReloadTableDataSources(_tableName, Convert.ToInt32(id));
            Edit(options == null ? null : new RecordEditOptions { InputMask = options.InputMask });
        }

        /// <summary>Opens the current record in the host's record window; nothing when there is none.</summary>
        public void Edit(RecordEditOptions options = null)
        {
            var view = _views.View(_tableName);
            if (view.CurrentId != null)
            {
                _views.ShowEditDialog(HostService.Create<IGardatraDatasource>(view), options?.InputMask, record => { }, () => _views.ReloadTableDataSources(_tableName, Convert.ToInt32(view.CurrentId)));
            }
        }

        /// <summary>Deletes the current record; the view then has none.</summary>
        public void Delete(RecordDeleteOptions options = null)
        {
            HostSql.Name(_tableName);
            var view = _views.View(_tableName);
            if (view.CurrentId != null)
            {
                HostSql.Execute(_views.ConnectionString, "DELETE FROM " + _tableName + " WHERE ID = @id", ("@id", view.CurrentId));
                _views.SetCurrentRecord(view.DataSourceIndex, null);
            }
        }
    }
}
