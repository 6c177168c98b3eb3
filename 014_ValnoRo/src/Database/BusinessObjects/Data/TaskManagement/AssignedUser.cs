/*
 * Defines how users are assigned to a task and which role they hold.
 */
namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    public enum AssignType
    {
        Exclusivly = 0,
        Additively = 1,
    }

    public enum TaskRole
    {
        None,
        Assigned,
        Observer
    }
}
