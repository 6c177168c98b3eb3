/*
 * Copies a table from an OLE DB source into the same-named table of the application's default SQL
 * Server database, replacing the rows already there inside one transaction. DBLayer hides which of
 * two providers is in use, OLE DB (labelled Access2000) or SQL Server, behind one abstract
 * surface. That surface creates commands, data adapters and command builders with
 * provider-specific identifier quoting, and lists base-table names. Callers obtain a concrete
 * layer only through the two Create factories, which pick a private nested implementation from an
 * enum value or from the runtime type of an existing connection.
 */
using System;
using System.Windows.Forms;

namespace Gardatra.APUtil
{
		/// <summary>
		/// AutoDual exposes the members to both early- and late-bound COM clients under this ProgId
		/// and fixed GUID. Registered clients find the class by these values.
		/// </summary>
		[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
		System.Runtime.InteropServices.ProgId("Gardatra.APUtil.XpoFilter"),
		System.Runtime.InteropServices.Guid("C403309D-915A-4742-BC68-F66ED9610B42")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ImportTableHelper : IImportTableHelper
	{

		/// <summary>
		/// Returns true only after the commit. An invalid table name, a null reader or any
		/// exception gives false.
		/// </summary>
		public bool ImportTable(string sourceConnectionString, string tableName)
		{
			try
			{
				// The name is pasted into the SELECT and DELETE text and used as the bulk-copy
				// target, so only word characters, dots and square brackets are accepted.
				if (!IsValidTableName(tableName))
					return false;

				string destinationConnectionString = ValnoRo.GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ConnectionString;

				using (System.Data.OleDb.OleDbConnection oleDbConn = new System.Data.OleDb.OleDbConnection(sourceConnectionString))
				{
					oleDbConn.Open();
					System.Data.OleDb.OleDbCommand oleDbCmd = new System.Data.OleDb.OleDbCommand(
						String.Format("SELECT * FROM {0}", tableName), oleDbConn);
					using (System.Data.OleDb.OleDbDataReader oleDbReader = oleDbCmd.ExecuteReader())
					{
						using (System.Data.SqlClient.SqlConnection sqlDbConn = new System.Data.SqlClient.SqlConnection(destinationConnectionString))
						{
							sqlDbConn.Open();
							System.Data.SqlClient.SqlTransaction sqlTransaction = sqlDbConn.BeginTransaction();
							System.Data.SqlClient.SqlCommand sqlDbCmd = new System.Data.SqlClient.SqlCommand(
								String.Format("DELETE FROM {0}", tableName), sqlDbConn, sqlTransaction);
							// Existing destination rows are deleted before the copy inside one
							// transaction with it, so a failed bulk copy leaves the rows in place.
							sqlDbCmd.ExecuteNonQuery();

							// Bulk copy uses the connection and transaction that ran the DELETE.
							using (System.Data.SqlClient.SqlBulkCopy bulkCopy = new System.Data.SqlClient.SqlBulkCopy(sqlDbConn, System.Data.SqlClient.SqlBulkCopyOptions.Default, sqlTransaction))
							{
								// Once any mapping exists, SqlBulkCopy copies only the mapped
								// columns. So only PortoKey and AdrId are transferred, matched by
								// name.
								bulkCopy.ColumnMappings.Add("PortoKey", "PortoKey");
								bulkCopy.ColumnMappings.Add("AdrId", "AdrId");
								bulkCopy.DestinationTableName = tableName;

								// The commit happens only here. Leaving the block without it ends
								// with the uncommitted transaction rolled back when the connection
								// is disposed, so the deleted rows come back.
								if (oleDbReader != null)
								{
									bulkCopy.WriteToServer(oleDbReader);
									sqlTransaction.Commit();
									return true;
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Errors are written to the console and the method falls through to return false.
				Console.WriteLine(e.Message);
			}
			return false;
		}

		private static bool IsValidTableName(string tableName)
		{
			// "dbo.[Orders]" passes, but "Orders; DROP" fails on the space and the semicolon. Null
			// or empty names fail before the regex runs.
			return !String.IsNullOrEmpty(tableName) &&
				System.Text.RegularExpressions.Regex.IsMatch(tableName, @"^[\w\.\[\]]+$");
		}
	}


	public abstract class DBLayer
	{
		/// <summary>
		/// Gives <b>type</b> of database used
		/// </summary>
		public readonly DBType type;

		/// <summary>
		/// Each nested implementation fixes this value in its constructor, so type always tells
		/// which provider the layer wraps.
		/// </summary>
		public enum DBType
		{
			Access2000,
			SQLServer
		}

		/// <summary>
		/// return associated IDbConnection
		/// </summary>
		public abstract System.Data.IDbConnection Connection { get; }

		public abstract System.Data.IDbCommand CreateCommand(string commandString);

		public abstract System.Data.Common.DbDataAdapter CreateAdapter(System.Data.IDbCommand SelectCommand);

		/// <summary>
		/// The command is created on this layer's own connection before being wrapped in an
		/// adapter.
		/// </summary>
		public System.Data.Common.DbDataAdapter CreateAdapter(string SelectCommand)
		{
			return CreateAdapter(CreateCommand(SelectCommand));
		}

		/// <summary>Creates and returns a new DbCommandBuilder object instance.</summary>
		/// <returns>A new DbCommandBuilder object instance.</returns>
		/// <remarks>class System.Data.OleDb.OleDbCommandBuilder did not implement the abstract base class method System.Data.Common.DbCommandBuilder.CreateObject at System.Data.OleDb.OleDbCommandBuilder.CreateObject()
		/// at System.Data.Common.DbCommandBuilder..ctor()
		/// at System.Data.OleDb.OleDbCommandBuilder..ctor()
		/// https://connect.microsoft.com/VisualStudio/feedback/details/533141/run-time-bug-oledbcommandbuilder-does-not-derive</remarks>
		public abstract object AddCommandBuilder(System.Data.Common.DbDataAdapter dataAdapter);

		/// <summary>
		/// Reads the TABLE_NAME column of each schema row. SQL Server results come back sorted by
		/// name, while the OLE DB rows keep the provider's order.
		/// </summary>
		public System.Collections.Specialized.StringCollection Tables()
		{
			System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();

			foreach (System.Data.DataRowView r in ((System.ComponentModel.IListSource)TableSchema()).GetList())
				sc.Add(r["TABLE_NAME"] as String);

			return sc;
		}

		protected abstract System.Data.DataTable TableSchema();

		private DBLayer() { }

		protected DBLayer(DBType type) { this.type = type; }
		/// <summary>
		/// Create a concrete implementation of this class
		/// </summary>
		/// <param name="type"></param>
		/// <param name="connectionString"></param>
		/// <returns></returns>
		public static DBLayer Create(DBType type, string connectionString)
		{
			// An enum value outside the two cases gives null.
			switch (type)
			{
				case DBType.Access2000: return new DBLayerAccess(connectionString);
				case DBType.SQLServer: return new DBLayerSQL(connectionString);
			}

			return null;
		}

		public static DBLayer Create(System.Data.IDbConnection conn)
		{

			// The given connection is stored and used directly, not copied. Connection types other
			// than these two give null.
			if (conn is System.Data.OleDb.OleDbConnection)
				return new DBLayerAccess((System.Data.OleDb.OleDbConnection)conn);
			if (conn is System.Data.SqlClient.SqlConnection)
				return new DBLayerSQL((System.Data.SqlClient.SqlConnection)conn);

			return null;
		}

		/// <summary>
		/// Concrete implementation for Access
		/// </summary>
		private class DBLayerAccess : DBLayer
		{
			public System.Data.OleDb.OleDbConnection conn;
			public DBLayerAccess(string connectionString) : base(DBType.Access2000) { conn = new System.Data.OleDb.OleDbConnection(connectionString); }
			public DBLayerAccess(System.Data.OleDb.OleDbConnection connection) : base(DBType.Access2000) { conn = connection; }

			public override System.Data.IDbConnection Connection
			{
				get { return conn; }
			}

			public override System.Data.IDbCommand CreateCommand(string commandString)
			{
				return new System.Data.OleDb.OleDbCommand(commandString, conn);
			}

			public override System.Data.Common.DbDataAdapter CreateAdapter(System.Data.IDbCommand SelectCommand)
			{
				return new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)SelectCommand);
			}

			/// <summary>Creates and returns a new DbCommandBuilder object instance.</summary>
			/// <returns>A new DbCommandBuilder object instance.</returns>
			public override object AddCommandBuilder(System.Data.Common.DbDataAdapter dataAdapter)
			{
				// The OLE DB layer quotes identifiers with backquotes, while the SQL Server layer
				// uses square brackets. The builder is returned as object, so callers cast it
				// themselves.
				return new System.Data.OleDb.OleDbCommandBuilder((System.Data.OleDb.OleDbDataAdapter)dataAdapter)
				{
					QuotePrefix = "`",
					QuoteSuffix = "`"
				};
			}

			protected override System.Data.DataTable TableSchema()
			{
				// The restrictions are catalog, schema, table name and table type. Only the type
				// is fixed, to "TABLE", which leaves out views and system tables. The connection
				// must already be open for this call.
				return conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
			}
		}


		/// <summary>
		/// Concrete implementation for SQL
		/// </summary>
		private class DBLayerSQL : DBLayer
		{
			public System.Data.SqlClient.SqlConnection conn;
			public DBLayerSQL(string connectionString) : base(DBType.SQLServer) { conn = new System.Data.SqlClient.SqlConnection(connectionString); }
			public DBLayerSQL(System.Data.SqlClient.SqlConnection connection) : base(DBType.SQLServer) { conn = connection; }

			public override System.Data.IDbConnection Connection
			{
				get { return conn; }
			}

			public override System.Data.IDbCommand CreateCommand(string commandString)
			{
				return new System.Data.SqlClient.SqlCommand(commandString, conn);
			}

			public override System.Data.Common.DbDataAdapter CreateAdapter(System.Data.IDbCommand SelectCommand)
			{
				return new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)SelectCommand);
			}

			/// <summary>Creates and returns a new DbCommandBuilder object instance.</summary>
			/// <returns>A new DbCommandBuilder object instance.</returns>
			public override object AddCommandBuilder(System.Data.Common.DbDataAdapter dataAdapter)
			{
				return new System.Data.SqlClient.SqlCommandBuilder((System.Data.SqlClient.SqlDataAdapter)dataAdapter)
				{
					QuotePrefix = "[",
					QuoteSuffix = "]"
				};
			}

			protected override System.Data.DataTable TableSchema()
			{
				System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(
				  "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE (TABLE_TYPE = 'BASE TABLE') ORDER BY TABLE_NAME",
				  conn);
				System.Data.DataTable dt = new System.Data.DataTable();
				// Fill opens the connection if it is closed and restores its previous state
				// afterwards.
				da.Fill(dt);
				return dt;
			}
		}
	}
}
