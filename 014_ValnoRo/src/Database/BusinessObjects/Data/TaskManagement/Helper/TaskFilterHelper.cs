/*
 * String constants that name the built-in task filters by logical name, plus the two filter types,
 * system and custom, so code compares against one shared spelling.
 */
namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement.Helper
{
    public static class TaskFilterHelper
    {
        public const string LOGICAL_NAME_OVERDUE = "OVERDUE";
        public const string LOGICAL_NAME_NOT_STARTED = "NOT_STARTED";
        public const string LOGICAL_NAME_STARTED = "STARTED";
        public const string LOGICAL_NAME_CANCELED = "CANCELED";
        public const string LOGICAL_NAME_OBSERVED = "OBSERVED";
        public const string LOGICAL_NAME_DONE = "DONE";
        public const string LOGICAL_NAME_MY = "MY";
        public const string LOGICAL_NAME_ALL = "ALL";

        public const string TYPE_SYSTEM = "SYSTEM_TASK_FILTER";
        public const string TYPE_CUSTOM = "CUSTOM_TASK_FILTER";
    }
}
