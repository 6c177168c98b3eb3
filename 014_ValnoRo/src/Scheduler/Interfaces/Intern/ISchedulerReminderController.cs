using System.Collections.Generic;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// ReminderList and list of reminder entries
	/// </summary>
	public interface ISchedulerReminderController
	{
		/// <summary>
		/// Filled by Init; read it only afterwards.
		/// </summary>
		List<ReminderEntry> ReminderList { get; }
		void Init();
		/// <summary>
		/// Decides for one entry whether its reminder form is shown.
		/// </summary>
		bool ShowOrNotReminderForm(ISchedulerEntry app);
	}
}
