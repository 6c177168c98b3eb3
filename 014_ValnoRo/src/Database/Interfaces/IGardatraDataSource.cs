/*
 * Contract for a navigable data source. It raises events around saving, deleting, value changes,
 * sorting and reloading, and it sits in a tree of parent and child data sources. It keeps its
 * filter parts in a dictionary keyed by DataSourceFilterType. The current record and Position move
 * through the Move and SetCurrentRecord methods, and option values are read and written per
 * DatasourceOption.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.Classes;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Events.DataSource;
    using ValnoRo.GridControls.Classes;
    using SortingInfo = ValnoRo.Database.Classes.SortingInfo;
    using DevExpress.Data.Filtering;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Generische Datenquelle einer Suchdialoges
    /// </summary>
    public interface IGardatraDataSource : IDisposable
    {
        event BeforeDataSourceSavingEventHandler BeforeDataSourceSaving;

        event BeforeRecordDeletingEventHandler BeforeRecordDeleting;

        event DataSourceCommitedEventHandler DataSourceCommited;

        event RecordChangedEventHandler RecordChanged;

        event RecordCreatedEventHandler RecordCreated;

        event RecordCreationStatusEventHandler RecordCreationStatusChanged;

        event RecordDeletedEventHandler RecordDeleted;

        event RecordResetEventHandler RecordReset;

        /// <summary>
        /// SortOrderChanged and SortingInfoChanged share one delegate type, so both deliver
        /// SortOrderChangeEventArgs.
        /// </summary>
        event SortOrderChangedEventHandler SortOrderChanged;

        event SortOrderChangedEventHandler SortingInfoChanged;

        event RecordValueChangedEventHandler ValueChanged;

        event BeforeDataSourceReloadingEventHandler BeforeReloading;
        event DataSourceReloadedEventHandler Reloaded;

        /// <summary>
        /// AddChildDataSource and RemoveChildDataSource change this set, and ParentDataSource
        /// points the other way.
        /// </summary>
        IEnumerable<IGardatraDataSource> ChildDataSources { get; }

        DataSourceCollectionType CollectionType { get; }

        ReadOnlyDynamicClass CurrentRecord { get; }

        GardatraDatabaseType DatabaseType { get; }

        int DataSourceId { get; }

        CriteriaOperator Filter { get; }

        string FilterCriteriaTemplate { get; set; }

        /// <summary>
        /// Holds one CriteriaOperator per DataSourceFilterType; Filter is exposed separately as a
        /// single CriteriaOperator.
        /// </summary>
        Dictionary<DataSourceFilterType, CriteriaOperator> Filters { get; }

        List<ForeignKeyCreationDefinition> ForeignKeyCreationDefinitions { get; }

        object InnerDataSource { get; }

        IGardatraDataSource ParentDataSource { get; }

        object ParentRecordId { get; set; }

        int Position { get; set; }

        object RecordId { get; }

        string RelationFieldName { get; }

        IGardatraDatabaseSession Session { get; set; }

        SortingInfo SortingInfo { get; }

        string TableName { get; }

        bool CurrentRecordIsNew { get; }

        void AddChildDataSource(IGardatraDataSource dataSource);
        void ApplySorting(SortingInfo sortingInfo);

        void SetSortOrder(string sortOrder, bool sortDescending);

        void Commit();
        DynamicClass CreateNewRecord();

        void DeleteRecord(ReadOnlyDynamicClass record);
        void DeleteRecord(object recordId);
        ReadOnlyDynamicClass FindRecord(CriteriaOperator criteria);

        IEnumerable<ReadOnlyDynamicClass> FindRecords(CriteriaOperator criteria);

        /// <summary>
        /// The caller chooses T for the option's value, while SetDatasourceOption accepts the value
        /// as a plain object.
        /// </summary>
        T GetDatasourceOption<T>(DatasourceOption option);

        /// <summary>
        /// SaveDatasourceOptions and RestoreDatasourceOptions share a Guid key; the restore call
        /// also takes clearSavedOptions and returns bool.
        /// </summary>
        void SaveDatasourceOptions(Guid key);

        bool RestoreDatasourceOptions(Guid key, bool clearSavedOptions);

        ReadOnlyDynamicClass GetRecord(object recordId);

        int GetRecordCount();

        /// <summary>
        /// GetRecordDataSourceIndex maps an id to an index, and GetRecordIdByIndex maps back.
        /// </summary>
        int GetRecordDataSourceIndex(object id);

        object GetRecordIdByIndex(int index);

        /// <summary>
        /// keepCurrentRecord defaults to false in both Reload overloads; the second overload also
        /// takes new filter criteria.
        /// </summary>
        void Reload(bool keepCurrentRecord = false);

        void Reload(CriteriaOperator newFilterCriteria, bool keepCurrentRecord = false);

        void ReloadRecord(object recordId);

        void RemoveChildDataSource(IGardatraDataSource dataSource);

        void SetCurrentParentRecord(object recordId);

        void SetCurrentRecord(object id);

        void SetDatasourceOption(DatasourceOption option, object value);

        void SetDatasourceOptions(DatasourceOption[] options, object value);

        void UpdateChildDataSources();

        /// <summary>
        /// MoveFirst, MoveNext, MovePrevious and MoveLast each return bool.
        /// </summary>
        bool MoveFirst();

        bool MoveNext();

        bool MovePrevious();

        bool MoveLast();

        /// <summary>
        /// A settable switch, separate from the keepCurrentRecord argument of Reload.
        /// </summary>
        bool KeepCurrentRecordInChildDataSourcesToo { get; set; }
    }
}
