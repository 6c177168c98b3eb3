/*
 * Extends a task with a settable persistent task reference and a call that resets it.
 */
namespace ValnoRo.TaskManagement.Interfaces
{
    public interface IGardatraTaskExt : IGardatraTask
    {
	    IGardatraTask PersistentGardatraTask { get; set; }
		void ResetPersistentGardatraTask(IGardatraTask taskToReset);
    }
}
