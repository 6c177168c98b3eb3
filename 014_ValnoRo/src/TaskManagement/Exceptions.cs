/*
 * Declares four member-less exceptions for task statuses and priorities, a Done/Message result
 * holder for a task sync, and a wrapper that formats a principal together with its user link for
 * display.
 */
using System;

namespace ValnoRo.TaskManagement
{
    public class TaskStatusAlreadyExistsException : Exception
    {
    }

    public class TaskStatusCantEditOrDeleteException : Exception
    {
    }

    public class TaskPriorityAlreadyExistsException : Exception
    {
    }

    public class TaskPriorityCantEditOrDeleteException : Exception
    {
    }

    public class TaskSyncResult
    {
        public bool Done { get; set; }
        public string Message { get; set; }
    }

    public class UserLinkDisplayHelper
    {
        public ValnoRo.UserManagement.IPrincipal Principal { get; set; }
        public ValnoRo.Database.BusinessObjects.Data.TaskManagement.UserLink UserLink { get; set; }

        /// <summary>
        /// Principal must be set, because ToString calls it without a null check. When UserLink is
        /// set and VolatileObserver is true, the indirect-link resource text is appended after a
        /// space.
        /// </summary>
        public override string ToString()
        {
            string displayString = this.Principal.ToString();
            if (this.UserLink != null && this.UserLink.VolatileObserver)
            {
                displayString = displayString + " " + ValnoRo.Properties.Resources.TaskUserLinkIndirect;
            }
            return displayString;
        }
    }
}
