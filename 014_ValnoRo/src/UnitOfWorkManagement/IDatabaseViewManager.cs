using System;
using ValnoRo.Database.Classes;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement
{
	/// <summary>
	/// Creates, drops and versions the per-user table views, and checks for a temporary sysadmin.
	/// </summary>
	public interface IDatabaseViewManager
	{
		/// <summary>
		/// This method will create a view for the given table which will include data corresponding to the supplied filters based on the current user.
		/// The name of the created view is "UserTableView_"+userShortName+"_"+tableName. e.g.: UserTableView_echo_address
		/// </summary>
		/// <param name="tableName">The table for which the view will be created</param>
		/// <param name="recreate">If there already exists a view for the user and the supplied table, this determines whether to recreate the view or not</param>
		string CreateCurrentUserTableView(string tableName, bool recreate, bool checkRuntimeFilter = true, XPDictionary dictionary = null, ConnectionInfoBase connectionInfo = null);

		/// <summary>
		/// Drop all existing views for the given table
		/// </summary>
		/// <param name="tableName">Table name for which all views have to be dropped</param>
		void DropAllTableViews(string tableName, ConnectionInfoBase connectionInfo = null);

		/// <summary>
		/// Drops one user's view of a table. The connectionInfo argument defaults to null, like the
		/// other members here.
		/// </summary>
		void DropUserTableView(string tableName, string userShortName, ConnectionInfoBase connectionInfo = null);

		/// <summary>
		/// Updates the version of the view to allow identifying changes to the view
		/// </summary>
		/// <param name="tableName"></param>
		/// <returns>The new guid which was stored to the version table. Empty guid if nothing changed</returns>
		Guid UpdateDatabaseViewVersion(string tableName, ConnectionInfoBase connectionInfo = null);

		/// <summary>
		/// Takes a raw connection string, unlike the other members, which take ConnectionInfoBase.
		/// </summary>
		bool CheckForTempSysAdmin(string currentUserShortName, string connectionString);
	}
}
