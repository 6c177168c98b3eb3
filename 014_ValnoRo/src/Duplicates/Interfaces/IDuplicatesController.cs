/*
 * Front for duplicate detection. It holds the available plugins and the active one chosen by
 * SetActivePlugin, and a unit of work given by Init or CurrentUnitOfWork. Lookups take a table id
 * and a record as a string-keyed value dictionary and return a list of objects, the type
 * IDuplicatesControllerUI receives as record ids. SearchTopDuplicatesAsync takes a result count
 * and a CancellationToken; GetDuplicates has an optional topNumber defaulting to 0.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using ValnoRo.Database.Schema;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Duplicates.Interfaces
{
    public interface IDuplicatesController
    {
        IDuplicatesPlugin ActiveDuplicatesPlugin { get; }

        List<IDuplicatesPlugin> AvailableDuplicatesPlugins { get; }

        GardatraUnitOfWork CurrentUnitOfWork { get; set; }

        Task<List<object>> GetDuplicatesAsync(int tableId, Dictionary<string, object> record);

        List<FieldInfo> GetFieldsForDuplicatesConfiguration(TableInfo table);

        string GetQueryDuplicatesSqlWhereStatement();

        List<TableInfo> GetTablesForDuplicatesConfiguration(TableInfo table);

        void Init(GardatraUnitOfWork uow);

        bool IsDuplicatesCheckActive();

        Task<List<object>> SearchTopDuplicatesAsync(int topNumber, int tableId, Dictionary<string, object> record, CancellationToken cancellationToken);

        List<object> GetDuplicates(int tableId, Dictionary<string, object> record, int topNumber = 0);

        void SetActivePlugin(IDuplicatesPlugin plugin);
    }
}
