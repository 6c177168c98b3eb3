/*
 * Checks and converts replication for an adl file at a given database version, or shows a removal
 * dialog.
 */
namespace ValnoRo.Replication.Interfaces
{
    public interface IReplicationConverter
    {
        bool ConvertReplication(string adlFileName, int databaseVersion);
        void ShowRemoveReplicationDialog(string adlFileName);
        bool NeedsConversion(string adlFileName, int databaseVersion);
    }
}
