using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Settings.Interfaces;

namespace ValnoRo.Queries.Interfaces;

/// <summary>
/// A dialog for saved queries whose settings are stored in an ISettingsNode and which the query
/// manager can display in query mode.
/// </summary>
public interface ISavedQueryDialog {
	/// <summary>
	/// Loads the settings for the dialog from the specified settings node.
	/// </summary>
	/// <param name="settingsNode">The settings node to load settings from.</param>
	void LoadSettings(ISettingsNode settingsNode);

	/// <summary>
	/// Saves the current dialog settings to the specified settings node.
	/// </summary>
	/// <param name="settingsNode">The settings node to save settings to.</param>
	void SaveSettings(ISettingsNode settingsNode);

	/// <summary>
	/// Determines whether the dialog supports query mode dialog display.
	/// </summary>
	/// <returns>True if the dialog supports query mode dialog; otherwise, false.</returns>
	bool SupportsQueryModeDialog();

	/// <summary>
	/// Gets the name of the module that contains the query dialog.
	/// </summary>
	/// <returns>The module name containing the query dialog.</returns>
	string GetQueryDialogModule();

	/// <summary>
	/// Gets the class name of the query dialog.
	/// </summary>
	/// <returns>The class name of the query dialog.</returns>
	string GetQueryDialogClass();

	/// <summary>
	/// Executes the query dialog operation using the specified query manager and mode.
	/// </summary>
	/// <param name="queryManager">The query manager to use for execution.</param>
	/// <param name="queryMode">The mode in which to execute the query.</param>
	/// <returns>True if the dialog was refreshed; otherwise, false.</returns>
	bool Execute(IQueryManager queryManager, QueryMode queryMode);

	/// <summary>
	/// Displays the dialog based on the specified execution mode.
	/// </summary>
	/// <param name="queryExecutionMode">The execution mode for displaying the dialog.</param>
	/// <returns>True if the user clicks OK; otherwise, false.</returns>
	bool DisplayDialog(QueryManagerExecutionMode queryExecutionMode);
}
