/*
 * Holds one user's task-management layout: filter bar entries, tree-list layout strings, three
 * splitter positions, tree position snapshots as TreeListHierarchyHelper entries, panel flags and
 * two month counts. The constructor gives both lists and both layout strings non-null empty
 * values, so a fresh instance needs no null checks before use.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Utilities;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    [Serializable]
    public class TaskManagementUserSettings : Serializer<TaskManagementUserSettings>
    {
        public List<TaskFilter> UcMyTasksFilterBarLayout { get; set; }

        public string TreeListAllTasksLayout { get; set; }

        public string TreeListChildsTasksLayout { get; set; }

        public int SplitterPosition { get; set; }

        public int SplitterPositionStandardTemplateVertical { get; set; }

        public int SplitterPositionStandardTemplateHorizontal { get; set; }

        public bool BarLayoutSaved { get; set; }

        public List<TreeListHierarchyHelper> TreeListHierachyHelper { get; set; }

        public bool Expanded { get; set; }

        public bool DetailsVisible { get; set; }

        public bool ShowChildTaskPanel { get; set; }

        public int MonthInPast { get; set; }

        public int MonthInFuture { get; set; }

        public TaskManagementUserSettings()
            : base()
        {
            UcMyTasksFilterBarLayout = new List<TaskFilter>();
            TreeListHierachyHelper = new List<TreeListHierarchyHelper>();
            TreeListAllTasksLayout = "";
            TreeListChildsTasksLayout = "";
            // All three splitter positions share the same default, 999.
            SplitterPosition = 999;
            SplitterPositionStandardTemplateHorizontal = 999;
            SplitterPositionStandardTemplateVertical = 999;
            MonthInPast = 1;
            MonthInFuture = 3;
            Expanded = false;
            DetailsVisible = false;
            ShowChildTaskPanel = false;
        }
    }
}
