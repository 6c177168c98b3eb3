/*
 * Names a user, group and calendar to select proxy entries by.
 */
namespace ValnoRo.Scheduler.Interfaces
{
	public interface ISchedulerProxyEntryFilter
	{
		string UserShortName { get; set; }
		string GroupShortName { get; set; }
		string CalendarUniqueName { get; set; }
	}
}
