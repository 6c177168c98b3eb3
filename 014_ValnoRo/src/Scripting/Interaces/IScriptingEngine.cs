/*
 * Declares the database scripting engine: it creates and restores templates, copies whole
 * databases or system tables, scripts a database or single tables, and imports scripts. Progress
 * and errors are reported through StatusChanged.
 */
using ValnoRo.Scripting.Classes;
using ValnoRo.Scripting.Events;
using ValnoRo.Utilities.Classes;
namespace ValnoRo.Scripting.Interaces
{
	public interface IScriptingEngine
	{
		event ScriptingStatusEventHandler StatusChanged;
		void CreateDatabaseTemplate(SqlServerInfo serverInfo, string templateFileName);
		void RestoreDatabaseFromTemplate(SqlServerInfo serverInfo, string templateFileName);
		/// <summary>
		/// copyMode is a DatabaseCopyMode bit set, and queryTableName is optional.
		/// </summary>
		void CopyDatabase(SqlServerInfo source, SqlServerInfo destination, DatabaseCopyMode copyMode, string queryTableName = "");
		void CopySystemDatabaseTables(GardatraDatabaseType dbType, SqlServerInfo source, SqlServerInfo destination);
		void ScriptDatabase(SqlServerInfo source, string destinationDirectory, bool isDemoDatabase);
		void ScriptDatabase(SqlServerInfo source, DatabaseScriptingOptions options);
		void ImportDatabase(SqlServerInfo destination, string scriptSourceDirectory);
		string ScriptTable(SqlServerInfo serverInfo, string tableName, ScriptType script);
		/// <summary>
		/// Each table method takes the table either by name or as an object; the ToFile variants
		/// write to fileName and return nothing, while ScriptTable returns the script text.
		/// </summary>
		string ScriptTable(SqlServerInfo serverInfo, object smoTable, ScriptType scriptType);
		void ScriptTableToFile(SqlServerInfo serverInfo, string tableName, ScriptType script, string fileName);
		void ScriptTableToFile(SqlServerInfo serverInfo, object smoTable, ScriptType scriptType, string fileName);
	}
}
