using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo.GridControls.Classes;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Events.DataSource;
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.Interfaces {
	/// <summary>
	/// View model for the records currently shown and the saving of their data sources.
	/// </summary>
	public interface IDatabaseViewModel {
		#region Events
		event BeforeDataSourceSavingEventHandler BeforeDataSourceSaving;
		event AfterDataSourceSavingEventHandler AfterDataSourceSaving;
		event RecordChangingEventHandler RecordChanging;
		event RecordValueChangedEventHandler ValueChanged;
		/// <summary>
		/// Raised when a data source finds a duplicate record.
		/// </summary>
		event DataSourceDoubletEventHandler DataSourceDoubletEvent;
		#endregion

		#region Properties
		IEnumerable<ICurrentViewData> CurrentViewRecords { get;  }
		#endregion

		#region Methods
		/// <summary>
		/// With reload true, the record is read again instead of taken from the cache.
		/// </summary>
		ICurrentViewData GetViewRecord(int dataSourceId, bool reload = false);
		ICurrentViewData GetViewRecord(TableInfo table, bool reload = false);
		void ReloadViewRecord(IGardatraDataSource dataSource);
		/// <summary>
		/// Returns false when the save does not go through.
		/// </summary>
		bool Save(IGardatraDataSource dataSource);
		bool SaveAll();
		void SetCurrentRecord(int dataSourceId, object recordId);
		void SetDataSourceOptions(IGardatraDataSource dataSource, DatasourceOption option, bool isActive);
		#endregion
	}

	/// <summary>
	/// Internal extension for grid data sources and query toggles.
	/// </summary>
	public interface IDatabaseViewModelIntern : IDatabaseViewModel {

		BindingList<IGardatraDataSource> GridDataSources { get; }

		/// <summary>
		/// Links the child data source to the parent's current record.
		/// </summary>
		void CreateParentChildRelation(IGardatraDataSource parent, IGardatraDataSource child);
        /// <summary>
        /// Registiert Datasourcen die vom Grid verwendet werden
        /// </summary>
		IGardatraDataSource RegisterGridDataSource(DataSourceInfo dataSourceInfo);
		/// <summary>
		/// With the flag set, only potential addresses are shown.
		/// </summary>
		void TogglePotentialAddresses(bool onlyPotentialAddresses);
		void ToggleQuery(bool queryActive);

		/// <summary>
		/// TurnQueryOn and TurnQueryOff set the state directly, unlike ToggleQuery.
		/// </summary>
		void TurnQueryOn();
		void TurnQueryOff();

		void ToggleViewAddressHierarchy();
		/// <summary>
		/// Gibt die Datenquelle des Grids die als erstes referenziert wird wieder frei und schließt
		/// die Verbindung, sofern noch andere referenzen auf die Quelle vorhanden sind wird, die Datenquelle erneut geladen
		/// </summary>
		/// <param name="dataSourceId">Id der Datenquelle</param>
		/// <returns>gibt true zurück wenn der Record Unregistriert wude</returns>
		bool UnregisterGridDataSource(int dataSourceId);
		/// <summary>
		/// With recordId null, the value is set on the current record.
		/// </summary>
		void SetCellValue(IGardatraDataSource dataSource, string fieldName, object value, object recordId = null);
		/// <summary>
		/// Returns false when the data source cannot be committed.
		/// </summary>
		bool CommitDataSource(int dataSourceId);

	}



}
