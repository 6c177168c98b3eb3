/*
 * Describes one update for a database type. It reports whether it is needed for a connection and
 * schema version, and it runs the update. It also says where and how it is shown, and it raises
 * progress and error events.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ValnoRo.Database.Interfaces {
	public interface IDatabaseUpdate {
		GardatraDatabaseType DatabaseType { get; }
		bool NeedUpdate (SqlConnection connection, int databaseSchemaVersion);
		bool DoUpdate(SqlConnection connection);

		UpdatePoint UpdatePoint { get; }
		bool ReportsProgress { get; }
		bool ShowDescription { get; }
		string Description { get; }

		string Caption { get; }

		IEnumerable<UpdateStep> UpdateSteps { get; }

		event UpdateProgressChangedEventHandler ProgressChanged;
		event UpdateErrorEventHandler OnError;
		event UpdateErrorWithLinkEventHandler OnErrorWithInformation;

	}
}
