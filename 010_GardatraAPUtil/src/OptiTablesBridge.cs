/*
 * Wraps two Access databases for COM clients through the ACE OLE DB provider. One is a work
 * database with the PortoAdressen, Packliste and Result tables; the other holds the
 * PlzToLeitbereich lookup table. Each connection is only built by its Open method and is opened
 * lazily by the calls that query it, while the recordset helpers close it again after each load or
 * delete. Rows are read through PlzOptiRecordset, which copies a whole table into a DataTable in a
 * chosen order and moves a row cursor over it, while inserts go straight to the connection as
 * parameterized SQL. Callers open the database, create or open a table, add or navigate rows, then
 * close the table and the database, and most failures are logged and swallowed so callers get
 * empty strings, false or zero.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Gardatra.APUtil.Interfaces;
using ValnoRo;
using ValnoRo.Utilities;

namespace Gardatra.APUtil
{
	/// <summary>
	/// Registered for COM under this ProgId with no generated class interface, so clients reach it
	/// through IOptiTablesBridge.
	/// </summary>
	[ProgId("Gardatra.APUtil.OptiTablesBridge")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class OptiTablesBridge : IOptiTablesBridge
	{
		/// <summary>
		/// Connection to the PLZ-to-Leitbereich database; it is set by OpenLeitbereichDatabase and
		/// shared by both lookup recordsets and PlzRangeFromLb.
		/// </summary>
		private OleDbConnection _connLeitbereich;
		/// <summary>
		/// Connection to the work database that most query methods go through, so OpenDatabase must
		/// have created it first.
		/// </summary>
		private OleDbConnection _connOptiTable;
		/// <summary>
		/// Holds the loaded PortoAdressen rows and the cursor used by the PortoInfo navigation and
		/// marker methods.
		/// </summary>
		private PlzOptiRecordset _portoInfoRs;
		/// <summary>
		/// For Packliste and Result the recordset only marks the table as opened; the Add methods
		/// check it and then insert directly through the connection.
		/// </summary>
		private PlzOptiRecordset _portoPacklistRs;
		private PlzOptiRecordset _portoResultRs;
		/// <summary>
		/// Two recordsets over the same PlzToLeitbereich table, one sorted by Leitbereich and one
		/// by PLZ, so lookups in each direction keep their own cursor.
		/// </summary>
		private PlzOptiRecordset _lbToPlzRec;
		private PlzOptiRecordset _pLZToLbRec;

		public OptiTablesBridge()
		{
			GardatraMain.Logger.Debug("Constructor of OptiTablesBridge");
		}

		#region Common Database

		/// <summary>
		/// Joins the non-null values of one column into a comma list for an SQL IN clause, e.g.
		/// values 10115, NULL, 10117 give "10115,10117". No rows give an empty string, and on error
		/// the values read so far are still returned.
		/// </summary>
		public string BuildWhereIn(string selectSql, string fieldName)
		{
      var sb = new StringBuilder();
			try
			{
				this.OpenConnection();
				var cmd = new OleDbCommand(selectSql, this._connOptiTable);
				using (var reader = cmd.ExecuteReader())
				{
					int ordPlz = reader.GetOrdinal(fieldName);
					while (reader.Read())
					{
						if (!reader.IsDBNull(ordPlz))
						{
							var value = reader.GetValue(ordPlz);
							sb.Append(value);
							sb.Append(",");
						}
					}
				}
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in OptiTablesBridge.BuildWhereIn('" + selectSql + "')", ex);
			}
			// Removes the separator left after the last value.
			return sb.ToString().TrimEnd(',');
		}

		/// <summary>
		/// Setting the field to null means OpenDatabase must run again before any further query on
		/// the work database.
		/// </summary>
		public void CloseDatabase()
		{
			if (this._connOptiTable != null)
			{
				this._connOptiTable.Close();
				this._connOptiTable.Dispose();
				this._connOptiTable = null;
			}
		}

		public void CreateDatabase(string fileName)
		{
			// A new work database is a copy of this template below the system path.
			string fileDir = Path.Combine(GardatraMain.SystemPath, @"PlzFiles\DPortoEmpty.mdb");
			try
			{
				string dir = Path.GetDirectoryName(fileName);
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}
				// Overwrite is true, so an existing database at fileName is replaced; any error is
				// logged only.
				File.Copy(fileDir, fileName, true);
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in OptiTablesBridge.CreateDatabase('" + fileName + "')", ex);
			}
		}

		/// <summary>
		/// Deletes the rows whose ID is among the first count rows of the subquery; the table name
		/// and count are put into the SQL text, and the table needs an ID column.
		/// </summary>
		public void DeleteTopRecords(int count, string tableName)
		{
			var delSql = $@"DELETE FROM {tableName} 
WHERE ID in (SELECT TOP {count} ID FROM {tableName})";
			this.ExecuteSql(delSql);
		}

		/// <summary>
		/// Any error, such as a CREATE for a table that already exists, is logged and not passed
		/// on, so the create and rename methods report nothing to callers.
		/// </summary>
		public void ExecuteSql(string sqlString)
		{
			try
			{
				this.OpenConnection();
				var cmd = new OleDbCommand(sqlString, this._connOptiTable);
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in OptiTablesBridge.ExecuteSql('" + sqlString + "')", ex);
			}
		}

		/// <summary>
		/// Probes for a table by counting its rows: any exception, whether the table is missing or
		/// the connection cannot open, yields false.
		/// </summary>
		public bool ExistTable(string tableName)
		{
			string sqlString = "SELECT COUNT(*) FROM " + tableName;
			try
			{
				this.OpenConnection();
				var cmd = new OleDbCommand(sqlString, this._connOptiTable);
				cmd.ExecuteScalar();
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Counts by the Id column, so the table must have one; where is appended verbatim as the
		/// condition. Errors give 0, which callers cannot tell from an empty table.
		/// </summary>
		public int GetRecordCount(string tableName, string where)
		{
			string delSql = "SELECT Count(Id) FROM " + tableName;
			if (!string.IsNullOrEmpty(where))
			{
				delSql += " WHERE " + where;
			}
			try
			{
				var cmd = new OleDbCommand(delSql, this._connOptiTable);
				this.OpenConnection();
				return Convert.ToInt32(cmd.ExecuteScalar());
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in OptiTablesBridge.GetRecordCount", ex);
			}
			return 0;
		}

		#endregion

		#region PortoInfoDB

		/// <summary>
		/// Opens lazily because the recordsets close this shared connection after each load, so
		/// later queries re-open it here.
		/// </summary>
		private void OpenConnection()
		{
			if (this._connOptiTable.State == ConnectionState.Closed)
			{
				this._connOptiTable.Open();
			}
		}

		/// <summary>
		/// Only builds the connection object and nothing is opened until the first query. If the
		/// Office platform check fails, the field keeps its previous value.
		/// </summary>
		public void OpenDatabase(string fileName)
		{
			if (!OfficeVersionUtility.CheckOfficePlatform())
			{
				return;
			}
			string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;data source=" + fileName;
			this._connOptiTable = new OleDbConnection(connectionString);
		}

		public void PacklisteAdd(string palDelStyle, int paletteNumber, byte boxDelStyle, string vkzString, string bundart, int boxnummer, string fromPlz, string toPlz, int lettersInBox, int cumulativeSum)
		{
			// Without PacklisteOpen the call does nothing.
			if (this._portoPacklistRs == null)
				return;

				try
				{
          // Using parameters to avoid string concatenation and potential SQL injection
					var cmd = new OleDbCommand("INSERT INTO Packliste\r\n" +
																						"(Palette, PalNummer, BoxDelStyle, VKZ, Bundart, BundNummer, PLZVon, PLZBis, Anzahl, Summe)\r\n" +
																						"VALUES (@palDelStyle, @paletteNumber, @boxDelStyle, @vkzString, @bundart, @boxnummer, @fromPlz, @toPlz, @lettersInBox, @cumulativeSum)", this._connOptiTable);
					// OLE DB binds parameters by position, not by name, so the order of these
					// calls must match the order of the placeholders in VALUES.
					AddParameter(cmd, "@palDelStyle", palDelStyle);
					AddParameter(cmd, "@paletteNumber", paletteNumber);
					AddParameter(cmd, "@boxDelStyle", boxDelStyle);
					AddParameter(cmd, "@vkzString", vkzString);
					AddParameter(cmd, "@bundart", bundart);
					AddParameter(cmd, "@boxnummer", boxnummer);
					AddParameter(cmd, "@fromPlz", fromPlz);
					AddParameter(cmd, "@toPlz", toPlz);
					AddParameter(cmd, "@lettersInBox", lettersInBox);
					AddParameter(cmd, "@cumulativeSum", cumulativeSum);

					this.OpenConnection();
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					GardatraMain.Logger.Error("Error in OptiTablesBridge.PacklisteAdd", ex);
				}
			
		}

		public void PacklisteClose()
		{
			this._portoPacklistRs = null;
		}

		/// <summary>
		/// Creates Packliste with an auto-number Nummer key; Preis is not filled by PacklisteAdd.
		/// </summary>
		public void PacklisteCreate()
		{
			var createSql = "\r\n" +
        "CREATE TABLE Packliste\r\n" +
        "  (Nummer COUNTER\r\n" +
        ", Palette VARCHAR(16)\r\n" +
        ", PalNummer INTEGER\r\n" +
        ", VKZ VARCHAR(16)\r\n" +
        ", Bundart VARCHAR(8)\r\n" +
        ", BundNummer INTEGER\r\n" +
        ", BoxDelStyle BYTE\r\n" +
        ", PLZVon VARCHAR(6)\r\n" +
        ", PLZBis VARCHAR(6)\r\n" +
        ", Anzahl INTEGER\r\n" +
        ", Summe INTEGER\r\n" +
        ", Preis VARCHAR(16)\r\n" +
        ",CONSTRAINT [PrimaryKey] PRIMARY KEY ([Nummer])\r\n" +
        ")\r\n";
			this.ExecuteSql(createSql);
		}

		public void PacklisteOpen()
		{
			// The recordset is not loaded here because no RefreshData runs; it only enables
			// PacklisteAdd.
			this._portoPacklistRs = new PlzOptiRecordset(this._connOptiTable, "Packliste", "Nummer");
		}

		public void PortoInfoAdd(int AdrId, string key, string plaVKZ, byte boxDelStyle, string bundArt, string sVkz, string csVkz)
		{
			// Ignored until PortoInfoOpen has run.
			if (this._portoInfoRs == null)
				return;

				try
				{
					// Using parameters to avoid string concatenation and potential SQL injection
					var cmd = new OleDbCommand("INSERT INTO PortoAdressen\r\n" +
											   "(AdrId, PortoKey, VKZXX, BoxDelStyle, Bundart, VKZ, Verteilkennzahl, VKZ1, VKZ2, VKZ3)\r\n" +
											   "VALUES (@AdrId, @key, @plaVKZ, @boxDelStyle, @bundArt, @sVkz, @csVkz, @csVkz, @csVkz, @csVkz)", this._connOptiTable);
					AddParameter(cmd, "@AdrId", AdrId);
					AddParameter(cmd, "@key", key);
					AddParameter(cmd, "@plaVKZ", plaVKZ);
					AddParameter(cmd, "@boxDelStyle", boxDelStyle);
					AddParameter(cmd, "@bundArt", bundArt);
					AddParameter(cmd, "@sVkz", sVkz);
					AddParameter(cmd, "@csVkz", csVkz);

					this.OpenConnection();
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					GardatraMain.Logger.Error("Error in DPortoOpti.PortoInfoAdd", ex);
				}
			
		}

		// Helper method to add OleDbParameter to the command
		private void AddParameter(OleDbCommand cmd, string paramName, object paramValue)
		{
			// No OleDbType is set, so the provider infers it from the value's .NET type, e.g. byte
			// for BoxDelStyle and int for counts.
			var parameter = cmd.CreateParameter();
			parameter.ParameterName = paramName;
			parameter.Value = paramValue;
			cmd.Parameters.Add(parameter);
		}

		public void PortoInfoClose()
		{
			this._portoInfoRs = null;
		}

		/// <summary>
		/// The index PortoIndex on PortoKey is the name SetIndex accepts; the recordset matches it
		/// by sorting on PortoKey.
		/// </summary>
		public void PortoInfoCreate()
		{
			var createSql = "\r\n" +
        "CREATE TABLE PortoAdressen\r\n" +
        "  (Id COUNTER\r\n" +
        ", PortoKey VARCHAR(30)\r\n" +
        ", PalDelStyle BYTE\r\n" +
        ", VKZXX VARCHAR(2)\r\n" +
        ", VKZ VARCHAR(16)\r\n" +
        ", VKZ1 VARCHAR(16)\r\n" +
        ", VKZ2 VARCHAR(16)\r\n" +
        ", VKZ3 VARCHAR(16)\r\n" +
        ", BoxDelStyle BYTE\r\n" +
        ", AdrId INTEGER\r\n" +
        ", Bundart VARCHAR(32)\r\n" +
        ", Verteilkennzahl VARCHAR(16)\r\n" +
        ", Portopreis VARCHAR(16)\r\n" +
        ", CONSTRAINT [PrimaryKey] PRIMARY KEY ([Id])\r\n" +
        ")\r\n";
			this.ExecuteSql(createSql);

			var indexSql = "CREATE INDEX PortoIndex ON PortoAdressen (PortoKey)";
			this.ExecuteSql(indexSql);
		}

		/// <summary>
		/// Deletes the current row; PlzOptiRecordset.Delete decides where the cursor lands. Does
		/// nothing when the table is not open.
		/// </summary>
		public void PortoInfoDelete()
		{
			this._portoInfoRs?.Delete();
		}

		/// <summary>
		/// These getters read the current row and return an empty string when the table is not
		/// open, the cursor is off a row, or the field is NULL.
		/// </summary>
		public string PortoInfoGetAdrId()
		{
			return this._portoInfoRs?.GetValue("AdrId")?.ToString() ?? string.Empty;
		}

		public string PortoInfoGetKey()
		{
			return this._portoInfoRs?.GetValue("PortoKey")?.ToString() ?? string.Empty;
		}

		/// <summary>
		/// Returns false when the table is not open; otherwise it passes on the recordset's result.
		/// </summary>
		public bool PortoInfoMoveCount(int count)
		{
			return this._portoInfoRs?.Move(count) ?? false;
		}

		public bool PortoInfoMoveFirst()
		{
			return this._portoInfoRs?.MoveFirst() ?? false;
		}

		public bool PortoInfoMoveNext()
		{
			return this._portoInfoRs?.MoveNext() ?? false;
		}

		public void PortoInfoOpen()
		{
			// Key field Id: after each reload the cursor is found again by the Id of the row it
			// was on.
			this._portoInfoRs = new PlzOptiRecordset(this._connOptiTable, "PortoAdressen", "Id");
			// Positional ? parameters for the DataAdapter: each maps a DataTable column to one
			// placeholder in order, and the adapter fills them from each modified row when Update
			// runs.
			var updateCommand = new OleDbCommand("\r\n" +
      "UPDATE PortoAdressen \r\n" +
      "SET PortoKey = ?, PalDelStyle = ?, VKZXX = ?, VKZ = ?, VKZ1 = ?, VKZ2 = ?, VKZ3 = ?, BoxDelStyle = ?, \r\n" +
      "AdrId = ?, Bundart = ?, Verteilkennzahl = ?, Portopreis = ? \r\n" +
      "WHERE Id = ?", this._connOptiTable);
			updateCommand.Parameters.Add("PortoKey", OleDbType.VarChar, 30, "PortoKey");
			updateCommand.Parameters.Add("PalDelStyle", OleDbType.Char, 1, "PalDelStyle");
			updateCommand.Parameters.Add("VKZXX", OleDbType.VarChar, 2, "VKZXX");
			updateCommand.Parameters.Add("VKZ", OleDbType.VarChar, 16, "VKZ");
			updateCommand.Parameters.Add("VKZ1", OleDbType.VarChar, 16, "VKZ1");
			updateCommand.Parameters.Add("VKZ2", OleDbType.VarChar, 16, "VKZ2");
			updateCommand.Parameters.Add("VKZ3", OleDbType.VarChar, 16, "VKZ3");
			updateCommand.Parameters.Add("BoxDelStyle", OleDbType.Char, 1, "BoxDelStyle");
			updateCommand.Parameters.Add("AdrId", OleDbType.Integer, 1, "AdrId");
			updateCommand.Parameters.Add("Bundart", OleDbType.VarChar, 32, "Bundart");
			updateCommand.Parameters.Add("Verteilkennzahl", OleDbType.VarChar, 16, "Verteilkennzahl");
			updateCommand.Parameters.Add("Portopreis", OleDbType.VarChar, 16, "Portopreis");
			// The WHERE uses the row's original Id, so the row is matched by the key it was loaded
			// with even if its Id was changed locally.
			updateCommand.Parameters.Add("Id", OleDbType.Integer, 1, "Id").SourceVersion = DataRowVersion.Original;
			this._portoInfoRs.SetUpdateCommand(updateCommand);
			// Loads all rows ordered by Id; no row was current before, so the cursor starts before
			// the first row and callers must move first.
			this._portoInfoRs.RefreshData();
		}

		/// <summary>
		/// Writes VKZ wrapped in the marker into VKZ2 and wrapped in # into VKZ3, then saves
		/// modified rows. Example: marker "*" and VKZ "123" give VKZ2 "*123*" and VKZ3 "#123#".
		/// With the cursor off a row, VKZ reads as empty and SetValue changes nothing.
		/// </summary>
		public void PortoInfoSetMarker(string marker)
		{
			if (this._portoInfoRs == null)
				return;
			string vkz = this._portoInfoRs.GetValue("VKZ")?.ToString() ?? string.Empty;
			string vkz2 = marker + vkz + marker;
			string vkz3 = "#" + vkz + "#";

			this._portoInfoRs.SetValue("VKZ2", vkz2);
			this._portoInfoRs.SetValue("VKZ3", vkz3);
			this._portoInfoRs.Update();
		}

		/// <summary>
		/// Copies the current row's VKZ, wrapped in the marker, into VKZ2 of the next count rows
		/// rather than the current one. Example: cursor on row 4, VKZ "A", marker "+", count 2:
		/// rows 5 and 6 get "+A+". Rows past the end are ignored, and PortoInfoOpen must have run
		/// first.
		/// </summary>
		public void PortoInfoSetMarker2(string marker, int count)
		{
			string vkz = this._portoInfoRs.GetValue("VKZ")?.ToString() ?? string.Empty;
			string vkz2 = marker + vkz + marker;

			for (int i = 1; i <= count; i++)
			{
				this._portoInfoRs.MoveNext();
				this._portoInfoRs.SetValue("VKZ2", vkz2);
			}
			this._portoInfoRs.Update();
		}

		/// <summary>
		/// Re-queries with sortName as the ORDER BY text and keeps the cursor on the same Id.
		/// </summary>
		public void PortoInfoSetSortOrder(string sortName)
		{
			this._portoInfoRs.SortOrder = sortName;
		}

		public void PortoInfoSetIndex(string indexName)
		{
			this._portoInfoRs.SetIndex(indexName);
		}

		public void RenameTable(string oldName, string newName)
		{
			// Both names go into the SQL text, and ExecuteSql logs and swallows a failure.
			string sqlString = "ALTER TABLE " + oldName + " RENAME " + newName;
			this.ExecuteSql(sqlString);
		}

		public void ResultAdd(string infoString, int anzahl, string einzelPreis, double rabatt, string gesamtPreis)
		{
			// Without ResultOpen the call does nothing.
			if (this._portoResultRs == null)
				return;

			try
			{
        // Using parameters to avoid string concatenation and potential SQL injection
        var cmd = new OleDbCommand("INSERT INTO Result\r\n" +
																	"(Beschreibung, Anzahl, Einzelpreis, Rabatt, Gesamtpreis)\r\n" +
																	"VALUES (@infoString, @anzahl, @einzelPreis, @rabatt, @gesamtPreis)", this._connOptiTable);
        AddParameter(cmd, "@infoString", infoString);
        AddParameter(cmd, "@anzahl", anzahl);
        AddParameter(cmd, "@einzelPreis", einzelPreis);
        // rabatt is a double stored in the FLOAT column; the prices are passed as text into
        // VARCHAR(16).
        AddParameter(cmd, "@rabatt", rabatt);
        AddParameter(cmd, "@gesamtPreis", gesamtPreis);
        
        this.OpenConnection();
        cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in DPortoOpti.PlzOptiRecordset.Delete", ex);
			}
			
		}

		public void ResultClose()
		{
			this._portoResultRs = null;
		}

		public void ResultCreate()
		{
			var createSql = "\r\n" +
        "CREATE TABLE Result\r\n" +
        "  (Id COUNTER\r\n" +
        ", Beschreibung VARCHAR(50)\r\n" +
        ", Anzahl INTEGER\r\n" +
        ", Einzelpreis VARCHAR(16)\r\n" +
        ", Rabatt FLOAT\r\n" +
        ", Gesamtpreis VARCHAR(16)\r\n" +
        ",CONSTRAINT [PrimaryKey] PRIMARY KEY ([Id])\r\n" +
        ")\r\n";
			this.ExecuteSql(createSql);
		}

		public void ResultOpen()
		{
			// As with Packliste, the recordset only marks Result as open.
			this._portoResultRs = new PlzOptiRecordset(this._connOptiTable, "Result", "Id");
		}

		#endregion

		#region Leitbereich-DB

		public bool CheckDatabaseCompatibility()
		{
			return OfficeVersionUtility.CheckOfficePlatform();
		}

		/// <summary>
		/// Keeps an existing connection: a second call, even with another file, does nothing until
		/// CloseLeitbereichDatabase has run.
		/// </summary>
		public void OpenLeitbereichDatabase(string plzFileDir)
		{
			if (this._connLeitbereich != null)
			{
				return;
			}
			if (!OfficeVersionUtility.CheckOfficePlatform())
			{
				return;
			}
			string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;data source=" + plzFileDir;
			this._connLeitbereich = new OleDbConnection(connectionString);
		}

		public void CloseLeitbereichDatabase()
		{
			// The two lookup recordsets are not cleared here; PlzToLeitbereichClose does that.
			if (this._connLeitbereich != null)
			{
				this._connLeitbereich.Close();
				this._connLeitbereich.Dispose();
				this._connLeitbereich = null;
			}
		}

		public void PlzToLeitbereichOpen()
		{
			if (this._connLeitbereich == null)
			{
				return;
			}
			// Setting SortOrder triggers RefreshData, which is what loads each copy of the table,
			// and both cursors start before the first row.
			this._pLZToLbRec = new PlzOptiRecordset(this._connLeitbereich, "PlzToLeitbereich", "PLZ");
			this._pLZToLbRec.SortOrder = "PLZ";
			this._lbToPlzRec = new PlzOptiRecordset(this._connLeitbereich, "PlzToLeitbereich", "PLZ");
			this._lbToPlzRec.SortOrder = "Leitbereich";
		}

		public void PlzToLeitbereichClose()
		{
			this._pLZToLbRec = null;
			this._lbToPlzRec = null;
		}

		/// <summary>
		/// Prüft, ob die angegebene Postleitzahl enthalten ist.
		/// </summary>
		public bool IsValidPlz(string plz)
		{
			// Also moves the PLZ-sorted cursor to the match.
			var index = this._pLZToLbRec.FindFirst("PLZ", plz);
			return (index >= 0);
		}

		/// <summary>
		/// convert PLZ to Leitbereich
		/// </summary>
		public string PlzToLeitbereich(string plz)
		{
			// Returns the Leitbereich of the first row for this PLZ; an unknown PLZ or a NULL
			// field gives an empty string.
			if (this._pLZToLbRec.FindFirst("PLZ", plz) < 0 || this._pLZToLbRec.IsEof)
				return string.Empty;
			return this._pLZToLbRec.GetValue("Leitbereich")?.ToString() ?? string.Empty;
		}

		/// <summary>
		/// convert Leitbereich to PLZ
		/// </summary>
		public string LeitbereichToPlz(string leitbereich)
		{
			// Only one PLZ is returned, the first match in Leitbereich order; PlzRangeFromLb gives
			// the full span.
			if (this._lbToPlzRec.FindFirst("Leitbereich", leitbereich) < 0 || this._lbToPlzRec.IsEof)
				return string.Empty;
			return this._lbToPlzRec.GetValue("PLZ")?.ToString() ?? string.Empty;
		}

		/// <summary>
		/// query PlzRange from Leitbereich
		/// </summary>
		public string PlzRangeFromLb(string leitbereich)
		{
			// Returns "min#max" of the PLZ values for the Leitbereich, or a single PLZ when both
			// ends are equal, e.g. 10115 and 10179 give "10115#10179". With no match both
			// aggregates are NULL, read as empty, so the result is empty.
			string sqlString = "SELECT MIN(PLZ) FROM [PlzToLeitbereich] WHERE [Leitbereich]=?";
			string sqlStringMax = "SELECT MAX(PLZ) FROM [PlzToLeitbereich] WHERE [Leitbereich]=?";
			try
			{
				// Opened here and closed in finally, which leaves the connection closed just as
				// the recordsets leave it after each load.
				this._connLeitbereich.Open();
				var cmd = new OleDbCommand(sqlString, this._connLeitbereich);
				cmd.Parameters.AddWithValue("@leitbereich", leitbereich ?? string.Empty);
				string strMin = cmd.ExecuteScalar()?.ToString() ?? string.Empty;
				cmd = new OleDbCommand(sqlStringMax, this._connLeitbereich);
				cmd.Parameters.AddWithValue("@leitbereich", leitbereich ?? string.Empty);
				string strMax = cmd.ExecuteScalar()?.ToString() ?? string.Empty;
				if (string.Compare(strMin, strMax, StringComparison.Ordinal) == 0)
				{
					return strMin;
				}
				return strMin + "#" + strMax;
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in DPortoOpti.PlzRangeFromLb: ", ex);
			}
			finally
			{
				this._connLeitbereich.Close();
			}
			return string.Empty;
		}

		#endregion
	}

	#region PlzOptiRecordset

	/// <summary>
	/// Emulates a cursor-style recordset over an in-memory copy of one table: all rows are fetched
	/// into a DataTable, a row index acts as cursor, and the key field locates the same row again
	/// after each reload.
	/// </summary>
	internal class PlzOptiRecordset
	{
		private string _tableName;
		private string _sortOrder;
		private string _keyField;
		private OleDbConnection _connection;
		private DataTable _dataTable;
		private OleDbDataAdapter _adapter;
		/// <summary>
		/// Cursor: -1 is before the first row, RecordCount is past the last, and values in between
		/// address a row of _dataTable.
		/// </summary>
		private int _currentIndex;

		
		public PlzOptiRecordset(OleDbConnection connection, string tableName, string keyField)
		{
			this._connection = connection;
			this._tableName = tableName;
			this._keyField = keyField;
			this._currentIndex = -1;	// isBOF and isEOF
			// The adapter is kept across reloads, so an UpdateCommand set once stays in effect.
			this._adapter = new OleDbDataAdapter();
		}

		public bool IsBof
		{
			get { return (this._currentIndex < 0); }
		}

		public bool IsEof
		{
			// With no table loaded RecordCount is 0, so any cursor of 0 or more counts as EOF.
			get { return (this._currentIndex >= this.RecordCount); }
		}

		/// <summary>
		/// set a sort order and refresh the data
		/// </summary>
		public string SortOrder
		{
			get { return this._sortOrder; }
			set
			{
				this._sortOrder = value;
				this.RefreshData();
			}
		}

		public int RecordCount
		{
			get { return this._dataTable?.Rows.Count ?? 0; }
		}

		public bool MoveFirst()
		{
			if (this.IsBof && this.IsEof)
				return false;

			// Puts the cursor on row 0 if any rows are loaded, then reports whether it is no
			// longer before the first row.
			if ((this._dataTable?.Rows.Count ?? -1) > 0)
				this._currentIndex = 0;
			return (!this.IsBof);
		}

		public bool MoveLast()
		{
			if (this.IsBof && this.IsEof)
				return false;

			// Jumps to the last row, e.g. 5 rows put the cursor at 4.
			if (this._currentIndex <= this.RecordCount)
				this._currentIndex = this.RecordCount - 1;
			return (!this.IsEof);
		}

		public bool MoveNext()
		{
			if (this.IsBof && this.IsEof)
				return false;

			// Advances up to RecordCount and no further; e.g. 3 rows and cursor 2 move to 3, which
			// is EOF, so false is returned.
			if (this._currentIndex < this.RecordCount) 
				this._currentIndex++;
			return (!this.IsEof);
		}
		
		public bool MovePrevious()
		{
			if (this.IsBof && this.IsEof)
				return false;

			// Stops at row 0 instead of going before the first row, so from row 0 it returns true
			// and stays put.
			if (this._currentIndex > 0)
				this._currentIndex--;
			return (!this.IsBof);
		}

		public bool Move(int count)
		{
			if (this.IsBof && this.IsEof)
				return false;

			// Past-the-end positions are clamped to RecordCount; e.g. 5 rows, cursor 3, count 4
			// gives 7, clamped to 5, and the result is still true.
			this._currentIndex += count;
			if (this.IsEof)
				this._currentIndex = this.RecordCount;
			return true;
		}


		public object GetValue(string columnName)
		{
			return GetValue(columnName, this._currentIndex);
		}

		/// <summary>
		/// Returns null for a cursor off the rows and DBNull.Value for a NULL field; an unknown
		/// column name makes the DataRow indexer throw.
		/// </summary>
		public object GetValue(string columnName, int index)
		{
			object val = null;
			if (index >= 0 && index < this.RecordCount)
			{
				val = this._dataTable.Rows[index][columnName];
			}

			return val;
		}

		/// <summary>
		/// search a record with a specified column name
		/// </summary>
		public int FindFirst(string columnName, object valueToFind)
		{
			if (this.IsBof && this.IsEof)
				return -1;

			if (this.RecordCount == 0)
				return -1;

			string filter;
			// The filter syntax depends on the column's type; an unknown column is treated as
			// text.
			System.Type colType = this._dataTable.Columns[columnName]?.DataType ?? typeof(string);
			// Create a filter for the Where clause
			if (colType == typeof(int) || colType == typeof(float) || colType == typeof(double))
			{
				// Numbers go unquoted, e.g. Id=42.
				filter = $"{columnName}={valueToFind}";
			}
			else if (colType == typeof(DateTime))
			{
				var date = (DateTime)valueToFind;
				// Dates are written in quotes as month/day/year, and valueToFind must then be a
				// DateTime.
				filter = $"{columnName}='{date.Month}/{date.Day}/{date.Year}'";
			}
			else
			{
				// Everything else is quoted text, e.g. PLZ='10115'.
				filter = $"{columnName}='{valueToFind}'";
			}

			var rows = this._dataTable.Select(filter);
			if (rows.Length == 0)
				return -1;

			// Moves the cursor to the match and returns its row index; with no match the cursor
			// stays where it was.
			this._currentIndex = this._dataTable.Rows.IndexOf(rows[0]);
			return this._currentIndex;
		}

		
		/// <summary>
		/// Refresh the local data to reflect changes in the database.
		/// </summary>
		/// <remarks>
		/// The current record pointer is maintained.
		/// </remarks>
		public void RefreshData()
		{
			// Remembers the key of the current row, or null when the cursor is off a row, so the
			// cursor can be restored after the reload.
			object keyValue = this.GetValue(this._keyField);

			// A fresh DataTable replaces the old one, so values changed with SetValue but not
			// saved by Update are lost.
			this._dataTable = new DataTable();
			string cmd = "SELECT * FROM " + this._tableName + " ORDER BY ";
			cmd += !string.IsNullOrEmpty(this._sortOrder) ? this._sortOrder : this._keyField;
            
			try
			{
				var sqlCmd = new OleDbCommand(cmd, this._connection);
				this.OpenConnection();
                
				this._adapter.SelectCommand = sqlCmd;
				this._adapter.Fill(this._dataTable);
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in DPortoOpti.PlzOptiRecordset.RefreshData", ex);
			}
			finally
			{
				// The shared connection is closed after the load, and the next query re-opens it
				// through OpenConnection.
				this._connection.Close();
			}
			// Finds the remembered row in the new order; if it was deleted, none was current, or
			// the load failed, the cursor goes before the first row.
			this._currentIndex = (keyValue != null) ? this.FindFirst(this._keyField, keyValue) : -1;
		}

		/// <summary>
		/// Remove the current record from the database.
		/// </summary>
		/// <remarks>
		/// The record selected after the deletion is the previous record in the recordset.
		/// </remarks>
		internal void Delete()
		{
			// Only acts when the cursor is on a row.
			if (this.IsBof || this.IsEof)
				return;

			try
			{
				object deleteValue = this.GetValue(this._keyField);
				// Steps back first so that RefreshData, restoring by key, lands on the preceding
				// row; deleting row 0 leaves the deleted key current, which is not found, so the
				// cursor goes before the first row.
				this.MovePrevious();
                
				// Removes each database row with that key value, not only the loaded one.
				var cmd = new OleDbCommand($"DELETE FROM {this._tableName} WHERE {this._keyField}=?", this._connection);
				cmd.Parameters.AddWithValue("@key", deleteValue ?? DBNull.Value);
				this.OpenConnection();
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in DPortoOpti.PlzOptiRecordset.Delete", ex);
			}
			finally
			{
				this._connection.Close();
			}
			this.RefreshData();
		}

		internal void SetValue(string columnName, object newValue)
		{
			this.SetValue(columnName, this._currentIndex, newValue);
		}

		/// <summary>
		/// Changes only the in-memory row, and indexes off the table are ignored; Update writes the
		/// change back.
		/// </summary>
		public void SetValue(string columnName, int index, object newValue)
		{
			if (index >= 0 && index < this.RecordCount)
			{
				this._dataTable.Rows[index][columnName] = newValue;
			}
		}

		internal void Update()
		{
			// Only PortoInfoOpen sets an UpdateCommand, so calling this on other recordsets
			// throws.
			if (this._adapter.UpdateCommand == null)
				throw new NullReferenceException("UpdateCommand missing");

			// Sends each modified row to the database through UpdateCommand.
			this._adapter.Update(this._dataTable);
		}

		internal void SetIndex(string indexName)
		{
			// Only the name PortoIndex is recognized; it becomes a PortoKey sort with a reload,
			// and other names are ignored.
			if (string.Compare(indexName, "PortoIndex", StringComparison.Ordinal) == 0)
			{
				this.SortOrder = "PortoKey";
			}
		}

		internal void SetUpdateCommand(OleDbCommand command)
		{
			if (this._adapter == null)
				throw new NullReferenceException("Adapter missing");

			this._adapter.UpdateCommand = command;
		}

		private void OpenConnection()
		{
			if (this._connection.State == ConnectionState.Closed)
			{
				this._connection.Open();
			}
		}

	}

	#endregion

}
