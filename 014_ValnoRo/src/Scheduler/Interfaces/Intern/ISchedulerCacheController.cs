using System.Collections.Generic;

using ValnoRo.Scheduler.Classes;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Holds load windows and folder caches, so providers are not asked again for each draw.
	/// </summary>
	public interface ISchedulerCacheController
	{
		/// <summary>
		/// Set how many appointments/days in the past to load when loading the data. For the task provider the value
		/// is important when loading tasks, and defines the count of tasks that needs to be loaded.
		/// </summary>
		int CacheDaysInPast { get; }
		/// <summary>
		/// Set how many appointments/days in the future to load when loading the data.
		/// </summary>
		int CacheDaysInFuture { get; }

		/// <summary>
		/// Sets the Cache and days in Past and days in Future according to the isLongPeriod property.
		/// </summary>
		/// <param name="isLongPeriod">If true the LongPeriodDaysInFuture and LongPeriodDaysInPast is used.
		/// Otherwise the ShortPeriodDaysInFuture nad ShortPeriodDaysInPast.</param>
		void SetCachePeriod(bool isLongPeriod);

		/// <summary>
		/// Set the Link to scheduler DB
		/// </summary>
		/// <param name="schedulerLinkTemplate">TObject of a SchedulerLink</param>
		/// <param name="operation">The operation to make on the scheduler link before saving the entry</param>
		void SetSchedulerLink(ISchedulerLink schedulerLinkTemplate, SchedulerOperation operation);
		/// <summary>
		/// Because of the long loading of the folders, the controller caches all loaded folder.
		/// Because there will be a folder cache controller to controll the caching the code is currenlty
		/// implemented here.
		/// It stores the folders in an internal List, where it stores a SchedulerFolder Object.
		/// This Object storesthe time when it was inserted and the DataType of the Folder.
		/// </summary>
		/// <param name="folders">Folders of</param>
		void CacheFolders(IEnumerable<SchedulerFolder> folders);

		/// <summary>
		/// Returns the cached folders or an empty List if 1. non cache is was empty 2. it was to old.
		/// </summary>
		/// <param name="dataType">Datatype og Folder</param>
		/// <returns></returns>
		IEnumerable<SchedulerFolder> GetCachedFolders(SchedulerDataType dataType);
		/// <summary>
		/// Return may be null when nothing is cached; DefaultFolderExist checks first.
		/// </summary>
		SchedulerFolder GetCachedDefaultFolder(SchedulerDataType dataType);
		/// <summary>
		/// Changes the time the folder was added to the Cache, to avoid recaching everytime the form start to Draw.
		/// </summary>
		/// <param name="folder">Folder to change.</param>
		void UpdateFolderTimeStamp(SchedulerFolder folder);
		/// <summary>
		/// There is at least one new folder in the folder collction.
		/// </summary>
		/// <param name="folder">The folder to check.</param>
		/// <returns></returns>
		bool FolderIsDirty(SchedulerFolder folder);
		/// <summary>
		/// Check this before reading the default folder.
		/// </summary>
		bool DefaultFolderExist(SchedulerDataType dataType);
	}
}
