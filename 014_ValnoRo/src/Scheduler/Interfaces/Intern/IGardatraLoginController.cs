using System.Collections.Generic;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// The controller handles login to gardatra systems.
	/// The ui might be show to let the user login, or could use async call in the future
	/// </summary>
	public interface IGardatraLoginController
	{
		/// <summary>
		/// True when attached to an already running instance rather than a fresh login.
		/// </summary>
		bool ConnectedToRunning { get; }
		string SystemDirectory { get; }
		string GroupDirectory { get; }
		string UserDirectory { get; }
		string ProgramDirectory { get; }


		/// <summary>
		/// The directory properties are only valid after this returns true.
		/// </summary>
		bool ConnectToGardatra();
		/// <summary>
		/// The start type decides how shutdown proceeds.
		/// </summary>
		bool Close(SchedulerStartType startType);
		List<ISectionInfo> CreateSections();
	}
}
