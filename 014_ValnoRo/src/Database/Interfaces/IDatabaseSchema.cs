/*
 * Declares the schema layer over tables and fields. It covers lookup of TableInfo and FieldInfo by
 * physical name, logical name or ID, and queries on field size, keys and nullability. It also
 * covers navigation between parent and child tables and relation routes, and edits to the schema
 * such as tables, fields, calc fields and indexes. A settable GardatraUnitOfWork is exposed beside
 * these members, and one GetUniqueConstraints overload takes a unit of work explicitly instead.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using ValnoRo.Database.Classes;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces.Schema;
using ValnoRo.Database.Schema;
using ValnoRo.UnitOfWorkManagement;
using Gardatra.DataAccessLayer.Schema.Fields;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Database.Interfaces {
    public interface IDatabaseSchema {

		/// <summary>
		/// Settable, so a caller can replace the unit of work the schema exposes.
		/// </summary>
		GardatraUnitOfWork UnitOfWork { get; set; }

        #region TableInfo-Related Methods
		/// <summary>
		/// Tables can be found by three keys: name, logical name and numeric ID.
		/// </summary>
		TableInfo GetTableByName(string name);
        TableInfo GetTableByLogicalName(string name);
        TableInfo GetTableById(int tableId);
		#endregion

        #region FieldInfo-Related Methods
		/// <summary>
		/// The overloads add autoResolveName and then checkColumnExists one at a time. Each set
		/// exists once for a TableInfo and once for a table name string.
		/// </summary>
		FieldInfo GetFieldByName(TableInfo table, string fieldName);
		FieldInfo GetFieldByName(TableInfo table, string fieldName, bool autoResolveName);
		FieldInfo GetFieldByName(TableInfo table, string fieldName, bool autoResolveName, bool checkColumnExists);
		FieldInfo GetFieldByName(string tableName, string fieldName);
		FieldInfo GetFieldByName(string tableName, string fieldName, bool autoResolveName);		
        FieldInfo GetFieldByName(string tableName, string fieldName, bool autoResolveName, bool checkColumnExists);		
        FieldInfo GetFieldById(int fieldId);
        /// <summary>
        /// Lookup by logical name is kept separate from the GetFieldByName overloads.
        /// </summary>
        FieldInfo GetFieldByLogicalName(TableInfo table, string fieldName);
        FieldInfo GetFieldByLogicalName(string tableName, string fieldName);
        /// <summary>
        /// Size and numeric precision are asked by table and field name strings and come back as
        /// int.
        /// </summary>
        int GetFieldSize (string tableName, string fieldName);
        int GetFieldNumericPrecision(string tableName, string fieldName);
		/// <summary>
		/// checking if the field is database primary key
		/// </summary>
		bool GetFieldIsPrimaryKey(string tableName, string fieldName);
		/// <summary>
		/// checking if the field is database autoincrement field
		/// </summary>
		bool GetFieldIsAutoIncrement(string tableName, string fieldName);
		/// <summary>
		/// checking if the field allow NULL values
		/// </summary>
		bool GetFieldAllowNullValues(string tableName, string fieldName);
        #endregion

        /// <summary>
        /// Takes a TableInfo, an XPO XPMemberInfo and a logical field name, and returns an
        /// XPMemberInfo.
        /// </summary>
        DevExpress.Xpo.Metadata.XPMemberInfo GetXpoPropertyNameMemberInfo(TableInfo table, XPMemberInfo memberInfo, string fieldLogicalName);
		CriteriaOperator GetFilter();
		/// <summary>
		/// Unlike the parameterless overload above, this one is narrowed by a TableScope.
		/// </summary>
		CriteriaOperator GetFilter(TableScope tableScope);
		List<TableInfo> GetTables();
		/// <summary>
		/// Field names are requested per table and field type, while table names are requested per
		/// table type only.
		/// </summary>
		string GetNextFreeLogicalTableName(TableType tableType);
        string GetNextFreeLogicalFieldName(TableInfo table, FieldType fieldType);
		FieldInfo GetBlockingInfo(TableInfo table, FieldMemberShipExt blockingMode);

	    string GetFieldDisplayName(string tableLogicalName, string fieldLogicalName);
		string GetTableDisplayName(string tableLogicalName);

		/// <summary>
		/// Gets all unique constraints for this table
		/// </summary>
		IUniqueConstraints GetUniqueConstraints(TableInfo table);
		IUniqueConstraints GetUniqueConstraints(TableInfo table, GardatraUnitOfWork unitOfWork);
		IEnumerable<FieldInfo> GetAvailableUniqueConstraintFields(TableInfo table);
	    FieldInfo GetNewApOmProductField();

		// Methods that give back relation stuff
		IEnumerable<TableInfo> GetParentTables (TableInfo table);
		/// <summary>
		/// Each direction has a plain variant and an All variant, both taking just the table.
		/// </summary>
		IEnumerable<TableInfo> GetAllParentTables(TableInfo table);
		IEnumerable<TableInfo> GetChildTables(TableInfo table);
		IEnumerable<TableInfo> GetAllChildTables(TableInfo table);
		TableInfo GetSuperIdParentTable(TableInfo table);
		IEnumerable<TableInfo> GetSuperIdChildTables(TableInfo table);
		IEnumerable<FieldInfo> GetChildFields(TableInfo table);
		IEnumerable<FieldInfo> GetParentFields(TableInfo table);
		IEnumerable<FieldInfo> GetDependentCalcFields(TableInfo table);

		/// <summary>
		/// Three overloads: a RelationRouteType filter defaulting to All; a caller-supplied
		/// FieldInfo list passed as cachedFieldsCollection; and takeGfkFieldsToo with a maxDeep
		/// limit.
		/// </summary>
		IEnumerable<RelationRoute> GetRelationRoutes(TableInfo fromTable, TableInfo toTable, RelationRouteType relationRouteTypes = RelationRouteType.All);
        IEnumerable<RelationRoute> GetRelationRoutes(TableInfo fromTable, TableInfo toTable, List<FieldInfo> cachedFieldsCollection, RelationRouteType relationRouteTypes = RelationRouteType.All);
        IEnumerable<RelationRoute> GetRelationRoutes(TableInfo fromTable, TableInfo toTable, bool takeGfkFieldsToo, int maxDeep, RelationRouteType relationRouteType = RelationRouteType.All);

        // Methods for creating tables and fields
        TableInfo CreateTable(string userLevelName, TableType tableType, TableInfo parentTable);
        /// <summary>
        /// Same as the overload above but with no parent table.
        /// </summary>
        TableInfo CreateTable(string userLevelName, TableType tableType);
        /// <summary>
        /// These overloads add a parent table and then a ReplicationType in turn.
        /// </summary>
        FieldInfo CreateField(FieldDefinition fieldDefinition, TableInfo table);
        FieldInfo CreateField(FieldDefinition fieldDefinition, TableInfo table, TableInfo parentTable);
        FieldInfo CreateField(FieldDefinition fieldDefinition, TableInfo table, TableInfo parentTable, ReplicationType replicationType);
        /// <summary>
        /// A virtual field needs only its table and no FieldDefinition.
        /// </summary>
        FieldInfo CreateVirtualField(TableInfo table);

        // Methods for deleting tables and fields
        void DeleteTable(TableInfo table);
        void DeleteField(FieldInfo field);

        // Methods for renaming tables and fields
        void RenameTable(TableInfo table, string newDisplayName);
        void RenameField(FieldInfo field, string newDisplayName);

        // Methods for moving fields
        bool MoveField(FieldInfo field, bool down);

        // Methods for Calcfields only
        void RefreshCalcField(FieldInfo fieldInfo, string calcExpression);
        /// <summary>
        /// createFieldOnly and createFunctionOnly both default to false.
        /// </summary>
        void RefreshCalcField(FieldInfo fieldInfo, string calcExpression, ReplicationType replicationType, bool createFieldOnly = false, bool createFunctionOnly = false);
        /// <summary>
        /// Returns SQL text for a formula string evaluated against one integer record ID.
        /// </summary>
        string GetCalcFieldSql(FieldInfo fieldInfo, string formulaString, int recordId); 
    
        void SynchronizeFieldInfos(string sourceTableName, string destinationTableName);
        void ClearTableInfoCache();

	    /// <summary>
	    /// command defaults to null, so callers can pass an existing SqlCommand or none.
	    /// </summary>
	    void RebuildOnDeleteTrigger(string tableName, SqlCommand command = null);

	    /// <summary>
	    /// Indexes are created from IndexFieldInfo lists and then addressed by an integer index ID,
	    /// and ModifyIndex replaces the field list for that ID.
	    /// </summary>
	    bool CreateIndex( IEnumerable<IndexFieldInfo> fields, bool systemIndex, bool nonClustered );
		bool ModifyIndex( int indexId, IEnumerable<IndexFieldInfo> fields, bool systemIndex, bool nonClustered );
		/// <summary>
		/// Removal needs both the table ID and the index ID.
		/// </summary>
		bool DestroyIndex( int tableId, int indexId );
	    bool ExistsSystemIndex( int tableId, int fieldId );
        int GetIndexId( FieldInfo fieldInfo );
        IEnumerable<IndexFieldInfo> GetIndexFields( int indexId );
        bool PhysicalIndexExists( FieldInfo fieldInfo, bool systemIndex, bool descendingSort );
        IndexType GetIndexType(FieldInfo field);
        string GetIndexName(FieldInfo field);
        bool IsIndexedField(FieldInfo field);
        Dictionary<string, bool> GetIndexDefinition(FieldInfo field);

		/// <summary>
		/// Dispose is declared here directly and the interface does not inherit IDisposable, so a
		/// using statement on an IDatabaseSchema variable will not compile.
		/// </summary>
		void Dispose();

	    /// <summary>
	    /// The snapshot job is started per database type.
	    /// </summary>
	    void StartReplicationSnapshotJob( GardatraDatabaseType databaseType );
	}
}
