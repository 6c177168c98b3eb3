using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.RuntimeFilter.Interfaces
{
	/// <summary>
	/// Represents the control of the graphical user interface of the efficiency module.
	/// </summary>
	public interface IEfficiencyControllerUI
	{
		/// <summary>
		/// Shows the configuration wizard.
		/// </summary>
		void ShowConfigurationWizard();

		/// <summary>
		/// Shows the statistics of the efficiency module.
		/// </summary>
		void ShowStatistics();
	}

	/// <summary>
	/// Represents the control of the runtime filter functionality.
	/// </summary>
	public interface IRuntimeFilterController
	{
		#region Efficiency related properties

		/// <summary>
		/// Gets or sets the field name of the global potential definition.
		/// </summary>
		string EfficiencyPotentialField { get; set; }

		/// <summary>
		/// Gets or sets the field name of the global advisor definition.
		/// </summary>
		string EfficiencyAdvisorField { get; set; }

		/// <summary>
		/// Gets or sets the field name of the global contact reason (= last contact path).
		/// </summary>
		string EfficiencyContactReasonField { get; set; }

		/// <summary>
		/// Gets or sets a boolean value indicating whether the efficiency functionality is active or not.
		/// </summary>
		bool EfficiencyModuleActive { get; set; }
		#endregion

		#region Runtime filter management

		/// <summary>
		/// Creates a new runtime filter for a specific principal based on default settings.
		/// </summary>
		/// <param name="principalShortName">The short name of the principal (user or group).</param>
		/// <returns>The created runtime filter.</returns>
		RuntimeFilter CreateRuntimeFilter(string principalShortName);

		/// <summary>
		/// Deletes the runtime filter of a specific principal.
		/// </summary>
		/// <param name="principalShortName">The short name of the principal (user or group).</param>
		void DeleteRuntimeFilter(string principalShortName);

		/// <summary>
		/// Deletes a runtime filter.
		/// </summary>
		/// <param name="filter">The runtime filter to delete.</param>
		void DeleteRuntimeFilter(RuntimeFilter filter);

		/// <summary>
		/// Gets the runtime filter of a specific principal.
		/// </summary>
		/// <param name="principalShortName">The short name of the principal (user or group).</param>
		/// <returns>The runtime filter of the principal if it exists; otherwise null.</returns>
		RuntimeFilter GetRuntimeFilter(string principalShortName);

		/// <summary>
		/// Gets a list of all available runtime filters within the section.
		/// </summary>
		/// <returns>A list of runtime filters.</returns>
		IList<RuntimeFilter> GetRuntimeFilters();

		/// <summary>
		/// Gets the runtime filter collection (one runtime filter hulk).
		/// </summary>
		/// <returns>The runtime filter collection if it exists; otherwise null.</returns>
		object GetRuntimeFilterCollection();

		/// <summary>
		/// Gets the SQL-WHERE-statement based on the runtime filter of a specific principal and for a specific table.
		/// </summary>
		/// <param name="principalShortName">The short name of the principal (user or group).</param>
		/// <param name="tableName">The name of the table for which the SQL-WHERE-statement should be created.</param>
		/// <param name="incluseEfficiencyThreshold">Determines whether if the efficiency threshold should be included in the SQL-statement or not.</param>
		/// <param name="ignoreActive">Determines whether the IsActive flag should be ignord while looking for the runtime filter.</param>
		/// <returns>SQL-WHERE-statement.</returns>
		string GetRuntimeFilterSQL(string principalShortName, string tableName, bool incluseEfficiencyThreshold, bool ignoreActive);

		/// <summary>
		/// Gets the SQL-WHERE-statement based on the runtime filter of a specific principal and for a specific table.
		/// </summary>
		/// <param name="principalShortName">The short name of the principal (user or group).</param>
		/// <param name="tableName">The name of the table for which the SQL-WHERE-statement should be created.</param>
		/// <param name="incluseEfficiencyThreshold">Determines whether if the efficiency threshold should be included in the SQL-statement or not.</param>
		/// <param name="ignoreActive">Determines whether the IsActive flag should be ignord while looking for the runtime filter.</param>
		/// <param name="scope">Determines the scope of the runtime filter (on all addresses or only on main addresses).</param>
		/// <returns>SQL-WHERE-statement.</returns>
		string GetRuntimeFilterSQL(string principalShortName, string tableName, bool incluseEfficiencyThreshold, bool ignoreActive, RuntimeFilterScope scope);

		/// <summary>
		/// Gets the SQL-WHERE-statement based on a specific runtime filter.
		/// </summary>
		/// <param name="runtimeFilter">The runtime filter.</param>
		/// <param name="includeThreshold">Determines whether if the efficiency threshold should be included in the SQL-statement or not.</param>
		/// <param name="ignoreActive">Determines whether the IsActive flag should be ignored while looking for the runtime filter.</param>
		/// <param name="ignoreUserPlaceHolders">Determines wether user placeholders should be replaced by the current user's content.</param>
		/// <returns>SQL-WHERE-statement.</returns>
		string GetRuntimeFilterSQL(RuntimeFilter runtimeFilter, bool includeThreshold, bool ignoreActive, bool ignoreUserPlaceHolders);

		/// <summary>
		/// Translates the SQL-statement, which may contain placeholders for user efficiency definition content, runtime filter content or rights/rule definition content, by replacing the placeholders with the chosen user efficiency definition content.
		/// </summary>
		/// <param name="sqlStatement">The SQL-statement (WHERE-part) that should be translated.</param>
		/// <param name="principalShortName">The name of the principal (user or group).</param>
		/// <param name="scope">Specifies whether only the current user's content should be translated or if all users who inherit this runtime filter</param>
		/// <returns>Translated SQL-statement</returns>
		string TranslateSQL(string sqlStatement, string principalShortName, TranslateSQLScope scope);

		/// <summary>
		/// Sets the current user info for later use.
		/// </summary>
		/// <param name="currentUserShortName">The short name of the current user.</param>
		/// <param name="currentUserLongName">The long name of the current user.</param>
		void SetUserInfo(string currentUserShortName, string currentUserLongName);

		/// <summary>
		/// Gets the column names of the internal database view that is used when using the runtime filter functionality.
		/// </summary>
		/// <param name="principalShortName">The short name of the principal (user or group).</param>
		/// <param name="tableName">The name of the table for which the SQL-WHERE-statement should be created.</param>
		/// <returns>The SQL-CREATE-statement.</returns>
		string GetViewColumnCreateSQL(string principalShortName, string tableName);
		#endregion

		#region Transaction management

		/// <summary>
        /// Commits changes to the database.
        /// </summary>
        bool CommitChanges();

		/// <summary>
		/// Begins a new database transaction to save some quick changes to the security section.
		/// If somebody else already has started a transaction, it will be forked.
		/// If somebody else already has started a saveChanges transaction, it will be forked too.
		/// </summary>
		void BeginTransaction();

		/// <summary>
		/// Commits transaction or simple saveChages  made for security section the last time.
		/// </summary>
		void CommitTransaction();

		/// <summary>
		/// Rolls back changes made for the last transaction.
		/// </summary>
		void RollBackTransaction();

		/// <summary>
		/// Reload the given object from Opject Database
		/// </summary>
		/// <param name="objectToReload">The Object to reload</param>
		/// <param name="reloadAggregatedObjects">Indicates if aggregated objects of the given objectToReload should also be reloaded</param>
		void ReloadObject(object objectToReload, Boolean reloadAggregatedObjects);

		/// <summary>
		/// Reload the given objects from Opject Database
		/// </summary>
		/// <param name="objectsToReload">The Objects to reload</param>
		/// <param name="reloadAggregatedObjects">Indicates if aggregated objects of the given objectToReload should also be reloaded</param>
		void ReloadObject(List<object> objectsToReload, Boolean reloadAggregatedObjects);
		#endregion
	}
}
