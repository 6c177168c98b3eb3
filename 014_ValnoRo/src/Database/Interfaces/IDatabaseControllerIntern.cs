using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Events.Database;
using ValnoRo.Database.Events.DataSource;
using ValnoRo.Database.Schema;
using System.Collections.Generic;

namespace ValnoRo.Database.Interfaces {
	/// <summary>
	/// Internal extension of the controller that adds session management, cache control and
	/// replication maintenance.
	/// </summary>
	public interface IDatabaseControllerIntern : IDatabaseController {
		#region Events
        event DatabaseInitializingEventHandler DatabaseInitializing;
		event RecordCreationStatusEventHandler RecordCreationStatusChanged;
		#endregion

		#region Properties
		/// <summary>
		/// Liefert eine Liste aller registrierten Sessions
		/// </summary>
		IEnumerable<IGardatraDatabaseSession> Sessions { get; }
		/// <summary>
		/// Liefert den letzten auftgetretenen internen Fehlercode
		/// </summary>
		DatabaseControllerErrorCode LastErrorCode { get; }
		#endregion

		#region Methods
		/// <summary>
		/// Erificht einen neue Session zur DataBaseController - Instanz
		/// </summary>
		IGardatraDatabaseSession RegisterSession(GardatraDatabaseType databaseType);
        /// <summary>
        /// Reloads one calculated field, given by logical name, in the given data source.
        /// </summary>
        void ReloadCalculateField(int dataSourceId, string logicalName);
		/// <summary>
		/// Gibt eine Session frei
		/// </summary>
		bool UnregisterSession(IGardatraDatabaseSession session);
		/// <summary>
		/// Updating Replication articles because calculated fields are changed
		/// </summary>
		void UpdateCalculateReplicationArticles(bool createSnapshot);
        /// <summary>
        /// Does the same for keyword hierarchy articles; createSnapshot asks for a new replication
        /// snapshot.
        /// </summary>
        void UpdateKeywordHierarchyReplicationArticles(bool createSnapshot);
		/// <summary>
		/// get the count of all child records from the table tableName and the parent record value  from the key fieldname
		/// </summary>
		int CalculateSubRecordCount(string tableName, object recordId);
		/// <summary>
		/// Returns the ids of all sub records, keyed by string.
		/// </summary>
		Dictionary<string, string> GetAllSubRecordIds(string tableName, object recordId);
		/// <summary>
		/// Fills the record's foreign key fields; the named field, if given, is skipped. An empty
		/// name skips nothing.
		/// </summary>
		void FillForeignKeyValues(DynamicClass record, string ignoreFieldLogicalName = "");

		/// <summary>
		/// Sets the sorting without applying it, unlike ApplySorting.
		/// </summary>
		void SetSortingInfo(int dataSourceId, SortingInfo sortingInfo);

		/// <summary>
		/// One overload clears the cache of a single table and the other can clear just the
		/// temporary cache.
		/// </summary>
		void ResetDataLayerCache(string tableLogicalName);
		void ResetDataLayerCache(bool resetTemporarilyCacheOnly = true);
		/// <summary>
		/// Reports whether the XPO schema behind the connection string still needs an update.
		/// </summary>
		bool NeedUpdateXpoSchema(string connectionString);
		#endregion
	}
}
