/*
 * Tracks logged-in users by group and calendar, checks whether a user is alive, and returns a
 * DoneDecision for group appointments.
 */
using System.Collections.Generic;

using ValnoRo.Scheduler.BusinessObjects;
using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Reviews GroupProxy of a given user.
	/// </summary>
	public interface ISchedulerGroupProxyController
	{
		/// <summary>
		/// Initialised with a system directory and the runtime controller.
		/// </summary>
		bool InitSchedulerGroupProxyController(string systemDirectory, ISchedulerRuntimeController schedulerRuntimeController);
		void CreateUserLoggedInEntry();
		void LoggeOutUser(string userName, object calendarId);
		List<LoggedInUser> GetLoggedInUsersForGroup(string groupName);
		LoggedInUser GetLoggedInUserByCalendarId(object calendarId);
		bool IsUserAlive(LoggedInUser userToCheck);
		DoneDecision WhatToDoWithAppointment(string groupName, bool isGroup);
	}
}
