/*
 * Serializable task-management options: visibility flags for aborted tasks, history, comments and
 * workflows, a TaskHistoryDays count and provider setting strings. There is no constructor, so
 * ProviderSettings starts null.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Utilities;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    [Serializable]
    public class TaskManagementConfigurationSettings : Serializer<TaskManagementConfigurationSettings>
    {
        public List<string> ProviderSettings { get; set; }

        public bool ShowAbortedTasks { get; set; }

        public int TaskHistoryDays { get; set; }

        public bool ShowTaskHistory { get; set; }

        public bool ShowComments { get; set; }

        public bool ActivateTaskWorkflows { get; set; }
    }
}
