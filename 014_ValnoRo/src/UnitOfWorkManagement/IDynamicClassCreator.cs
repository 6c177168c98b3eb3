/*
 * Declares builders of XPO dynamic classes and dictionaries. The CreateDynamicClasses overloads
 * fill an XPDictionary for a session type, unit of work type or database type, given XPO and SQL
 * connection strings and, in the longer forms, server, database and login details. The other
 * members look up a table's class info by logical name, build a dictionary from a table or a view
 * with its key column and visible columns over an open SqlConnection, and dispose the creator.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ValnoRo.Database.Classes;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement
{
	public interface IDynamicClassCreator
	{
		void CreateDynamicClasses(XPDictionary dic, SessionType sessionType,
			string xpoConnectionString, string sqlConnectionString);

		void CreateDynamicClasses(XPDictionary dic, SessionType sessionType, 
			string xpoConnectionString, string sqlConnectionString, string serverName, string databaseName, string login, string password);

		void CreateDynamicClasses(XPDictionary dic, UnitOfWorkType unitOfWorkType, string xpoConnectionString, string sqlConnectionString);

		void CreateDynamicClasses(XPDictionary dic, UnitOfWorkType unitOfWorkType, 
			string xpoConnectionString, string sqlConnectionString, string serverName, string databaseName, string login, string password);

        void CreateDynamicClasses(XPDictionary dic, GardatraDatabaseType databaseType,
            string xpoConnectionString, string sqlConnectionString, string serverName, string databaseName, string login, string password);

		XPClassInfo GetTableClassInfo(string tableLogicalName, XPDictionary dic);

		void Dispose();

		XPDictionary CreateDictionaryFromTable(string tableName, string primaryKeyColumn, Type objectType,
			IEnumerable<DataSourceColumnInfo> visibleColumns, SqlConnection connection);

		XPDictionary CreateDictionaryFromView(string viewName, string primaryKeyColumn, Type objectType,
			IEnumerable<DataSourceColumnInfo> visibleColumns, SqlConnection connection);
	}
}
