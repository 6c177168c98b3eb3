using System;

namespace ValnoRo.UserManagement.Interfaces
{
    /// <summary>
    /// Bit flags; combine them with | to choose several import steps at once.
    /// </summary>
    [Flags]
    public enum AdImportFlags
    {
        ImportAttributes = 1 << 0,
        ImportGroups = 1 << 1,
        ImportUsers = 1 << 2,
        ImportGroupAssignment = 1 << 3,
        DeleteNotExsitingUsers = 1 << 4,

        /// <summary>
        /// If trusted account mode is active, only the current user will be imported.
        /// </summary>
        UpdateExistingUsers = 1 << 5,


        DeleteNotExsitingGroups = 1 << 6,
        UpdateExistingGroups = 1 << 7,
        /// <summary>
        /// Clears all assignments first, so the import rebuilds them from scratch.
        /// </summary>
        DeleteAllGroupAssignmentsBeforeImport = 1 << 8,
    }
}
