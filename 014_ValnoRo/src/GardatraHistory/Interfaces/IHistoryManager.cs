/*
 * Declares the contract for a history component: creating triggers from history fields and reading
 * log and history tables.
 */
using Gardatra.gardatraHistory.Classes;
using ValnoRo.GardatraHistory;
using DevExpress.Xpo;
using System.Collections.Generic;

namespace ValnoRo.gardatraHistory.Interfaces
{
    public interface IHistoryManager
    {
        void CreateTriggers(List<HistoryField> fields);
        XPCollection<LogTable> GetLogTables();
        List<HistoryTable> GetHistoryTables();
        void CreateLogTableTrigger(LogTable log);
    }
}
