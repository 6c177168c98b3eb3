using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Events.Database;
using ValnoRo.Database.Events.DataSource;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using SortingInfo = ValnoRo.Database.Classes.SortingInfo;
using DevExpress.Data.Filtering;

namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// Interface für die grundlegende Datenbankfunktionalität
    /// </summary>
    public interface IDatabaseController
	{
		#region Properties
		/// <summary>
		/// Gibt alle Datenquellen zurück
		/// </summary>
		IEnumerable<IGardatraDataSource> DataSources { get; }
		#endregion

		#region Events
		/// <summary>
		/// The Before events fire ahead of the matching action, and the past-tense events follow
		/// it.
		/// </summary>
		event BeforeDatabaseCloseEventHandler BeforeDatabaseClose;
		event BeforeDatabaseOpenEventHandler BeforeDatabaseOpen;

		event BeforeDataSourceRegisterEventHandler BeforeDataSourceRegister;
		event BeforeDataSourceReloadingEventHandler BeforeDataSourceReloading;
		event BeforeDataSourceSavingEventHandler BeforeDataSourceSaving;
		event BeforeDataSourceUnregisterEventHandler BeforeDataSourceUnregister;
		event BeforeRecordDeletingEventHandler BeforeRecordDeleting;
		event DatabaseClosedEventHandler DatabaseClosed;
		event DatabaseOpenedEventHandler DatabaseOpend;

		event DataSourceCommitedEventHandler DataSourceCommited;
		event DataSourceRegisteredEventHandler DataSourceRegistered;
		event DataSourceReloadedEventHandler DataSourceReloaded;
		event DataSourceUnregisteredEventHandler DataSourceUnregistered;

		event RecordChangedEventHandler RecordChanged;
		event RecordCreatedEventHandler RecordCreated;
		event RecordDeletedEventHandler RecordDeleted;
		event RecordResetEventHandler RecordReset;
		event SortOrderChangedEventHandler SortOrderChanged;
		event RecordValueChangedEventHandler ValueChanged;
		#endregion

		#region Methods
		/// <summary>
		/// Sorts a datasource
		/// </summary>
		void ApplySorting(int dataSourceId, SortingInfo sortingInfo);

		/// <summary>
		/// Closes a database connection.
		/// </summary>
		/// <param name="databaseType">The type of the database.</param>
		bool CloseDatabase(GardatraDatabaseType databaseType);

		/// <summary>
        /// Setzt die Suche nach der passenden Standard - Datenquelle aller Tabellen zurück
        /// </summary>
        void ClearDefaultViewDataSources();

        /// <summary>
        /// With closeDataSource set, the data source used for the commit is closed afterwards as
        /// well.
        /// </summary>
        void CommitRecord(DynamicClass record, bool closeDataSource = false);

        /// <summary>
        /// Erteilt die Anfrage ein neues Dataset an einer DataSource zu erzeugen
        /// </summary>
        /// <param name="dataSourceId">Eindeutige gültige ID einer DataSource</param>
        /// <returns>gibt ein neues DynamicClass zurück</returns>
        DynamicClass CreateNewRecord(int dataSourceId);
		/// <summary>
		/// Creates a new DataSource and Dataset and returns a new dynamic class to the dataset with the generated ID
		/// </summary>
		/// <param name="databaseType">Type of the database.</param>
		/// <param name="tableName">Logical tablename</param>
		/// <returns>DynamicClass with a new ID</returns>
		DynamicClass CreateNewRecord(GardatraDatabaseType databaseType, string tableName);

		/// <summary>
		/// Erzeugt die Datenbankverbindung und registriert die Session
		/// </summary>
		/// <param name="databaseType">Type of the database.</param>
		SqlConnection CreateNewSqlConnection(GardatraDatabaseType databaseType);

		/// <summary>
        /// Löscht einen Record
        /// </summary>
		void DeleteRecord(ReadOnlyDynamicClass record, bool closeDataSource = false);

		/// <summary>
		/// Deletes by table name and record id without needing a loaded record.
		/// </summary>
		void DeleteRecord(GardatraDatabaseType databaseType, string tableName, object recordId);

		/// <summary>
		/// Führt ein SQL - Statement aus und gibt einen IDataReader zurück
		/// </summary>
		/// <param name="databaseType">The type of the database.</param>
		/// <param name="sqlStatement">Der SQL - Befehl mit Parametern indenfiziert durch ?Parametername.</param>
		/// <param name="parameters">Die Parameter zu den Tokens im SQL - Befehl.</param>
		/// <param name="commandBehavior">The command behavior.</param>
		/// <returns>IDataReader-Instanz</returns>
		IDataReader ExecuteReader(GardatraDatabaseType databaseType, string sqlStatement, SqlParameter[] parameters = null, CommandBehavior commandBehavior = CommandBehavior.Default);

		/// <summary>
		/// Returns the first column of the first row, with parameters passed as in ExecuteSql.
		/// </summary>
		object ExecuteScalar( GardatraDatabaseType databaseType, string sqlStatement, SqlParameter[] parameters = null );
        /// <summary>
        /// Führt ein SQL - Statement aus.
        /// </summary>
        /// <param name="databaseType">The type of the database.</param>
        /// <param name="sqlStatement">Der SQL - Befehl mit Parametern indenfiziert durch ?Parametername.</param>
        /// <param name="parameters">Die Parameter zu den Tokens im SQL - Befehl.</param>
		/// <param name="commandTimeOut">Timeout</param>
        /// <returns>Database result code</returns>
        int ExecuteSql(GardatraDatabaseType databaseType, string sqlStatement, SqlParameter[] parameters = null, int commandTimeOut = 120);

        /// <summary>
        /// Findet ein Record mit bestimmten Suchkriterien
        /// </summary>
        /// <exception cref="DbException">Wenn keine Datenquelle gefunden wurde</exception>
        ReadOnlyDynamicClass FindRecord(GardatraDatabaseType databaseType, string tableName, CriteriaOperator criteria);

        /// <summary>
        /// Like FindRecord, but yields every record that matches the criteria.
        /// </summary>
        IEnumerable<ReadOnlyDynamicClass> FindRecords(GardatraDatabaseType databaseType, string tableName, CriteriaOperator criteria);

        /// <summary>
        /// Gibt den aktuell ausgewählten Datensatz einer Tabelle zurück, aber nur sofern die entsprechende Datenquelle geöfnent ist.
        /// </summary>
        /// <returns>gibt den aktuellen Datensatz anhand der aktuell registrierten Datenquellen zurück</returns>
        ReadOnlyDynamicClass GetCurrentRecord( int dataSourceId);
        /// <summary>
        /// Gibt den aktuell ausgewählten Datensatz einer Tabelle zurück, aber nur sofern die entsprechende Datenquelle geöfnent ist.
        /// </summary>
        /// <returns>gibt den aktuellen Datensatz anhand der aktuell registrierten Datenquellen zurück</returns>
        ReadOnlyDynamicClass GetCurrentRecord(string tableName);

        /// <summary>
        /// Returns connection details for an opened database type.
        /// </summary>
        IGardatraDatabaseSessionInfo GetDatabaseConnectionInfo(GardatraDatabaseType databaseType);

        /// <summary>
        /// Looks up a registered data source by its id.
        /// </summary>
        IGardatraDataSource GetDataSource(int dataSourceId);
        /// <summary>
        /// The caller picks T, and it has to match the type stored for that option.
        /// </summary>
        T GetDatasourceOption<T>(int datasourceId, DatasourceOption option);
        /// <summary>
        /// Liefert die passende Standard - Datenquelle einer Tabelle zurück
        /// </summary>
        /// <param name="tableName">Name der Tabelle</param>
        /// <returns>Gibt die Datenquelle zurück</returns>
        IGardatraDataSource GetDefaultDataSource(string tableName);

        /// <summary>
        /// Liefert die passende Standard - Datenquelle einer Tabelle zurück
        /// </summary>
        /// <param name="tableInfo">Name der Tabelle</param>
        /// <returns>Gibt die Datenquelle zurück</returns>
        IGardatraDataSource GetDefaultDataSource(TableInfo tableInfo);

        /// <summary>
        /// Liest einen Record einer Datenbank anhand der tableName und des recordId Parameters
        /// </summary>
        /// <exception cref="DataSourceException"></exception>
        /// <exception cref="RecordNotFoundException"></exception>
        ReadOnlyDynamicClass GetRecord(GardatraDatabaseType databaseType, string tableName, object recordId);
		/// <summary>
		/// Reads through an already registered data source instead of through the database type and
		/// table name.
		/// </summary>
		ReadOnlyDynamicClass GetRecord(int dataSourceId, object recordId);
		/// <summary>
		/// One overload counts by data source id and the other by table name.
		/// </summary>
		int GetRecordCount(int dataSourceId);
        int GetRecordCount(string tableName);

        /// <summary>
        /// This method initializes and connects to the specified database type (see <see cref="GardatraDatabaseType"/>).
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        /// <param name="connectionInfo">The connection info.</param>
        void InitDatabase(GardatraDatabaseType databaseType, ConnectionInfoBase connectionInfo);
		/// <summary>
		/// Opens a database from an adl file name instead of a connection info object.
		/// </summary>
		void InitDatabase(GardatraDatabaseType databaseType, string adlFileName);
		/// <summary>
		/// With loadDataSource false the source is only registered; sortingInfo may be null.
		/// </summary>
		IGardatraDataSource RegisterDataSource(GardatraDatabaseType databaseType, DataSourceInfo dataSourceInfo, SortingInfo sortingInfo = null, bool loadDataSource = false);

		/// <summary>
        /// Setzt den angegebenen Datensatz auf aktiv
        /// </summary>
        /// <param name="dataSourceId">Id der Datenquelle</param>
        /// <param name="recordId">Id des Recordws</param>
        void SetCurrentRecord(int dataSourceId, object recordId);

        /// <summary>
        /// Setzt den angegebenen Datensatz aktiv.
        /// </summary>
        /// <param name="tableName">Name der Tabelle</param>
        /// <param name="recordId">Id des Records</param>
        void SetCurrentRecord(string tableName, object recordId);
		/// <summary>
		/// Value is untyped, so it must match the type that GetDatasourceOption later reads back.
		/// </summary>
		void SetDatasourceOption(int datasourceId, DatasourceOption option, object value);
  
        /// <summary>
        /// datasourceIndex selects which registered source becomes the default view for the table.
        /// </summary>
        void SetDefaultViewDataSource(string tableName, int datasourceIndex);
		/// <summary>
		/// Returns whether the data source was removed.
		/// </summary>
		bool UnregisterDataSource(IGardatraDataSource dataSource);
		/// <summary>
		/// Erzeugt das SQL statement für den Filter (Where member).
		/// </summary>
		/// <param name="tableLogicalName">Tabellenname</param>
		/// <param name="ignoreReadOnlyRecords">Schreibgesch>tzte >berflssig</param>
		string GetSqlWhereStatement(string tableLogicalName, bool ignoreReadOnlyRecords, CriteriaOperator extraCriteriaOperator = null);
		/// <summary>
		/// Follows the relation route from currentRecord and returns filterTable records that match
		/// filter. Permission checks and inactive records are governed by ignorePermissions and
		/// scope.
		/// </summary>
		IEnumerable<ReadOnlyDynamicClass> FindRecordsFromRoute(ReadOnlyDynamicClass currentRecord, CriteriaOperator filter, TableInfo filterTable, RelationRoute route, bool ignorePermissions, DevExpress.Xpo.UnitOfWork unitOfWork, ValnoRo.Database.BusinessObjects.Data.InactiveScope scope);

		/// <summary>
		/// Passes a value change on to other data sources that show the same record.
		/// </summary>
		void SyncDataSourceValues(RecordValueChangedEventArgs recordValueChangedEventArgs);
		/// <summary>
		/// Refreshes other data sources after commitingDataSource has committed.
		/// </summary>
		void SyncDataSourceCommits(IGardatraDataSource commitingDataSource);
		IDataSearcher GetDataSearcher();
		/// <summary>
		/// Tells whether InitDatabase has opened a connection for this database type.
		/// </summary>
		bool IsDatabaseOpen(GardatraDatabaseType databaseType);
		#endregion
	}
}
