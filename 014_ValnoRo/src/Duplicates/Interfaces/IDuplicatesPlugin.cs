/*
 * One duplicate-detection strategy, identified by PluginId and shown by Caption. Its lookup
 * methods share their signatures with IDuplicatesController, which holds plugins in a list and an
 * active one. Settings arrive as a string through SetSettings, and GetConfiguration returns lists
 * of DuplicatesFieldDefinition keyed by string. IsTableSelected and IsFieldSelected take logical
 * table and field names. Two flags tell whether checks run on new and updated records and on save.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using ValnoRo.Duplicates.Classes;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Duplicates.Interfaces
{
    public interface IDuplicatesPlugin
    {
        string Caption { get; }

        Guid PluginId { get; }

        bool CheckDuplicatesByNewAndUpdateRecord();

        bool CheckDuplicatesOnSave();

        Dictionary<string, List<DuplicatesFieldDefinition>> GetConfiguration();

        Task<List<object>> GetDuplicatesAsync(int tableId, Dictionary<string, object> record);

        string GetQueryDuplicatesSqlWhereStatement();

        void Init(GardatraUnitOfWork uow);

        bool IsFieldSelected(string tableLogicalName, string fieldLogicalName);

        bool IsTableSelected(string tableLogicalName);

        bool PrepareSystem();

        Task<List<object>> SearchTopDuplicatesAsync(int topNumber, int tableId, Dictionary<string, object> record, CancellationToken cancellationToken);

        bool SetSettings(string settings);

        List<object> GetDuplicates(int tableId, Dictionary<string, object> record, int topNumber = 0);
    }
}
