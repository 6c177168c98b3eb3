/*
 * Declares folder operations for synchronizing scheduler entries: clearing a folder, creating,
 * reading and filtering entries, checking write rights, and a settable switch for calendar
 * permission checks.
 */
using System.Collections.Generic;
namespace ValnoRo.Scheduler.Interfaces.Provider
{
	public interface ISchedulerSynchronizeProvider
	{
		bool DisableCalendarPermissionCheck
		{
			get;
			set;
		}
		void ClearFolder(object calendar, bool moveToTrashFolder);
		ISchedulerEntry CreateTaskInFolder(object calendar, ISchedulerEntry entry);
		IEnumerable<ISchedulerEntry> GetTasksFromFolder(ISchedulerEntryFilter filter);
		ISchedulerEntry ReadTaskInFolder(string storeId, string entryId);
		bool IsFolderWritable(string entryId, string storeId, out bool canDelete);
	}
}
