// Stand-in for the CRM's services around the records the user works with: the history list of the addresses
// visited (IHistoryListController), the query set of marked addresses with its manager and presenter (IQueryInfo,
// IQueryManager, IQueryPresenter; the host runs no query, so the set is empty), and the record services that
// create, edit and delete the current record of a view (IRecordServiceProvider, IRecordService).
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using ValnoRo;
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

        public event EventHandler<EventArgs> ListChanged;

        public void AddRecord(Address record) => AddRecord(record.ID);

        public void AddRecord(int id)
        {
            _ids.Remove(id);
            _ids.Insert(0, id);
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RemoveRecord(int id)
        {
            if (_ids.Remove(id))
            {
                ListChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void RemoveAll()
        {
            _ids.Clear();
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        public int Count() => _ids.Count;

        /// <summary>The addresses of the list, read in the address database; one deleted since drops out.</summary>
        public IList<Address> GetAll() =>
            _ids.Select(id => GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(id)).Where(a => a != null).ToList();

        /// <summary>The list is kept for the host's run only: there is nothing to load or save.</summary>
        public void Load(bool refresh)
        {
        }

        public void SaveAll()
        {
        }
    }

    /// <summary>IQueryInfo, IQueryManager and IQueryPresenter: the query set of marked addresses, empty as the host runs no query.</summary>
    public class HostQuery
    {
        private readonly HashSet<int> _queried = new HashSet<int>();
        private readonly HostSchema _schema;

        public HostQuery(HostSchema schema)
        {
            _schema = schema;
        }

        public IQueryManager QueryManager => HostService.Create<IQueryManager>(this);

        public IQueryPresenter QueryPresenter => HostService.Create<IQueryPresenter>(this);

        /// <summary>The query runs on the addresses.</summary>
        public string QueryTableName => "ADDRESSES";

        public int Count => _queried.Count;

        public bool IsQueryActive { get; private set; }

        public int GetQueryCount() => _queried.Count;

        public IList<int> GetQueriedAddressIds() => _queried.OrderBy(id => id).ToList();

        public bool IsQueried(int nId) => _queried.Contains(nId);

        /// <summary>A query selects addresses: it can start from the addresses or from a table related to them.</summary>
        public bool CanExecuteQuery(TableInfo tableToQueryFrom) =>
            tableToQueryFrom != null && (tableToQueryFrom.LogicalName == QueryTableName || _schema.GetRelationRoutes(tableToQueryFrom, _schema.GetTableByLogicalName(QueryTableName)).Any());

        public void TurnQueryOn(QueryViewFlags queryFlags) => IsQueryActive = true;

        public void TurnQueryOff(QueryViewFlags queryFlags) => IsQueryActive = false;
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
            CheckName();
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
            CheckName();
            var view = _views.View(_tableName);
            if (view.CurrentId != null)
            {
                HostSql.Execute(_views.ConnectionString, "DELETE FROM " + _tableName + " WHERE ID = @id", ("@id", view.CurrentId));
                _views.SetCurrentRecord(view.DataSourceIndex, null);
            }
        }

        private void CheckName()
        {
            if (!Regex.IsMatch(_tableName, @"^\w+$"))
            {
                throw new ArgumentException("Kein Tabellenname: " + _tableName);
            }
        }
    }
}
