/*
 * Declares the COM contract for reading and editing the database schema: tables and fields
 * addressed by numeric id, by position index or by name, field metadata getters and setters,
 * indexes per table, and a list of relations. Table lookups take a table id, while field counts
 * and field lookups by index or name take the table's logical name. Field metadata is then read
 * and written by field id alone.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
	[ComVisible(true)]
	[Guid("8E60EEEF-8A20-4F07-8771-442A75FCBBE5")]
	public interface ISchemaBridge
	{
		int GetTableCount();
		int GetTableIdByIndex(int index);
		int GetTableIndexById(int tableId);
		int GetTableIdByLogicalName(String tableLogicalName);
		int GetTableIdByUserLevelName(String tableUserLevelName);
		String GetTableLogicalName(int tableId);
		String GetTableUserLevelName(int tableId);

		int GetTableSupportDefault(int tableId);
		int GetTableOptions(int tableId);


		/// <summary>
		/// Field enumeration is keyed by the table's logical name, unlike the table methods above,
		/// which take a table id.
		/// </summary>
		int GetFieldCount(String tableLogicalName);
		int GetFieldIdByIndex(String tableLogicalName, int index);
		int GetFieldIndexById(String tableLogicalName, int fieldId);
		int GetFieldIdByName(String tableLogicalName, String fieldName, bool autoresolveName);
		int GetFieldIdByLogicalName(String tableLogicalName, String fieldLogicalName);
		int GetFieldIdByUserLevelName(String tableLogicalName, String fieldUserLevelName);
		String GetFieldLogicalName(int fieldId);
		int GetFieldSize(int fieldId);
		String GetFieldUserLevelName(int fieldId);
		int GetFiledSequenceNumber(int fieldId);
		int GetFieldMembership(int fieldId);
		bool SetFieldMembership(int fieldId, int newMembership);
		String GetFieldDefaultValue(int fieldId);
		void SetFieldDefaultValue(int fieldId, String newDefaultValue);
		String GetFieldAutoValue(int fieldId);
		void SetFieldAutoValue(int fieldId, String newAutoValue);
		String GetFieldSelectionList(int fieldId);
		String GetFieldSelectionListCategoryField(int fieldId);
		String GetFieldInfoText(int fieldId);
		String GetFieldFormatMask(int fieldId);
		int GetFieldType(int fieldId);
		int GetFieldDbType(int fieldId);
		int GetFieldDefaultControlType(int fieldId);
		String GetVirtualFieldDef(int fieldId);

		int GetIndexIdByFieldId(int tableId, int fieldId);
		int GetIndexIdByIndex(int tableId, int fieldIndex);
		int GetIndexFieldId(int tableId, int indexId, int fieldNumber);
		int GetIndexCount(int tableId);

		/// <summary>
		/// CreateIndex takes up to five field ids and returns an int, while ModifyIndex takes the
		/// index id plus fields two through five only.
		/// </summary>
		int CreateIndex(int tableId, int fieldId1, int fieldId2, int fieldId3, int fieldId4, int fieldId5);
		bool ModifyIndex(int tableId, int indexId, int fieldId2, int fieldId3, int fieldId4, int fieldId5);
		bool DestroyIndex(int tableId, int indexId);
		bool IsSystemIndex(int tableId, String logicalColumnName);

		/// <summary>
		/// The relation calls form one group: each relation at an index exposes its table, foreign
		/// key, parent table and primary key through the getters below.
		/// </summary>
		bool BuildRelations();
		void CloseRelations();
		int GetRelationCount();
		int GetRelationTableId(int index);
		int GetRelationForeighKeyId(int index);
		int GetRelationParentTableId(int index);
		int GetRelationPrimaryKeyId(int index);
	}
}
