/*
 * Declares a scheduler provider that is initialized with an info object, a server, a database and
 * a login, and returns success as a bool.
 */
using ValnoRo.Utilities.Interfaces;
using System;
namespace ValnoRo.Scheduler.Interfaces.Provider
{
	public interface ISchedulerWebProvider : ISchedulerProvider, IDisposable
	{
		bool InitializeWebProvider(IGardatraInfo gardatraInfo, string serverName, string databaseName, string userName, string password);
	}
}
