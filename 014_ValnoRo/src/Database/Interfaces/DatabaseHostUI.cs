using System.Windows.Forms;

namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// The database structure dialog; true when field values must be recalculated afterwards.
    /// </summary>
    public interface IAPDatabaseStructureUI
    {
        bool ShowDatabaseStructureDialog(IWin32Window owner);
    }

    /// <summary>
    /// Creates the databases of a local installation.
    /// </summary>
    public interface IDatabaseCreator
    {
        void AttachDatabasesToLocalDb();
    }

    /// <summary>
    /// The task manager's user interface: opens the task of that record id.
    /// </summary>
    public interface ITaskManagerUI
    {
        void GotoGardatraTask(string recordId);
    }
}
