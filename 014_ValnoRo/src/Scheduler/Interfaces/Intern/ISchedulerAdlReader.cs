/*
 * Reads an ADL file into a SystemDatabaseInfo and sends such info on.
 */
using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerAdlReader
	{
		void SendSystemDatabaseInfo(SystemDatabaseInfo sysDbinfo);
		SystemDatabaseInfo ReadADL(string adlFileName);
	}
}
