/*
 * Builds DevExpress criteria strings that choose which tasks a task list shows. These come from
 * the system filters (overdue, not started, started, done, canceled, observed, my, all), from
 * custom filters stored by the task manager, and from a date window. Init must run first to supply
 * the settings, the task manager and the unit of work. The month offsets and the fixed span set by
 * the Change and IndividualTimeSpan methods feed CalculateTimeToCreateOccurrences, which
 * GetInterval turns into a date-overlap test that is ANDed onto almost every filter.
 * GetFilterCriteria ORs the chosen filters into one string and operator, which
 * ApplyFilterCriteriaToSerialTasks compiles to filter task occurrences held in memory.
 */
namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    using global::System;
    using System = global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using DevExpress.Data.Filtering;
    using DevExpress.Data.Linq;
    using DevExpress.Xpo;
    using ValnoRo.Database.Schema;
    using Filters.Interfaces;
    using Interfaces.Data;
    using Schema;
    using ValnoRo.TaskManagement;
    using ValnoRo.TaskManagement.Interfaces;

    public class TaskManagementFilterController
    {
        #region Fields

        /// <summary>
        /// Months after the current month that the default window reaches. Init seeds it from user
        /// settings and ChangeMonthInFuture overwrites it; it is ignored once a fixed span is
        /// active.
        /// </summary>
        private int _currentMonthInFuture;

        /// <summary>
        /// Months before the current month where the default window starts. Init seeds it from user
        /// settings and ChangeMonthInPast overwrites it.
        /// </summary>
        private int _currentMonthInPast;

        /// <summary>
        /// Filters set by SetCurrentFilters. While this is non-null it takes precedence over the
        /// checked filters stored in user settings.
        /// </summary>
        private List<TaskFilter> _filters;

        /// <summary>
        /// Unit of work passed to the task manager when custom filters, their names and
        /// descriptions are looked up. It is set by Init or by the UnitOfWork property.
        /// </summary>
        private UnitOfWork _nuow;

        private ITaskManagementSettingsController _settings;

        private ITaskManager _taskManager;

        /// <summary>
        /// Start of the fixed span; it is read only while _individualTimeSpan is true.
        /// </summary>
        private DateTime _currentStartTime;

        /// <summary>
        /// End of the fixed span; it is read only while _individualTimeSpan is true.
        /// </summary>
        private DateTime _currentEndTime;

        /// <summary>
        /// Set to true only by IndividualTimeSpan, and nothing in this class sets it back, so after
        /// that call the month offsets no longer shape the window.
        /// </summary>
        private bool _individualTimeSpan;

        /// <summary>
        /// When true in fixed-span mode, the window start is moved one month earlier.
        /// ChangeCurrentMonthInPast clears it.
        /// </summary>
        private bool _editByUserMonthInPast;

        /// <summary>
        /// When true in fixed-span mode, the window end is moved one month later.
        /// ChangeCurrentMonthToFuture clears it.
        /// </summary>
        private bool _editByUserMonthInFuture;

        #endregion

        #region properties

        /// <summary>
        /// Write-only, so callers can swap the unit of work after Init without calling Init again.
        /// </summary>
        public UnitOfWork UnitOfWork
        {
            set { _nuow = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Filters in-memory occurrences with the operator built by GetFilterCriteria. The string
        /// argument only decides whether any filtering happens, and the operator is what is
        /// actually evaluated. Any exception during conversion, compilation or filtering is logged
        /// and yields an empty list.
        /// </summary>
        public List<IGardatraTask> ApplyFilterCriteriaToSerialTasks(List<IGardatraTask> gardatraOccurrences, CriteriaOperator criteriaOperator, string criteria)
        {
            try
            {
                // When GetFilterCriteria finds no filter, or fails, it returns an empty string,
                // and then the original list instance comes back unfiltered.
                if (string.IsNullOrEmpty(criteria))
                {
                    return gardatraOccurrences;
                }

                var converter = new CriteriaToExpressionConverterForObjects();
                var parameter = System.Linq.Expressions.Expression.Parameter(typeof(IGardatraTask), "gardatraTask");
                // The criteria operator is compiled into an in-memory predicate, so serial
                // occurrences that exist only in memory can be filtered with the same rules as
                // stored tasks. The operator's property names must exist on IGardatraTask.
                System.Func<IGardatraTask, bool> func = System.Linq.Expressions.Expression.Lambda<System.Func<IGardatraTask, bool>>(converter.Convert(parameter, criteriaOperator), new[] { parameter }).Compile();

                // Where produces a new list, so the caller's list is never reduced in place.
                return gardatraOccurrences.Where(func).ToList();
            }
            catch (System.Exception ex)
            {
                GardatraMain.Logger.Error("Error in ApplyFilterCriteriaToSerialTasks", ex);
                // On failure no occurrences are shown, rather than all of them unfiltered.
                return new List<IGardatraTask>();
            }
        }

        /// <summary>
        /// Computes the window used by GetInterval. In fixed-span mode it is the stored start and
        /// end, each widened by one month when its edit flag is set. Otherwise it runs from the
        /// first day of the month _currentMonthInPast months back to the first day of the month
        /// after the last future month.
        /// </summary>
        public void CalculateTimeToCreateOccurrences(out DateTime startDateTimeToCreateOccurrences, out DateTime endDateTimeToCreateOccurrences)
        {
            if (_individualTimeSpan)
            {
                // Intervalo de tempo para ocorrências setadas por parâmetro.
                startDateTimeToCreateOccurrences = _currentStartTime;
                endDateTimeToCreateOccurrences = _currentEndTime;
                if (_editByUserMonthInPast)
                {
                    // Example: a start of 10 February with the flag set becomes 10 January. The
                    // stored _currentStartTime itself is not changed.
                    startDateTimeToCreateOccurrences = _currentStartTime.AddMonths(-1);
                }

                if (_editByUserMonthInFuture)
                {
                    endDateTimeToCreateOccurrences = _currentEndTime.AddMonths(1);
                }
            }
            else
            {
                // Intervalo de tempo para ocorrências a partir do mês setado nas configurações
                var lastMonth = System.DateTime.Now.AddMonths(-_currentMonthInPast);
                // Truncates to midnight on the first of the month. For example, now = 15 March
                // with 2 months in the past gives 1 January.
                startDateTimeToCreateOccurrences = new System.DateTime(lastMonth.Year, lastMonth.Month, 1);

                // The +1 makes the end the first day of the month after the last included month.
                // With 1 month in the future on 15 March, this is 15 May, then 1 May, so all of
                // April is covered.
                var lastMonthFromFuture = System.DateTime.Now.AddMonths(_currentMonthInFuture + 1);
                endDateTimeToCreateOccurrences = new System.DateTime(lastMonthFromFuture.Year, lastMonthFromFuture.Month, 1);
            }
        }


        /// <summary>
        /// TASKTYPE = 0 selects normal (non-serial) tasks. The caller's criteria text is wrapped in
        /// parentheses and ANDed with that test, so it must already be valid criteria syntax.
        /// </summary>
        public string GetCriteriaForNormalTasks(string criteria)
        {
            var orSerialTasksCriteria = new BinaryOperator("TASKTYPE", 0, BinaryOperatorType.Equal);

            var criteriaString = "( " + criteria + " ) AND " + orSerialTasksCriteria.LegacyToString();

            // Replaces the string built above so that an empty criteria does not produce "(  ) AND
            // ...".
            if (string.IsNullOrEmpty(criteria))
            {
                criteriaString = orSerialTasksCriteria.LegacyToString();
            }

            return criteriaString;
        }

        /// <summary>
        /// Selects serial tasks (TASKTYPE not 0) that are linked to the current user or one of
        /// their groups in any role, or that the user created. Unlike the system filters, it adds
        /// no date window.
        /// </summary>
        public string GetCriteriaForSerialTasks()
        {
            var serialTasksCriteria = new BinaryOperator("TASKTYPE", 0, BinaryOperatorType.NotEqual);

            var userAndGroupsCriteria = GetUserAndGroupsGroupOperatorAssignedObserved(TaskRole.None, false, true);

            // A GroupOperator built without a type combines its operands with AND.
            var criteria = new GroupOperator();
            criteria.Operands.Add(serialTasksCriteria);
            criteria.Operands.Add(userAndGroupsCriteria);

            return criteria.LegacyToString();
        }

        /// <summary>
        /// Returns the very list given to SetCurrentFilters when there is one. Otherwise it returns
        /// the checked entries of the filter-bar layout in user settings, or a new empty list when
        /// settings, user settings or the layout are null.
        /// </summary>
        public List<TaskFilter> GetCurrentFilters()
        {
            if (_filters != null)
            {
                return _filters;
            }

            var result = new List<TaskFilter>();
            if (_settings?.CurrentUserSettings?.UcMyTasksFilterBarLayout != null)
            {
                result = _settings.CurrentUserSettings.UcMyTasksFilterBarLayout.FindAll(filter => filter.Checked);
            }

            return result;
        }

        /// <summary>
        /// Fetches the stored criteria text for a custom filter by caption and ANDs the date window
        /// onto it. An empty stored criteria still restricts by date, because the window alone is
        /// returned.
        /// </summary>
        public string GetCustomFilterCriteria(string filterName)
        {
            var finalCriteria = _taskManager.GetFilterCriteria(filterName, _nuow);
            var initialCriteria = GetInterval();
            var criteria = "(" + finalCriteria + ") AND " + initialCriteria;

            if (string.IsNullOrEmpty(finalCriteria))
            {
                criteria = initialCriteria;
            }

            return criteria;
        }

        /// <summary>
        /// Builds the My system filter, unchecked. Its logical name matches the MY case in
        /// GetTaskFilterDescription, while GetSystemFilterCriteria recognizes it by its caption.
        /// </summary>
        public TaskFilter GetDefaultFilter()
        {
            return new TaskFilter(
                Properties.Resources.FilterMy,
                "SYSTEM_TASK_FILTER",
                false,
                "MY",
                Properties.Resources.GardatraTask_MyFilterDescription);
        }

        /// <summary>
        /// Joins the criteria of every filter with OR and parses the result into criteriaOperator.
        /// Filters whose criteria is empty are skipped, which includes All for a task manager. So
        /// if All is the only filter selected, the result is empty and nothing is filtered.
        /// </summary>
        public string GetFilterCriteria(List<TaskFilter> filters, out CriteriaOperator criteriaOperator)
        {
            var resultCriteria = string.Empty;
            try
            {
                // cada critério da lista de critérios
                foreach (var filter in filters)
                {
                    var filterCaption = filter.Caption;

                    var filterType = filter.Type;

                    // Custom filters are resolved by caption through the task manager. Any other
                    // type is treated as a system filter and matched against the localized
                    // captions.
                    var criteria = filterType == "CUSTOM_TASK_FILTER" ? GetCustomFilterCriteria(filterCaption) : GetSystemFilterCriteria(filterCaption);
                    if (!string.IsNullOrEmpty(criteria))
                    {
                        // Each piece is parenthesized so its own ANDs stay grouped. For filters A
                        // and B the text grows to "(A) OR(B) OR".
                        resultCriteria += "(" + criteria + ") OR";
                    }
                }

                if (!string.IsNullOrEmpty(resultCriteria))
                {
                    // Strips the trailing " OR" (3 characters). "(A) OR(B) OR" becomes "(A)
                    // OR(B)".
                    resultCriteria = resultCriteria.Substring(0, resultCriteria.Length - 3);
                }

                criteriaOperator = CriteriaOperator.Parse(resultCriteria);
            }
            catch (System.Exception ex)
            {
                // Logs the partial text that failed. The caller then gets an empty string and the
                // operator parsed from it instead of an exception.
                GardatraMain.Logger.Error("Error in GetFilterCriteria" + System.Environment.NewLine + "resultCriteria: " + System.Environment.NewLine + resultCriteria, ex);
                resultCriteria = string.Empty;
                criteriaOperator = CriteriaOperator.Parse(resultCriteria);
            }

            return resultCriteria;
        } 

        /// <summary>
        /// Creates one unchecked system filter per map entry. The key is the logical name, the
        /// value is the resource caption, and the description comes from GetTaskFilterDescription.
        /// All is not included here; GetFilterNames adds it.
        /// </summary>
        public List<TaskFilter> GetDefaultFilterList()
        {
            var filterMap = new Dictionary<string, string>();

            filterMap.Add("OVERDUE", Properties.Resources.FilterOverdue);
            filterMap.Add("NOT_STARTED", Properties.Resources.FilterNotStarted);
            filterMap.Add("STARTED", Properties.Resources.FilterStarted);
            filterMap.Add("CANCELED", Properties.Resources.FilterCanceled);
            filterMap.Add("OBSERVED", Properties.Resources.FilterObserved);
            filterMap.Add("DONE", Properties.Resources.FilterDone);
            filterMap.Add("MY", Properties.Resources.FilterMy);

            var filterList = new List<TaskFilter>();
            foreach (var keyValuePair in filterMap)
            {
                filterList.Add(new TaskFilter(keyValuePair.Value, "SYSTEM_TASK_FILTER", false, keyValuePair.Key, GetTaskFilterDescription(keyValuePair.Key, "SYSTEM_TASK_FILTER", keyValuePair.Value)));
            }

            return filterList;
        }

        /// <summary>
        /// For system filters it maps the logical name to a resource text; for ALL the text depends
        /// on whether the user is a task manager. Custom filters get their description from the
        /// task manager by caption. An unknown name or type returns an empty string.
        /// </summary>
        public string GetTaskFilterDescription(string logicalName, string filterType, string filterCaption)
        {
            var description = string.Empty;
            if (filterType == "SYSTEM_TASK_FILTER")
            {
                switch (logicalName)
                {
                    case "DONE":
                        description = Properties.Resources.GardatraTask_DoneFilterDescription;
                        break;
                    case "OVERDUE":
                        description = Properties.Resources.GardatraTask_OverdueFilterDescription;
                        break;
                    case "NOT_STARTED":
                        description = Properties.Resources.GardatraTask_NotStartedFilterDescription;
                        break;
                    case "STARTED":
                        description = Properties.Resources.GardatraTask_StartedFilterDescription;
                        break;
                    case "CANCELED":
                        description = Properties.Resources.GardatraTask_CanceledFilterDescription;
                        break;
                    case "OBSERVED":
                        description = Properties.Resources.GardatraTask_ObservedFilterDescription;
                        break;
                    case "MY":
                        description = Properties.Resources.GardatraTask_MyFilterDescription;
                        break;
                    case "ALL":
                        description = _taskManager.IsGardatraTaskManager ? Properties.Resources.GardatraTask_TaskManagerRole_AllFilterDescription : Properties.Resources.GardatraTask_NotTaskManagerRole_AllFilterDescription;
                        break;

                }
            }
            else if (filterType == "CUSTOM_TASK_FILTER")
            {
                description = _taskManager.GetFilterCriteriaDescription(filterCaption, _nuow);
            }

            return description;
        }

        /// <summary>
        /// Produces the full filter choice list. All is inserted first, then come the seven default
        /// system filters, then one entry per custom filter name from the task manager.
        /// </summary>
        public List<TaskFilter> GetFilterNames()
        {
            var filterList = GetDefaultFilterList();

            // não será mais um tipo customizado, mas estamos usando para facilitar implementação.
            var filterMap = _taskManager.GetFilterNames(_nuow);

            foreach (var keyValuePair in filterMap)
            {
                // Each map key is used as the caption and each value as the description. Custom
                // entries get an empty logical name because they are resolved by caption later.
                filterList.Add(new TaskFilter(keyValuePair.Key, "CUSTOM_TASK_FILTER", false, string.Empty, keyValuePair.Value));
            }

            var description = _taskManager.IsGardatraTaskManager ? Properties.Resources.GardatraTask_TaskManagerRole_AllFilterDescription : Properties.Resources.GardatraTask_NotTaskManagerRole_AllFilterDescription;

            // Inserted at index 0 after the other filters are added, so All always comes first.
            filterList.Insert(
                0,
                new TaskFilter(Properties.Resources.FilterAll, "SYSTEM_TASK_FILTER", false, "ALL",
                    description));

            return filterList;
        }

        /// <summary>
        /// Keeps tasks whose span overlaps the window: they expire on or after the window start and
        /// start on or before the window end. Example: with the window 1 January to 1 May, a task
        /// running 20 December to 5 January is kept, but one starting 2 May is not.
        /// </summary>
        public string GetInterval()
        {
            CalculateTimeToCreateOccurrences(out System.DateTime startDateTimeToCreateOccurrences, out System.DateTime endDateTimeToCreateOccurrences);

            var intervalCriteria = new GroupOperator();
            intervalCriteria.Operands.Add(new BinaryOperator("EXPIRATIONDATE", startDateTimeToCreateOccurrences, BinaryOperatorType.GreaterOrEqual));
            intervalCriteria.Operands.Add(new BinaryOperator("STARTDATE", endDateTimeToCreateOccurrences, BinaryOperatorType.LessOrEqual));

            return intervalCriteria.LegacyToString();
        }

        /// <summary>
        /// Builds the criteria for one system filter identified by its localized caption. Each case
        /// ANDs a status test, a user or group and role test, and the date window. An unrecognized
        /// caption leaves filterType at -1, so no case matches and an empty string is returned.
        /// </summary>
        public string GetSystemFilterCriteria(string filterName)
        {
            // The status values come from the task manager and are compared against the STATUS
            // column.
            var canceledStatus = _taskManager.GetCanceledTasksId();
            var doneStatus = _taskManager.GetDoneTasksId();
            var inProgressTasksId = _taskManager.GetInProgressTasksId();

            var filterType = -1;

            // Captions are compared with the resource texts one by one. If two resources held the
            // same text, the later test would win.
            if (Properties.Resources.FilterOverdue.Equals(filterName))
            {
                filterType = 0;
            }

            if (Properties.Resources.FilterNotStarted.Equals(filterName))
            {
                filterType = 1;
            }

            if (Properties.Resources.FilterStarted.Equals(filterName))
            {
                filterType = 2;
            }

            if (Properties.Resources.FilterDone.Equals(filterName))
            {
                filterType = 3;
            }

            if (Properties.Resources.FilterCanceled.Equals(filterName))
            {
                filterType = 4;
            }

            if (Properties.Resources.FilterObserved.Equals(filterName))
            {
                filterType = 5;
            }

            if (Properties.Resources.FilterMy.Equals(filterName))
            {
                filterType = 6;
            }

            if (Properties.Resources.FilterAll.Equals(filterName))
            {
                filterType = 7;
            }

            var criteria = string.Empty;

            switch (filterType)
            {
                // Overdue
                case 0:
                    {
                        // Overdue keeps every status except done and canceled, so tasks already in
                        // progress can be overdue.
                        var notDoneCanceledCriteria = new GroupOperator();
                        notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", doneStatus, BinaryOperatorType.NotEqual));
                        notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", canceledStatus, BinaryOperatorType.NotEqual));

                        // Requires a user link to the current user or one of their groups with the
                        // Assigned role on that same link.
                        var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned);

                        var singleTasksOperator = new GroupOperator();
                        singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                        singleTasksOperator.Operands.Add(notDoneCanceledCriteria);

                        // Compared against today's midnight, so a task expiring today is not yet
                        // overdue.
                        var overdueCriteria = new BinaryOperator("EXPIRATIONDATE", System.DateTime.Now.Date, BinaryOperatorType.Less);

                        var intervalCriteria = GetInterval();
                        criteria = singleTasksOperator.LegacyToString() + " AND " + overdueCriteria.LegacyToString() + " AND " + intervalCriteria;
                        break;
                    }
                // Not Started
                case 1:
                    {
                        // Not Started uses the same status test as Overdue, excluding done and
                        // canceled, without the date check. It also excludes tasks in progress.
                        var notDoneCriteria = new GroupOperator();
                        notDoneCriteria.Operands.Add(new BinaryOperator("STATUS", doneStatus, BinaryOperatorType.NotEqual));
                        notDoneCriteria.Operands.Add(new BinaryOperator("STATUS", canceledStatus, BinaryOperatorType.NotEqual));
                        notDoneCriteria.Operands.Add(new BinaryOperator("STATUS", inProgressTasksId, BinaryOperatorType.NotEqual));

                        var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned);

                        var singleTasksOperator = new GroupOperator();
                        singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                        singleTasksOperator.Operands.Add(notDoneCriteria);

                        var intervalCriteria = GetInterval();
                        criteria = singleTasksOperator.LegacyToString() + " AND " + intervalCriteria;
                        break;
                    }
                // Started
                case 2:
                    {
                        // Started matches only the in-progress status.
                        var doingCriteria = new GroupOperator();
                        doingCriteria.Operands.Add(new BinaryOperator("STATUS", inProgressTasksId, BinaryOperatorType.Equal));

                        var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned);

                        var singleTasksOperator = new GroupOperator();
                        singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                        singleTasksOperator.Operands.Add(doingCriteria);

                        var intervalCriteria = GetInterval();
                        criteria = singleTasksOperator.LegacyToString() + " AND " + intervalCriteria;
                        break;
                    }
                // Done
                case 3:
                    {
                        // Done matches only the done status for assigned tasks within the window.
                        var doneCriteria = new GroupOperator();
                        doneCriteria.Operands.Add(new BinaryOperator("STATUS", doneStatus, BinaryOperatorType.Equal));

                        var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned);

                        var singleTasksOperator = new GroupOperator();
                        singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                        singleTasksOperator.Operands.Add(doneCriteria);

                        var intervalCriteria = GetInterval();
                        criteria = singleTasksOperator.LegacyToString() + " AND " + intervalCriteria;
                        break;
                    }
                // Cancelled
                case 4:
                    {
                        // Cancelled matches only the canceled status for assigned tasks within the
                        // window.
                        var canceledCriteria = new GroupOperator();
                        canceledCriteria.Operands.Add(new BinaryOperator("STATUS", canceledStatus, BinaryOperatorType.Equal));

                        var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned);

                        var singleTasksOperator = new GroupOperator();
                        singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                        singleTasksOperator.Operands.Add(canceledCriteria);

                        var intervalCriteria = GetInterval();
                        criteria = singleTasksOperator.LegacyToString() + " AND " + intervalCriteria;
                        break;
                    }
                // Observed
                case 5:
                    {
                        var notDoneCanceledCriteria = new GroupOperator();
                        notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", doneStatus, BinaryOperatorType.NotEqual));
                        notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", canceledStatus, BinaryOperatorType.NotEqual));

                        // Observed uses the Observer role instead of Assigned, and keeps only
                        // tasks that are not done or canceled.
                        var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Observer);

                        var singleTasksOperator = new GroupOperator();
                        singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                        singleTasksOperator.Operands.Add(notDoneCanceledCriteria);

                        var intervalCriteria = GetInterval();
                        criteria = singleTasksOperator.LegacyToString() + " AND " + intervalCriteria;
                        break;
                    }
                // My
                case 6:
                    {
                        // Without task history, My shows only open tasks that the user is assigned
                        // to or created. With history, recently finished ones are added.
                        if (!_settings.CurrentConfigurationSettings.ShowTaskHistory)
                        {
                            //Uma ótima analogia seria pensar que estamos listando apenas Tarefas pendentes.
                            var notDoneCanceledCriteria = new GroupOperator();
                            notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", doneStatus, BinaryOperatorType.NotEqual));
                            notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", canceledStatus, BinaryOperatorType.NotEqual));

                            // The true argument also admits tasks the current user created, even
                            // if they are not linked to them.
                            var userAndGroupsCriteria = GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned, true);

                            var singleTasksOperator = new GroupOperator();
                            singleTasksOperator.Operands.Add(userAndGroupsCriteria);
                            singleTasksOperator.Operands.Add(notDoneCanceledCriteria);

                            var intervalCriteria = GetInterval();
                            criteria = singleTasksOperator.LegacyToString() + " AND " + intervalCriteria;
                        }
                        else
                        {
                            var notDoneCanceledCriteria = new GroupOperator();
                            notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", doneStatus, BinaryOperatorType.NotEqual));
                            notDoneCanceledCriteria.Operands.Add(new BinaryOperator("STATUS", canceledStatus, BinaryOperatorType.NotEqual));
                            // Here the user test sits inside the same AND group as the status
                            // tests.
                            notDoneCanceledCriteria.Operands.Add(GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned, true));

                            var baseDate = System.Convert.ToDateTime(System.DateTime.Now.Date);
                            // Example: with 7 history days on 15 March, the cutoff is midnight on
                            // 8 March, and done tasks concluded from then on are kept.
                            baseDate = baseDate.AddDays(-_settings.CurrentConfigurationSettings.TaskHistoryDays);

                            var newDate = baseDate.Date;

                            var finishedTasksCriteria = new GroupOperator()
                            {
                                OperatorType = GroupOperatorType.Or,
                                Operands =
                                {
                                    CriteriaOperator.Parse("STATUS = " + doneStatus + " AND CONCLUDEDDATE >= ?", newDate)
                                }
                            };

                            // Canceled tasks join the history only when ShowAbortedTasks is set,
                            // and with the same cutoff date.
                            if (_settings.CurrentConfigurationSettings.ShowAbortedTasks)
                            {
                                finishedTasksCriteria.Operands.Add(CriteriaOperator.Parse("STATUS = " + canceledStatus + " AND CONCLUDEDDATE >= ?", newDate));
                            }

                            var finishedHistoricCriteria = new GroupOperator();
                            finishedHistoricCriteria.Operands.Add(finishedTasksCriteria);
                            finishedHistoricCriteria.Operands.Add(GetGroupOperatorForUserGroupsAndTaskRole(TaskRole.Assigned, true));

                            // Open tasks OR recently finished tasks, both limited to the current
                            // user, their groups or tasks they created. The window is ANDed
                            // afterwards.
                            var historyCriteria = new GroupOperator()
                            {
                                OperatorType = GroupOperatorType.Or,
                                Operands =
                                {
                                    notDoneCanceledCriteria,
                                    finishedHistoricCriteria
                                }
                            };

                            var intervalCriteria = GetInterval();

                            criteria = "(" + historyCriteria.LegacyToString() + ") AND " + intervalCriteria;
                        }

                        break;
                    }
                // All
                case 7:
                    {
                        // A task manager gets an empty string, which means no restriction at all,
                        // not even the date window.
                        if (_taskManager.IsGardatraTaskManager)
                        {
                            criteria = string.Empty;
                        }
                        else
                        {
                            var confidentialityCriteria = new GroupOperator();
                            // With TaskRole.None and the default arguments, the role is ignored
                            // and tasks created by the user are included.
                            confidentialityCriteria.Operands.Add(GetUserAndGroupsGroupOperatorAssignedObserved(TaskRole.None));

                            var baseDate = System.Convert.ToDateTime(System.DateTime.Now.Date);
                            baseDate = baseDate.AddDays(-_settings.CurrentConfigurationSettings.TaskHistoryDays);

                            var newDate = baseDate.Date;

                            var finishedTasksCriteria = new GroupOperator()
                            {
                                OperatorType = GroupOperatorType.Or,
                                Operands =
                                {
                                    CriteriaOperator.Parse("STATUS = " + doneStatus + " AND CONCLUDEDDATE >= ?", newDate)
                                }
                            };

                            if (_settings.CurrentConfigurationSettings.ShowAbortedTasks)
                            {
                                finishedTasksCriteria.Operands.Add(CriteriaOperator.Parse("STATUS = " + canceledStatus + " AND CONCLUDEDDATE >= ?", newDate));
                            }

                            var historyCriteria = new GroupOperator();
                            historyCriteria.Operands.Add(finishedTasksCriteria);
                            historyCriteria.Operands.Add(GetUserAndGroupsGroupOperatorAssignedObserved(TaskRole.None));
                            // The link-based test and the finished-history test are ORed, and the
                            // whole result is then limited to the date window.
                            var completeCriteria = new GroupOperator()
                            {
                                OperatorType = GroupOperatorType.Or,
                                Operands =
                                {
                                    confidentialityCriteria,
                                    historyCriteria
                                }
                            };

                            var intervalCriteria = GetInterval();

                            criteria = "(" + completeCriteria.LegacyToString() + ") AND " + intervalCriteria;
                        }

                        break;
                    }
            }

            return criteria;
        }

        /// <summary>
        /// Builds one ContainsOperator over UserLinksEnumerable. A single link must both name the
        /// current user or one of their groups and carry taskRole. Example: for user U in groups G1
        /// and G2, some link must have UserShortName U, G1 or G2 and TaskRole equal to taskRole.
        /// </summary>
        private GroupOperator GetGroupOperatorForUserGroupsAndTaskRole(TaskRole taskRole, bool takeCreatorToo = false)
        {
            var orShortUsers = new GroupOperator();
            orShortUsers.OperatorType = GroupOperatorType.Or;
            // The two-argument BinaryOperator tests equality.
            orShortUsers.Operands.Add(new BinaryOperator("UserShortName", GardatraMain.GardatraStatusInfo.CurrentUserShortName));

            foreach (var user in _taskManager.GetCurrentUserGroups())
            {
                orShortUsers.Operands.Add(new BinaryOperator("UserShortName", user));
            }

            var andUserOperandsConstraint = new GroupOperator();
            andUserOperandsConstraint.Operands.Add(orShortUsers);
            andUserOperandsConstraint.Operands.Add(new BinaryOperator("TaskRole", taskRole));

            // Because the name test and the role test are inside one Contains, they must hold for
            // the same link.
            var enumerableContainCriteriaOperator = new ContainsOperator("UserLinksEnumerable", andUserOperandsConstraint);

            var groupFilterOr = new GroupOperator();
            groupFilterOr.OperatorType = GroupOperatorType.Or;

            // Both branches add the link test. Only the flag adds the alternative that the current
            // user created the task.
            if (takeCreatorToo)
            {
                groupFilterOr.Operands.Add(new BinaryOperator("CREATEDBY", GardatraMain.GardatraStatusInfo.CurrentUserShortName));
                groupFilterOr.Operands.Add(enumerableContainCriteriaOperator);
            }
            else
            {
                groupFilterOr.Operands.Add(enumerableContainCriteriaOperator);
            }

            return groupFilterOr;
        }

        /// <summary>
        /// Unlike GetGroupOperatorForUserGroupsAndTaskRole, each name gets its own Contains, and
        /// any role matches. The creator is included by default. With useTaskRole, a separate
        /// Contains requires some link with taskRole, which need not be the same link that matched
        /// the user.
        /// </summary>
        public GroupOperator GetUserAndGroupsGroupOperatorAssignedObserved(TaskRole taskRole, bool useTaskRole = false, bool takeCreatorToo = true)
        {
                var orShortUsers = new GroupOperator();
            orShortUsers.OperatorType = GroupOperatorType.Or;

            orShortUsers.Operands.Add(
            new ContainsOperator(
                    "UserLinksEnumerable",
                    new BinaryOperator("UserShortName", GardatraMain.GardatraStatusInfo.CurrentUserShortName)));

            foreach (var user in _taskManager.GetCurrentUserGroups())
            {
                orShortUsers.Operands.Add(
                    new ContainsOperator(
                        "UserLinksEnumerable",
                        new BinaryOperator("UserShortName", user)));
            }

            if (takeCreatorToo)
            {
                orShortUsers.Operands.Add(new BinaryOperator("CREATEDBY", GardatraMain.GardatraStatusInfo.CurrentUserShortName));
            }

            if (useTaskRole)
            {
                var roleUser = new GroupOperator();
                roleUser.Operands.Add(orShortUsers);
                roleUser.Operands.Add(new ContainsOperator("UserLinksEnumerable", new BinaryOperator("TaskRole", taskRole)));

                return roleUser;
            }

            return orShortUsers;
        }

        /// <summary>
        /// Must run before any method that reads the settings or the task manager. Null settings
        /// are resolved from the container. The month offsets are reloaded from user settings,
        /// replacing values from earlier Change calls, but the edit flags and fixed span are left
        /// as they were.
        /// </summary>
        public void Init(ITaskManager taskManager, UnitOfWork nuow, ITaskManagementSettingsController settings)
        {
            if (settings == null)
            {
                _settings = GardatraMain.Container.ResolveType<ITaskManagementSettingsController>();
            }
            else
            {
                _settings = settings;
            }

            _currentMonthInPast = _settings.CurrentUserSettings.MonthInPast;
            _currentMonthInFuture = _settings.CurrentUserSettings.MonthInFuture;

            _taskManager = taskManager;

            _nuow = nuow;
        }

        /// <summary>
        /// Passing null makes GetCurrentFilters fall back to the checked filters from user
        /// settings.
        /// </summary>
        public void SetCurrentFilters(List<TaskFilter> filters)
        {
            _filters = filters;
        }

        /// <summary>
        /// Sets the months used by the default window. The flag only matters in fixed-span mode,
        /// where it widens the start by one month. Omitting it clears the flag.
        /// </summary>
        public void ChangeMonthInPast(int currentMonthInPast, bool editByUser = false)
        {
            _currentMonthInPast = currentMonthInPast;
            _editByUserMonthInPast = editByUser;
        }

        /// <summary>
        /// Sets the months used by the default window. The flag only matters in fixed-span mode,
        /// where it widens the end by one month. Omitting it clears the flag.
        /// </summary>
        public void ChangeMonthInFuture(int currentMonthInFuture, bool editByUser = false)
        {
            _currentMonthInFuture = currentMonthInFuture;
            _editByUserMonthInFuture = editByUser;
        }

        /// <summary>
        /// Switches CalculateTimeToCreateOccurrences and CheckSerialTimesNeedUpdate to this fixed
        /// span. No method here switches back to the month offsets.
        /// </summary>
        public void IndividualTimeSpan(DateTime start, DateTime end)
        {
            _individualTimeSpan = true;
            _currentStartTime = start;
            _currentEndTime = end;
        }

        /// <summary>
        /// Replaces the fixed-span start and clears the widening flag, so the new date is used
        /// exactly as given.
        /// </summary>
        public void ChangeCurrentMonthInPast(DateTime individualBeginDate)
        {
            _currentStartTime = individualBeginDate;
            _editByUserMonthInPast = false;
        }

        /// <summary>
        /// Replaces the fixed-span end and clears the widening flag, so the new date is used
        /// exactly as given.
        /// </summary>
        public void ChangeCurrentMonthToFuture(DateTime individualExpirationDate)
        {
            _currentEndTime = individualExpirationDate;
            _editByUserMonthInFuture = false;
        }

        /// <summary>
        /// In fixed-span mode it overwrites both references with the stored span, ignoring the
        /// one-month widening. Otherwise the caller's values are left untouched.
        /// </summary>
        public void CheckSerialTimesNeedUpdate(ref DateTime startDateTimeToCreateOccurrences, ref DateTime endDateTimeToCreateOccurrences)
        {
            if (_individualTimeSpan)
            {
                startDateTimeToCreateOccurrences = _currentStartTime;
                endDateTimeToCreateOccurrences = _currentEndTime;
            }
        }

        /// <summary>
        /// Monta as opções de filtros do criados na tela de filtros.
        /// </summary>
        public List<TaskFilter> GetTableFilters(TableInfo tableInfo)
        {
            // The list is built as a blank entry, then the current user's filters for the table,
            // then the management entry. A null tableInfo yields an empty list.
            var result = new List<TaskFilter>();

            if (tableInfo != null)
            {
                // The leading entry has an empty caption and no logical name.
                result.Add(new TaskFilter("", "SYSTEM_TASK_FILTER", false, string.Empty, string.Empty));
                var userFilters = GardatraMain.Container.ResolveType<IFilterManager>().GetCurrentUserFilters(tableInfo.LogicalName).ToList();
                // Ordinal comparison, so the sort is case-sensitive and ignores culture.
                userFilters.Sort((a, b) => string.CompareOrdinal(a.Caption, b.Caption));

                foreach (var filter in userFilters)
                {
                    // The caption comes from the filter's ToString, and the filter object itself
                    // is passed where the other entries pass a logical name.
                    result.Add(new TaskFilter(filter.ToString(), "CUSTOM_TASK_FILTER", false, filter, filter.Description));
                }

                result.Add(new TaskFilter(Properties.Resources.FilterManagement, "SYSTEM_TASK_FILTER", false, string.Empty, string.Empty));
            }

            return result;
        }

        #endregion
    }
}
