using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.Interfaces {

	/// <summary>
	/// User dialogs for the database layer; methods returning DialogResult show modal forms.
	/// </summary>
	public interface IDatabaseUI
	{
        /// <summary>
        /// Erstellt einen neuen Record mit Hilfe eines Editors und gibt diesen zurück
        /// </summary>
        /// <param name="tableLogicalName">Name der Tabelle</param>
        /// <param name="layout">gibt an welches gespeicherte Layout für die Eingabemaske benutzt werden soll</param>
		/// <returns>Gibt das erstellte DynamicClass oder null bei Abbruch zurück</returns>
		DynamicClass CreateRecord(string tableLogicalName, System.Nullable<System.Guid> layout = default(System.Nullable<System.Guid>));

		/// <summary>
		/// Zeight ein Form zum auswählen eines Elements einer Tabelle
		/// </summary>
		/// <param name="tableLogicalName">Name der Tabelle</param>
        int ChooseRecordTableDialog(string tableLogicalName, string filter);
        /// <summary>
        /// Reports the result of a query to the user.
        /// </summary>
        void ShowQueriedResultMessage();

	    /// <summary>
		/// Opens a dialog to select a relation route between two tables and map fields. 
		/// </summary>
		/// <param name="from">From TableInfo.</param>
		/// <param name="to">To TableInfo.</param>
		/// <param name="maxDeep">The maximum deep of a relation. -1 for no limit.</param>
		RelationRoute ShowRelationRouteDialog(TableInfo from, TableInfo to, RelationRouteType relationRouteType, out DialogResult dialogResult,	RelationRoute defaultRoute = null, ReadOnlyDynamicClass currentRecord = null, int maxDeep = -1, string descriptionText = null);
        /// <summary>
        /// This overload places the dialog over the window given by parentWindowHandle.
        /// </summary>
        RelationRoute ShowRelationRouteDialog(TableInfo from, TableInfo to, RelationRouteType relationRouteType, out DialogResult dialogResult, IntPtr parentWindowHandle, RelationRoute defaultRoute = null, ReadOnlyDynamicClass currentRecord = null, int maxDeep = -1, string descriptionText = null);
		/// <summary>
		/// Shows the result of copying records for the table.
		/// </summary>
		DialogResult ShowCopyResultDialog(TableInfo table);

	    /// <summary>
	    /// Opens the hierarchy build dialog for the main address.
	    /// </summary>
	    DialogResult ShowHieraryBuildDialog(int mainAddressId);
	    bool ShowGeneralSettingsDialog();
	    /// <summary>
	    /// Returns false when nothing was created; newId is set only on success.
	    /// </summary>
	    bool CreateHierarchyFamily(int dataSourceId, bool buildHMode, out int newId);
	    /// <summary>
	    /// Like CreateHierarchyFamily, it returns false when no new address was made.
	    /// </summary>
	    bool HandleSingleAddresses(int dataSourceId, int addressId, out int newAddressId);
	    /// <summary>
	    /// The out parameters carry what the user entered and count only when the result confirms
	    /// the dialog.
	    /// </summary>
	    DialogResult ShowAddressHierarchyDialog(HierarchyMode mode, string adressDisplayString, int currentAddressId,
	        bool isNewAddress, out bool isMainRecord, out string template, out string selectedGroups, out bool isPrivate, out string owner);
		/// <summary>
		/// The counts decide which warnings the delete dialog shows.
		/// </summary>
		DialogResult ShowAddressDeleteDialog(string addressDisplayString, bool containsSubRecords, int countTasksOrAppointments);
		/// <summary>
		/// With recordIds null, the table is shown without limiting it to a set of records.
		/// </summary>
		void ShowRecordsTableView( int tableInfoId, List<int> recordIds = null );
	}
}
