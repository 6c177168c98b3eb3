using System;

namespace ValnoRo.Types
{
    /// <summary>
    /// scope of integrating assemlies in the unity container
    /// </summary>
    [Flags]
    public enum UnityScope
	{
		/// <summary>
		/// All Assemblies that has to be included in all Gardatra-Applications, e.g.: Database-Module
		/// </summary>
		BasicAssemblies = 0x01,

		/// <summary>
		/// All modules like Sendouts, CI, Scheduling
		/// </summary>
		ModuleAssemblies = 0x02,

		/// <summary>
		/// ALl assemblies that belong to a single program (Fatclient or Webcrm)
		/// </summary>
		ProgramAssemblies = 0x04,

		/// <summary>
		/// If you want to integrate the OutlookAddin modules in your code
		/// </summary>
		OlAddinModuleAssemblies = 0x08,

		/// <summary>
		/// Flags value 0x10, next after 0x08. A new scope should take 0x20 so that combinations
		/// stay distinct.
		/// </summary>
		OutlookSynchronizerProgramAssemblies = 0x10
	}
}
