/*
 * Read-write string properties describing the current scheduler user, including an encrypted
 * password.
 */
namespace ValnoRo.Scheduler.Interfaces.Intern
{
    public interface ISchedulerUser
	{
		string CurrentUserAPpath{get;set;}
		string CurrentUserEncPassword{get; set; }
		string CurrentUserID{get; set; }
		string CurrentUserLongname{get; set; }
		string CurrentUserShortname{get; set; }
	}
}
