/*
 * Lets a user control expose the task it currently shows, read-only.
 */
namespace ValnoRo.TaskManagement.Interfaces
{
    public interface IGardatraTaskUserControl
    {
        IGardatraTask CurrentGardatraTask { get; }
    }
}
