using System.Collections.Generic;

using ValnoRo.Scheduler.Interfaces.Provider;
using ValnoRo.Utilities.Interfaces;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerExtenderController
	{
		/// <summary>
		/// Valid only while IsProviderSelected is true.
		/// </summary>
		ISchedulerProvider SelectedProvider { get; }
		bool IsProviderSelected { get; }
		bool IsProviderInitialised { get; }
		bool IsControllerInitialised { get; }

		/// <summary>
		/// Inits the scheduler provider controller.
		/// </summary>
		/// <param name="currentSystemDirectory">Directory of the selected or the first gardatra system, where the adl is located</param>
		/// <param name="providersPath">Path where the provider DLL's should be, or gardatra.ini for the OtherSettings and MyComputer settings (sic)</param>
		/// <returns></returns>
		bool InitExtenderController(string providersPath, string currentSystemDirectory);

		/// <summary>
		/// Initialize provider for IIS - do not make it singleton! Parameter is providerPath
		/// where the provider DLL's should be, usualy it is fix to MyComputer extender path
		/// (sic)
		/// </summary>
		/// <param name="providersPath">Path where the provider DLL's should be, or gardatra.ini for the OtherSettings and MyComputer settings (sic)</param>
		/// <returns></returns> 
		bool InitExtenderControllerForWeb(string providersPath);


		bool SelectProviderByCaption(string caption);
		/// <summary>
		/// Nicht benutzen, außer im WorkerProcess.
		/// </summary>
		/// <param name="caption"></param>
		/// <returns></returns>
		ISchedulerProvider GetProviderByCaption(string caption);

		/// <summary>
		/// Initialises the selected scheduler provider. Before calling this function by one of the DataAccessControllers you need to select
		/// the provider first by calling SelectProvider.
		/// </summary>
		/// <returns></returns>
		bool InitSelectedProvider(IGardatraInfo gardatraInfo, ISchedulerProviderSettings selectedProviderSystemSettings, ISchedulerProviderSettings selectedProviderUserSettings);

		/// <summary>
		/// Initiates the selected scheduler provider for web
		/// </summary>
		/// <param name="gardatraInfo"></param>
		/// <param name="selectedProviderSettings"></param>
		/// <param name="serverName"></param>
		/// <param name="databaseName"></param>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		bool InitSelectedProviderForWeb(IGardatraInfo gardatraInfo, ISchedulerProviderSettings selectedProviderSettings, string serverName, string databaseName, string userName, string password);

		/// <summary>
		/// Gets the scheduler providers caption.
		/// </summary>
		/// <returns>All provider captions</returns>
		List<string> GetProvidersCaption();

		/// <summary>
		/// Check this before InitSelectedProviderForWeb.
		/// </summary>
		bool SupportSelectedProviderWorkInWeb();

		/// <summary>
		/// Closes the DataProvider.
		/// </summary>
		void CloseCurrentSelectedProvider();
		/// <summary>
		/// True when the provider needs settings beyond the general ones before it can start.
		/// </summary>
		bool NeedSelectedProviderExtraSettings();
	}
}
