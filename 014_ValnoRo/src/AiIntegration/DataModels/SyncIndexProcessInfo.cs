/*
 * Reports whether a sync is running, with nullable total and synced item counts.
 */
namespace ValnoRo.AiIntegration.DataModels
{
    public class SyncIndexProcessInfo
    {
        public bool SyncInProgress { get; set; }
        public int? TotalCount { get; set; }
        public int? SyncedCount { get; set; }
    }
}
