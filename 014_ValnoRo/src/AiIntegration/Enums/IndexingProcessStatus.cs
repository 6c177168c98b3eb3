/*
 * Indexing states numbered in steps of 10, so the stored values are 0 to 40.
 */
namespace ValnoRo.AiIntegration.Enums
{
    public enum IndexingProcessStatus
    {
        IndexEmpty = 0,
        InitSyncRunning = 10,
        Active = 20,
        Stopped = 30,
        Resetting = 40
    }
}
