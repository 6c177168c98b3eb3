/*
 * Declares access to the current user and configuration settings for task management, with
 * explicit load and save calls.
 */
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;

namespace ValnoRo.TaskManagement
{
	public interface ITaskManagementSettingsController
	{
	    TaskManagementUserSettings CurrentUserSettings { get; set; }

		TaskManagementConfigurationSettings CurrentConfigurationSettings { get; set; }

		void LoadSettings();

		void SaveSettings();
	}
}
