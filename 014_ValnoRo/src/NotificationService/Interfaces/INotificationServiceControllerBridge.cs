using System;
using System.Collections.Generic;
using System.Data;
using ValnoRo.Database.Schema;
using ValnoRo.UserManagement;

namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Provides the notification service controller to the notification service plugin.
    /// </summary>
    public interface INotificationServiceControllerBridge
    {
        /// <summary>
        /// Returns a data table for a designated list of tables with datasources for filter expression editors.
        /// It contains all the fields of the tables plus the tables name of the field.
        /// </summary>
        /// <param name="tableLogicalNames">A list with the table logical names.</param>
        DataTable GetFilterDataTable(List<string> tableLogicalNames);


        /// <summary>
        /// Returns a data table for a designated list of tables with datasources for filter expression editors.
        /// This table contains also the reference tables of its child tables. Child Table-Fields get a
        /// dotted notation for the reference fields.
        /// </summary>
        DataTable GetFilterDataTableForChildTables(string parentTableLogicalName);

        /// <summary>
        /// Overload that lets the caller choose which field memberships are listed and whether each
        /// row carries its table name.
        /// </summary>
        DataTable GetFilterDataTable(List<string> tableLogicalNames, FieldMemberShipFlags flags, bool includeTableName);

        /// <summary>
        /// Executes a sql select statement and returns the result as a data table.
        /// </summary>
        DataTable GetPreviewDataTable(string sqlStatement);

        /// <summary>
        ///  Builds a sql select statement for the given filter runtime parameters.
        /// </summary>
        /// <param name="selectAllColumns">If TRUE, all columns of the selected table will be selected. Otherwise only the ID of this table will be selected.</param>
        string BuildNotificationSqlStatement(
            string selectedRecordTableLogicalName,
            List<int> keywordIDs,
            string freeFilterWhereStatement,
            string parkedQueryTableName,
            string noRecordWhereStatement,
            TimeSpan noRecordDuration,
            bool selectAllColumns);

        /// <summary>
        /// Builds a sql select statement for the given filter runtime parameters. Applies table permissions, forein group restrictions
        /// and adds join statements to reach the address of a record of any given route based on relations.
        /// </summary>
        /// <param name="selectedRecordTableLogicalName">The name of the base table of the select operation. This table must be the first or root table of the route.</param>
        /// <param name="keywordIDs">If the select operation should be restricted by keywords, the keyword list. The list cannot be null but it can be empty.</param>
        /// <param name="freeFilterWhereStatement">If additional filter criteria from the filter definition fields need to be honored. <null> or empty is allowed.</param>
        /// <param name="parkedQueryTableName">If the select operation should respect the selection of a parked query, the name of the parked query record list table.
        /// If the select operation should not respect any parked query records, set this parameter to null or to an empty string.</param>
        /// <param name="noRecordWhereStatement">If records of the selected table should be omitted if the table is one of the entity tables and there are records in the given data history table. If no such a no record statement should be applied, than set it to null or to an empty string.</param>
        /// <param name="noRecordDuration">If the no record statement should be used and a selected table is on of the entity tables, the start date of the duration.</param>
        /// <param name="selectAllColumns">If TRUE, all columns of the selected table will be selected. Otherwise only the ID of this table will be selected.</param>
        /// <param name="routeToAddress">The route from the selected record to the address record.</param>
        /// <param name="filterWhereStatementFromEventData">The filter statement from the event data, if there is any. <null> or empty if no such filter exists.</param>
        string BuildNotificationSqlStatement(
            string selectedRecordTableLogicalName,
            List<int> keywordIDs,
            string freeFilterWhereStatement,
            string parkedQueryTableName,
            string noRecordWhereStatement,
            TimeSpan noRecordDuration,
            bool selectAllColumns,
            RelationRoute routeToAddress,
            string filterWhereStatementFromEventData);
    }
}
