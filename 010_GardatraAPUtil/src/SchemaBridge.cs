using System.Collections.Generic;
using System.Linq;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using DevExpress.Xpo;
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
	/// <summary>
	/// Brücke zwischen .NET-Assembly (dotnet-ap.dll) und der COM-Komponente (dotnet-bridge.dll).
	/// Ist vergleichbar mit der Klasse 
	/// Gardatra.APServer.SchemaInfo aus der Assembly "dotnet-ap.dll".
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Guid("E737272E-8C1A-45E5-934E-FD276A33A8C0")]
	[ProgId("Gardatra.APUtil.SchemaBridge")]
	public class SchemaBridge : ISchemaBridge
	{
		#region Klasse RelationDefinition

		/// <summary>
		/// Wird von der Funktion "SchemaBridge.GetRelationTableId" verwendet.
		/// </summary>
		public class RelationDefinition
		{
			/// <summary>
			/// Konstruktor.
			/// </summary>
			/// <param name="tableId">Table-Id.</param>
			/// <param name="foreighKeyId">FK-Id.</param>
			/// <param name="parentTableId">Parent-Table-Id.</param>
			/// <param name="primaryKeyId">PK-Id.</param>
			public RelationDefinition(int tableId, int foreighKeyId, int parentTableId, int primaryKeyId)
			{
				TableId = tableId;
				ForeighKeyId = foreighKeyId;
				ParentTableId = parentTableId;
				PrimaryKeyId = primaryKeyId;
			}

			/// <summary><see cref="RelationDefinition"/></summary>
			public int Id;
			/// <summary><see cref="RelationDefinition"/></summary>
			public int TableId;
			/// <summary><see cref="RelationDefinition"/></summary>
			public int ForeighKeyId;
			/// <summary><see cref="RelationDefinition"/></summary>
			public int ParentTableId;
			/// <summary><see cref="RelationDefinition"/></summary>
			public int PrimaryKeyId;
		}
		#endregion

		#region Fields and Constructor

		private readonly IDatabaseSchema _databaseSchema;

		/// <summary>
		/// Collection mit Beziehungsdefinitionen, die in "SchemaBridge.GetRelationTableId" verwendet wird.
		/// </summary>
		private readonly List<RelationDefinition> _relationDefsDefinitions;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public SchemaBridge()
		{
			// The schema service is resolved once per instance, so the container must be set up
			// before COM creates this object.
			_databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();

			// The relation list starts empty; the GetRelation* calls return 0 until BuildRelations
			// has run.
			_relationDefsDefinitions = new List<RelationDefinition>();
		}
		#endregion


		#region ISchemaBridge Members

		/// <summary>
		/// Ermittelt die Anzahl Tabellen im Datenbank-Schema.
		/// </summary>
		/// <returns>Anzahl der Tabellen im Datenbank-Schema.</returns>
		public int GetTableCount()
		{
			// Unlike the other table calls, this one does not check the table list for null.
			return _databaseSchema.GetTables().Count;
		}

		/// <summary>
		/// Gibt die Table-Id der Tabelle mit dem übergebenen Index zurück.
		/// Ist der übergebene Index ungültig, so 0.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>Table-Id mit dem übergebenen Index zurück.
		/// Ist der übergebene Index ungültig, so 0.</returns>
		public int GetTableIdByIndex(int index)
		{
			var tableId = 0;
			var tables = _databaseSchema.GetTables();
			// An index outside 0..Count-1 returns 0 instead of throwing, so COM callers can loop
			// from 0 to GetTableCount()-1 and treat 0 as "no table".
			if (tables != null && index >= 0 && index < tables.Count)
			{
				tableId = tables[index].ID;
			}
			return(tableId);
		}

		/// <summary>
		/// Gibt den Index der Tabelle mit der übergebenen Table-Id zurück.
		/// Ist die übergebene Table-Id ungültig, so -1.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <returns>Index der Tabelle mit der übergebenen Table-Id.
		/// Ist die übergebene Table-Id ungültig, so -1.</returns>
		public int GetTableIndexById(int tableId)
		{
			var index = -1;
			var tables = _databaseSchema.GetTables();
			var i = -1;
			// The linear scan returns the position of the first match, and -1 when no table has
			// the ID, for example -1 for any ID when the list is empty.
			foreach (TableInfo tableInfo in tables)
			{
				i++;
				if(tableInfo.ID == tableId)
				{
					index = i;
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// Gibt die Table-Id der Tabelle mit der übergebenen LogicalTableName zurück.
		/// Dabei wird der allgemeingültige Tabellenname bzw. der logische Tabellenname verwendet. Der logische Tabellenname
		/// entspricht den Einträgen im LogicalName-Prooperty der Collection im xml-Tablekonfigurationsfile. In APPro ist 
		/// das die Tabelle dotnet-ap.dll/APPro/Database/Gardatra.APPro.xml/RECORDINFOS (alle indexed-properties)
		/// Ist die übergebene LogicalTableName ungültig, so 0.
		/// </summary>
		/// <param name="tableLogicalName">tableLogicalName.</param>
		/// <returns>Table-Id der Tabelle mit der übergebenen LogicalTableName zurück.
		/// Ist die übergebene LogicalTableName ungültig, so 0.</returns>
		public int GetTableIdByLogicalName(string tableLogicalName)
		{
			var tableId = 0;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if(tableInfo != null)
			{
				tableId = tableInfo.ID;
			}
			return tableId;
		}

		/// <summary>
		/// Gibt die Table-Id der Tabelle mit dem übergebenen TableUserLevelName zurück.
		/// TableUserLevelName ist der im System-Table definierte Klarname.
		/// Ist die übergebene Tabelle nicht existent, so 0.
		/// </summary>
		/// <param name="tableUserLevelName">tableUserLevelName</param>
		/// <returns>Table-Id der Tabelle mit dem übergebenen TableUserLevelName zurück.
		/// Ist die übergebene Tabelle nicht existent, so 0.</returns>
		public int GetTableIdByUserLevelName(string tableUserLevelName)
		{
			var tableId = 0;
			var tableInfo = _databaseSchema.GetTableByName(tableUserLevelName);
			if(tableInfo != null)
			{
				tableId = tableInfo.ID;
			}
			return tableId;
		}

		/// <summary>
		/// Gibt die LogicalTableName (allgemeingültiger Tabellenname) der Tabelle mit der übergebenen Table-Id zurück.
		/// Ist die übgergebene Table-Id ungültig, so "".
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <returns>LogicalTableName (allgemeingültiger Tabellenname) der Tabelle mit der übergebenen Table-Id.
		/// Ist die übgergebene Table-Id ungültig, so "".</returns>
		public string GetTableLogicalName(int tableId)
		{
			var tableLogicalName = "";
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if(tableInfo != null)
			{
				tableLogicalName = tableInfo.LogicalName;
			}
			return tableLogicalName;
		}

		/// <summary>
		/// Gibt den UserLevelName der Tabelle mit der übergebenen Table-Id zurück. UserLevelName ist
		/// der im Systfem-Table angegebene Klarname.
		/// Ist die übergebene Table-Id ungültig, so "".
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <returns>LogicalTableName UserLevelName der Tabelle mit der übergebenen Table-Id.
		/// Ist die übergebene Table-Id ungültig, so "".</returns>
		public string GetTableUserLevelName(int tableId)
		{
			var tableUserLevelName = "";
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if(tableInfo != null)
			{
				tableUserLevelName = tableInfo.DisplayName;
			}
			return tableUserLevelName;
		}
		
		/// <summary>
		/// Gibt den Value von SupportDefaults (siehe BusinessObjects) der Tabelle mit der übergebenen Table-Id zurück. 
		/// Ist die übergebene Table-Id ungültig, so 0.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <returns>Value von SupportDefaults (siehe BusinessObjects) der Tabelle mit der übergebenen Table-Id.
		/// Ist die übergebene Table-Id ungültig, so 0.</returns>
		public int GetTableSupportDefault(int tableId)
		{
			var supportDefault = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if(tableInfo != null)
			{
				// The enum is cast to int so the flag value can cross COM as a plain number; 0 is
				// also the answer for an unknown table.
				supportDefault = (int)tableInfo.SupportDefaults;
			}
			return supportDefault;
		}

		/// <summary>
		/// Gibt den Value von Options (siehe BusinessObjects) der Tabelle mit der übergebenen Table-Id zurück. 
		/// Ist die übergebene Table-Id ungültig, so 0.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <returns>Value von Options (siehe BusinessObjects) der Tabelle mit der übergebenen Table-Id.
		/// Ist die übergebene Table-Id ungültig, so 0.</returns>
		public int GetTableOptions(int tableId)
		{
			var options = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if(tableInfo != null)
			{
				options = (int)tableInfo.Options;
			}
			return options;
		}

		/// <summary>
		/// Gibt die Anzahl der Felder der Tabelle mit dem übergebenen LogicalName zurück.
		/// Ist der übergebene Tabellenname ungültig so -1.
		/// </summary>
		/// <param name="tableLogicalName">LogicalTableName der Tabelle.</param>
		/// <returns>Anzahl der Felder der Tabelle mit dem übergebenen LogicalName.
		/// Ist der übergebene Tabellenname ungültig so -1.</returns>
		public int GetFieldCount(string tableLogicalName)
		{
			// -1 separates "table not found" from a real table with 0 fields.
			int fieldCount = -1;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if (tableInfo != null)
			{
				fieldCount = tableInfo.AllFieldsCollection.Count;
			}
			return fieldCount;
		}

		/// <summary>
		/// Gibt die Feld-Id eines Felds mit einem bestimmten Index in einer Tabelle zurück. Der Index kann im Bereich von
		/// 0..(FieldCount-1) liegen. FieldCount kann z.B. mit der Methode "SchemaBridge.GetFieldCount()" ermittelt werden.
		/// Der Tabellenname ist der Standardtabellenname (z.B. HITLIST). 
		/// Ist der übergebene Tabellenname ungültig so 0.
		/// </summary>
		/// <param name="tableLogicalName">LogicalTableName der Tabelle.</param>
		/// <param name="index">Index des zurückgegebenen Felds.</param>
		/// <returns>Feld-Id.
		/// Ist der übergebene Tabellenname ungültig so 0.</returns>
		public int GetFieldIdByIndex(string tableLogicalName, int index)
		{
			var fieldId = 0;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if (tableInfo != null)
			{
				// Only the table is checked here; an index outside 0..FieldCount-1 throws rather
				// than returning 0.
				fieldId = tableInfo.AllFieldsCollection[index].ID;
			}
			return fieldId;
		}

		/// <summary>
		/// Gibt den Index des Felds mit der angegebenen 
		/// Feld-Id in der Tabelle mit dem übergebenen Tabellennamen zurück. 
		/// Der Tabellenname ist der Standardtabellenname (z.B. HITLIST). 
		/// Ist der übergebene Tabellenname oder die Feld-Id ungültig so -1.
		/// </summary>
		/// <param name="tableLogicalName">LogicalTableName der Tabelle.</param>
		/// <param name="fieldId">Felds-Id</param>
		/// <returns>Index des Felds in einer Tabelle.
		/// Ist der übergebene Tabellenname oder die Feld-Id ungültig so -1.</returns>
		public int GetFieldIndexById(string tableLogicalName, int fieldId)
		{
			int index = -1;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if (tableInfo != null)
			{
				int i = -1;
				// The position is counted in AllFieldsCollection order, which is the same order
				// GetFieldIdByIndex uses.
				foreach (FieldInfo fieldInfo in tableInfo.AllFieldsCollection)
				{
					i++;
					if(fieldInfo.ID == fieldId)
					{
						index = i;
						break;
					}
				}
			}
			return index;
		}
	
		/// <summary>
		/// Gibt die Feld-Id eines Felds mit einem bestimmten Feldnamen in einer Tabelle zurück.
		/// E spird der logische Name <see cref="FieldInfo.LogicalName"/> übergeben. Ausserdem muss der Parameter 
		/// "autoresolveName" auf true gesetzt sein.
		/// Der Tabellenname ist der Standardtabellenname (z.B. HITLIST). 
		/// Ist der übergebene Tabellenname ungültig so 0.
		/// </summary>
		/// <param name="tableLogicalName">LogicalTableName der Tabelle.</param>
		/// <param name="fieldName">logischer Feldname (<see cref="FieldInfo.LogicalName"/></param>
		/// <param name="autoresolveName">Wird der logische Name des Felds übergeben, so muss überprüft werden,
		/// ob das Feld nicht vielleicht einen speziellen Feldtyp zugeordnet ist. Mit diesem Parameter wird
		/// die Prüfung aktiviert.</param>
		/// <returns>Feld-Id. Ist der übergebene Tabellenname ungültig so 0.</returns>
		public int GetFieldIdByName(string tableLogicalName, string fieldName, bool autoresolveName)
		{
			int fieldId = 0;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if (tableInfo != null)
			{
				// The autoresolveName flag is passed straight to the schema lookup, so the result
				// can differ from GetFieldIdByLogicalName for the same name.
				FieldInfo fieldInfo = _databaseSchema.GetFieldByName(tableInfo, fieldName, autoresolveName);
				if (fieldInfo != null)
				{
					fieldId = fieldInfo.ID;
				}
			}
			return fieldId;
		}

		/// <summary>
		/// Gibt die Feld-Id eines Felds mit einem bestimmten logischen Feldnamen in einer Tabelle zurück.
		/// Der Tabellenname ist der Standardtabellenname (z.B. HITLIST). 
		/// Ist der übergebene Tabellenname ungültig so 0.
		/// </summary>
		/// <param name="tableLogicalName">LogicalTableName der Tabelle.</param>
		/// <param name="fieldLogicalName">logischer Feldname (<see cref="FieldInfo.LogicalName"/></param>
		/// <returns>Feld-Id. Ist der übergebene Tabellenname ungültig so 0.</returns>
		public int GetFieldIdByLogicalName(string tableLogicalName, string fieldLogicalName)
		{
			int fieldId = 0;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if (tableInfo != null)
			{
				FieldInfo fieldInfo = _databaseSchema.GetFieldByLogicalName(tableInfo, fieldLogicalName);
				if (fieldInfo != null)
				{
					fieldId = fieldInfo.ID;
				}
			}
			return fieldId;
		}

		/// <summary>
		/// Gibt die Feld-Id eines Felds eines Field-Displaynames (Klarname) zurück.
		/// Im Field-Type wird der Display-Name (Klarname) angegeben.
		/// Ist der übergebene Tabellenname ungültig so 0.
		/// </summary>
		/// <param name="tableLogicalName">LogicalTableName der Tabelle.</param>
		/// <param name="fieldUserLevelName">Klarname des Felds.</param>
		/// <returns>Feld-Id. Ist der übergebene Tabellenname ungültig so 0.</returns>
		public int GetFieldIdByUserLevelName(string tableLogicalName, string fieldUserLevelName)
		{
			int fieldId = 0;
			var tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
			if (tableInfo != null)
			{
				// This two-argument overload matches by display name, which is the user-level
				// lookup.
				FieldInfo fieldInfo = _databaseSchema.GetFieldByName(tableInfo, fieldUserLevelName);
				if (fieldInfo != null)
				{
					fieldId = fieldInfo.ID;
				}
			}
			return fieldId;
		}

		/// <summary>
		/// Gibt den LogicalName des Felds mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>LogicalName des Felds mit der übergebenen Feld-Id.
		/// Ist die übgergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldLogicalName(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.LogicalName;
		}
	
		/// <summary>
		/// Gibt die Größe des Felds mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so -1.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Größe des Felds mit der übergebenen Feld-Id.
		/// Ist die übgergebene Feld-Id ungültig, so -1.</returns>
		public int GetFieldSize(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return -1;
			else
				return fieldInfo.Size;
		}

		/// <summary>
		/// Gibt den Klarnamen (Display-Anmi) des FElds mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Klarnamen (Display-Anmi) des Felds mit der übergebenen Feld-Id.
		/// Ist die übgergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldUserLevelName(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.DisplayName;
		}

		/// <summary>
		/// Gibt die Sortiernummer des Felds mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so -1.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Sortiernummer des Felds mit der übergebenen Feld-Id.
		/// Ist die übgergebene Feld-Id ungültig, so -1.</returns>
		public int GetFiledSequenceNumber(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return -1;
			else
				return fieldInfo.SequenceNumber;
		}

		/// <summary>
		/// Gibt den Mitgliedsartwert zurück.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Wert des Eintrags im Feld  Membership (Feldattribut-Typ <see cref="FieldMemberShip"/>.
		/// Ist die übergebene Feld-Id ungültig, so 0.
		/// </returns>
		public int GetFieldMembership(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return 0;
			else
				return (int)fieldInfo.Membership;
		}

		/// <summary>
		/// Setzt den Mitgliedsartwert.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <param name="newMembership">Neuer Wert des Felds Membership (Feldattribut-Typ <see cref="FieldMemberShip"/>.
		/// </param>
		/// <returns>true=Wert wurde erfolgreich gesetzt,false=Wert konnte nicht gesetzt werden.</returns>
		public bool SetFieldMembership(int fieldId, int newMembership)
		{
			bool retValue = false;
			try
			{
				var fieldInfo = _databaseSchema.GetFieldById(fieldId);
				// Both a missing field (null) and a failed save are caught and logged here, so the
				// caller sees only false.
				fieldInfo.Membership = (FieldMemberShip)newMembership;
				// Save writes the change through, unlike SetFieldDefaultValue and
				// SetFieldAutoValue, which only change the object in memory.
				fieldInfo.Save();
				retValue = true;
			}
			catch(Exception x)
			{
				GardatraMain.Logger.Error("Gardatra.APUtil.SchemaBridge.SetFieldMembership: ",x);
			}
			return retValue;
		}

		/// <summary>
		/// Gibt den Defaultwert für das Feld mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Defaultwert für das Feld mit der übergebenen Feld-Id.
		/// Ist die übergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldDefaultValue(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.DefaultValue;
		}

		/// <summary>
		/// Setzt den Defaultwert für das Feld mit der übergebenen Feld-Id.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <param name="newDefaultValue">Neuer Wert.</param>
		public void SetFieldDefaultValue(int fieldId, string newDefaultValue)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo != null)
				fieldInfo.DefaultValue = newDefaultValue;
		}

		/// <summary>
		/// Gibt den AutoValue für das Feld mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>AutoValue für das Feld mit der übergebenen Feld-Id.
		/// Ist die übergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldAutoValue(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.AutoValue;
		}

		/// <summary>
		/// Setzt den AutoValue für das Feld mit der übergebenen Feld-Id.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <param name="newAutoValue">Neuer Wert.</param>
		public void SetFieldAutoValue(int fieldId, string newAutoValue)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo != null)
				fieldInfo.AutoValue = newAutoValue;
		}

		/// <summary>
		/// Gibt die Selektionsliste für das Feld mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Selektionsliste für das Feld mit der übergebenen Feld-Id.
		/// Ist die übergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldSelectionList(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.SelectionList;
		}

		/// <summary>
		/// Gibt das Kategoriefeld zurück.
		/// </summary>
		/// <param name="fieldId">fieldId.</param>
		/// <returns>Feldname in der Selektionsliste.</returns>
		public string GetFieldSelectionListCategoryField(int fieldId)
		{
			// There is no null check, so an unknown field ID throws across COM instead of
			// returning "".
			return _databaseSchema.GetFieldById(fieldId).CategoryField;
		}

		/// <summary>
		/// Gibt den Info-Text für das Feld mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Info-Text für das Feld mit der übergebenen Feld-Id.
		/// Ist die übergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldInfoText(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.InfoText;
		}

		/// <summary>
		/// Gibt die Formatmaske für das Feld mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so "".
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Formatmaske für das Feld mit der übergebenen Feld-Id.
		/// Ist die übergebene Feld-Id ungültig, so "".</returns>
		public string GetFieldFormatMask(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.FormatMask;
		}

		/// <summary>
		/// Gibt den Wert des Feldtyps für das Feld mit der übergebenen Feld-Id zurück.
		/// Ist die übgergebene Feld-Id ungültig, so -1.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Wert des Feldtyps für das Feld mit der übergebenen Feld-Id.
		/// Ist die übgergebene Feld-Id ungültig, so -1.</returns>
		public int GetFieldType(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return -1;
			else
				return (int)fieldInfo.Type;
		}
	
		/// <summary>
		/// Gibt die Datenart des Felds.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Datenart des Felds (INT). Ist das Feld nicht existent so -1.</returns>
		public int GetFieldDbType(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return -1;
			else
				return (int)fieldInfo.Definition.SqlType;
		}
		/// <summary>
		/// Gibt den Defaultcontrol-Type für das Feld zurück. In Apro werden damit die Defaultcontrols
		/// aktiviert, z.B. Brand auf COMMODITIES.CODE.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Defaultcontrol-Type für das Feld mit der übergebenen Feld-Id.
		/// Ist die übergebene Feld-Id ungültig, so 0.</returns>
		public int GetFieldDefaultControlType(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return 0;
			else
				return fieldInfo.Size;
		}

		/// <summary>
		/// Gibt die Virtual-Field-Def für das Feld zurück. Das ist ein Ausdruck der für Virtual-Felder
		/// ausgewertet werden kann.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Virtual-Field-Def.</returns>
		public string GetVirtualFieldDef(int fieldId)
		{
			var fieldInfo = _databaseSchema.GetFieldById(fieldId);
			if (fieldInfo == null)
				return "";
			else
				return fieldInfo.VIRTUAL_FIELD_DEF;
		}
		/// <summary>
		/// Gibt die Id des Indexes mit dem übergebenen Feld zurück.
		/// Dabei wird nur das erste Feld aus ingesamt bis zu 5 Feldern im Index betrachtet.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <param name="fieldId">Feld-Id.</param>
		/// <returns>Index-Id. Wird der Index nicht gefunden so 0.</returns>
		public int GetIndexIdByFieldId(int tableId, int fieldId)
		{
			var indexId = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
			{
				if (tableInfo.Indexes != null)
				{
					foreach (
						var x in
							tableInfo.Indexes.Where(indexInfo => indexInfo.Field1.ID == fieldId)
						)
					{
						// The first match wins; when several indexes start with the same field,
						// the schema's enumeration order decides which one is returned.
						indexId = x.ID;
						break;
					}
				}
			}
			return indexId;
		}
		
		/// <summary>
		/// Gibt die Id des Indexes mit dem übergebenen Index zurück. Der zurückgegbene Index ist ein im Tabellenobjekt
		/// für die angegebene Table-Id enthaltener Index. Er liegt im Bereich von 0 bis Indexes.Count-1.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <param name="fieldIndex">Index.</param>
		/// <returns>Index-Id. Wird der Index nicht gefunden so 0.</returns>
		public int GetIndexIdByIndex(int tableId, int fieldIndex)
		{
			var indexId = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
				if (tableInfo.Indexes != null)
					if (fieldIndex >= 0 && fieldIndex < tableInfo.Indexes.Count)
					{
						var indexInfo = tableInfo.Indexes[fieldIndex];
						if (indexInfo != null)
							indexId = indexInfo.ID;
					}

			return indexId;
		}

		/// <summary>
		/// Gibt eines der maximal bis zu fünf Feld-Ids von Felder eines angegebenen Indexes zurück.
		/// Der Index wird in <see cref="GetIndexIdByFieldId"/> bzw. <see cref="GetIndexIdByIndex"/> ermittelt.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <param name="indexId">Index-Id.</param>
		/// <param name="fieldNumber">Nummer des Indexfelds. Kann von 0 bis 4 gehen.</param>
		/// <returns>Feld-Id. Ist der übergebene Index nicht existent, oder die gewünschte Feldnummer nicht existent,
		/// so 0.</returns>
		public int GetIndexFieldId(int tableId, int indexId, int fieldNumber)
		{
			var fieldId = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
			{
				if (tableInfo.Indexes != null)
					foreach (
						var indexInfo in tableInfo.Indexes.Where(indexInfo => indexInfo.ID == indexId)
						)
					{
						// fieldNumber 0..4 maps to Field1..Field5; any other number leaves the
						// result at 0, which is also the value for an empty slot.
						switch (fieldNumber)
						{
							case 0:
								fieldId = indexInfo.Field1 == null ? 0 : indexInfo.Field1.ID;
								break;
							case 1:
								fieldId = indexInfo.Field2 == null ? 0 : indexInfo.Field2.ID;
								break;
							case 2:
								fieldId = indexInfo.Field3 == null ? 0 : indexInfo.Field3.ID;
								break;
							case 3:
								fieldId = indexInfo.Field4 == null ? 0 : indexInfo.Field4.ID;
								break;
							case 4:
								fieldId = indexInfo.Field5 == null ? 0 : indexInfo.Field5.ID;
								break;
						}
						// Index IDs are taken as unique, so only the first index with this ID is
						// read.
						break;
					}
			}
			return fieldId;
		}

		/// <summary>
		/// Gibt die Anzahl der Indexe für die übergebene Tabelle zurück.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <returns>Anzahl der Indexe für die übergebene Table-Id.</returns>
		public int GetIndexCount(int tableId)
		{
			var indexCount = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
				if (tableInfo.Indexes != null)
					indexCount = tableInfo.Indexes.Count;

			return indexCount;
		}

		/// <summary>
		/// Erzeugt einen Index mit den übergebenen Feldern. Dabei werden maximal 5 Felder, F1 bis F5 betrachtet.
		/// Ist keines der Felder gültig, so wird der Index nicht erzeugt.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <param name="fieldId1">Feld-Id Feld1.</param>
		/// <param name="fieldId2">Feld-Id Feld2.</param>
		/// <param name="fieldId3">Feld-Id Feld3.</param>
		/// <param name="fieldId4">Feld-Id Feld4.</param>
		/// <param name="fieldId5">Feld-Id Feld5.</param>
		/// <returns>Index-Id des erzeugten Indexes. 0, wenn der Index nicht erzeugt wurde.</returns>
		public int CreateIndex(int tableId, int fieldId1, int fieldId2, int fieldId3,
			int fieldId4, int fieldId5)
		{
			int indexId = 0;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
			{
				if (tableInfo.Indexes != null)
				{
					// aufsammeln der Felder
					List<IndexFieldInfo> listFields = new List<IndexFieldInfo>();

					// Field IDs of 0, or IDs that do not resolve, are skipped, so the list keeps
					// the given order with the gaps closed up; for example (0,7,0,9,0) gives
					// [7,9].
					AddFieldToList(fieldId1, listFields);
					AddFieldToList(fieldId2, listFields);
					AddFieldToList(fieldId3, listFields);
					AddFieldToList(fieldId4, listFields);
					AddFieldToList(fieldId5, listFields);

					if (listFields.Count > 0)
					{
						if(_databaseSchema.CreateIndex(listFields, false, true))
						{
							// The new index is found again by fieldId1. If fieldId1 was 0 or
							// invalid, the lookup finds no index starting with it and 0 is
							// returned even though an index was created.
							indexId = GetIndexIdByFieldId(tableId, fieldId1);
						}
					}
				}
			}
			return indexId;
		}

		/// <summary>
		/// Verändert einen Index. Der Parameter indexId liefert die Indexbeschreibung des zu verändernden Indexes.
		/// Im Weiteren werden maximal 5 Felder, F1 bis F5 betrachtet.
		/// Ist keines der Felder gültig, so wird der Index nicht verändert.
		/// </summary>
		/// <param name="tableId">tableId.</param>
		/// <param name="indexId">Index-Id.</param>
		/// <param name="fieldId2">Feld-Id Feld2.</param>
		/// <param name="fieldId3">Feld-Id Feld3.</param>
		/// <param name="fieldId4">Feld-Id Feld4.</param>
		/// <param name="fieldId5">Feld-Id Feld5.</param>
		/// <returns>true, wenn der Index veändert wurde, andernfalls false.</returns>
		public bool ModifyIndex(int tableId, int indexId, int fieldId2, int fieldId3,
			int fieldId4, int fieldId5)
		{
			bool retValue = false;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
			{
				if (tableInfo.Indexes != null)
				{
					//hole Indexbeschreibung des zu verändernden Indexes
					foreach (var indexInfo in tableInfo.Indexes.Where(indexInfo => indexInfo.ID == indexId))
					{
						// aufsammeln der Felder
						List<IndexFieldInfo> listFields = new List<IndexFieldInfo>();

						// The first column is always kept from the existing index; only columns 2
						// to 5 can be replaced through this call.
						AddFieldToList(indexInfo.Field1, listFields);
						AddFieldToList(fieldId2, listFields);
						AddFieldToList(fieldId3, listFields);
						AddFieldToList(fieldId4, listFields);
						AddFieldToList(fieldId5, listFields);

						if (listFields.Count > 0)
						{
							retValue = _databaseSchema.ModifyIndex(indexId, listFields, false, true);
						}

						break;
					}
				}
			}
			return retValue;
		}

		/// <summary>
		/// Löscht einen Index.
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <param name="indexId">Index-Id.</param>
		/// <returns>true, wenn der Index erfolgreich gelöscht wurde, andernfalls false.</returns>
		public bool DestroyIndex(int tableId, int indexId)
		{
			return _databaseSchema.DestroyIndex(tableId, indexId);
		}

		/// <summary>
		/// Teste, ob auf einen Feld ein Index für eine Standardtabelle (Table enthalten ist).
		/// </summary>
		/// <param name="tableId">Table-Id.</param>
		/// <param name="logicalColumnName">Logischer Feldname.</param>
		/// <returns>true, ist auf dem Feld ein Systemindex im System-Tabellenmodell enthalten.
		/// Ist die übergebene Table-Id ungültig so false.</returns>
		public bool IsSystemIndex(int tableId, string logicalColumnName)
		{
			bool retValue = false;
			var tableInfo = _databaseSchema.GetTableById(tableId);
			if (tableInfo != null)
			{
				if (tableInfo.Indexes != null)
				{
					FieldInfo fieldInfo = _databaseSchema.GetFieldByLogicalName(tableInfo, logicalColumnName);
					if (fieldInfo != null)
					{
						retValue = _databaseSchema.ExistsSystemIndex(tableId, fieldInfo.ID);
					}
				}
			}
			return retValue;
		}
		#endregion

		#region Tabellenbeziehungen

		/// <summary>
		/// Ermittelt die Tabellenbeziehungen.
		/// </summary>
		/// <returns>true, wenn alle Tabellenbeziehungen erfolgreich ermittelt wurden, andernfalls false.</returns>
		public bool BuildRelations()
		{
			var sql = "SELECT\r\n" +
					  "  CT.ID AS TABLE_ID,\r\n" +
					  "  C.ID AS FOREIGNKEYFIELD_ID,\r\n" +
					  "  PT.ID AS PARENTTABLE_ID,\r\n" +
					  "  P.ID AS PRIMARYFIELD_ID\r\n" +
					  "  FROM AP_FIELDINFOS C\r\n" +
					  "  INNER JOIN AP_FIELDINFOS P ON C.PK_FIELD_ID = P.ID\r\n" +
					  "  INNER JOIN AP_TABLES CT ON CT.ID = C.TABLE_ID\r\n" +
					  "  INNER JOIN AP_TABLES PT ON PT.ID = P.TABLE_ID\r\n" +
					  "  WHERE\r\n" +
					  "  C.PK_FIELD_ID IS NOT NULL";

			// SUPERID relations are read first so they come before all others in the list;
			// positions passed to GetRelation* rely on this order.
			var retValue = BuildRelations(sql + " AND C.LOGICAL_NAME = 'SUPERID'");

			if (retValue)
			{
				// The second pass runs only when the first succeeded, but rows from a failed pass
				// may already be in the list.
				retValue = BuildRelations(sql + " AND C.LOGICAL_NAME <> 'SUPERID'");
			}

			return retValue;
		}
		/// <summary>
		/// Diese Funktion löscht die eingelesenen Beziehungsdefinitionen aus dem Hauptspeicher bzw. aus
		/// der Programmvariable _relationDefsDefinitions. Es sind anschliessend keine Beziehungen mehr bekannt.
		/// </summary>
		public void CloseRelations()
		{
			// BuildRelations appends and never clears, so call this first to avoid duplicate rows
			// when rebuilding.
			_relationDefsDefinitions.Clear();
		}

		/// <summary>
		/// Ermittelt die Anzahl Tabellen-Beziehungen.
		/// </summary>
		/// <returns>Anzahl der eingelesenen Tabellen-Beziehungen.</returns>
		public int GetRelationCount()
		{
			return _relationDefsDefinitions.Count;
		}

		public int GetRelationTableId(int index)
		{
			// Out-of-range indexes give 0, so callers cannot tell them apart from an ID of 0.
			if (index < 0 || index >= _relationDefsDefinitions.Count) return 0;
			return _relationDefsDefinitions[index].TableId;
		}

		public int GetRelationForeighKeyId(int index)
		{
			if (index < 0 || index >= _relationDefsDefinitions.Count) return 0;
			return _relationDefsDefinitions[index].ForeighKeyId;
		}

		public int GetRelationParentTableId(int index)
		{
			if (index < 0 || index >= _relationDefsDefinitions.Count) return 0;
			return _relationDefsDefinitions[index].ParentTableId;
		}

		public int GetRelationPrimaryKeyId(int index)
		{
			if (index < 0 || index >= _relationDefsDefinitions.Count) return 0;
			return _relationDefsDefinitions[index].PrimaryKeyId;
		}


		#region Private Methods

		
		/// <summary>
		/// Liest die Tabellenbeziehungen ein. Im String strSQL wird die Datenbankabfrage übergeben.
		/// </summary>
		/// <param name="strSql">SQL-SELECT-Anweisung.</param>
		/// <returns>true, wenn alle Tabellenbeziehungen erfolgreich ermittelt wurden, andernfalls false.</returns>
		private bool BuildRelations(string strSql)
		{
			bool retValue = false;
			try
			{
				using (var reader = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteReader(strSql))
				{
					while (reader.Read())
					{
						// Direct int casts need integer ID columns; a NULL or other type throws,
						// and the catch below turns that into false.
						int tableId = (int)reader["TABLE_ID"];
						int foreighKeyId = (int)reader["FOREIGNKEYFIELD_ID"];
						int parentId = (int)reader["PARENTTABLE_ID"];
						int primaryKeyId = (int)reader["PRIMARYFIELD_ID"];

						RelationDefinition relationDef = new RelationDefinition(tableId, foreighKeyId, parentId, primaryKeyId);
						_relationDefsDefinitions.Add(relationDef);
					}
				}
				retValue = true;
			}
			catch (Exception)
			{
			}
			return retValue;
		}

		/// <summary>
		/// Übernimmt ein Feld aus einer FieldInfo in eine Collection.
		/// Die Methode dient dem Hinzufügen von Indexfeldern zum Anlegen oder zum Modifizieren eines Indexes.
		/// </summary>
		/// <param name="fieldInfo">FieldInfos.</param>
		/// <param name="listFields">Collection mit Feldern.</param>
		private void AddFieldToList(FieldInfo fieldInfo, List<IndexFieldInfo> listFields)
		{
			if (fieldInfo != null)
			{
				AddFieldToList(fieldInfo.ID, listFields);
			}
		}
	
		/// <summary>
		/// Fügt Felder von der Feld-Id zu einer Indexbeschreibung hinzu.
		/// Die Methode dient dem Hinzufügen von Indexfeldern zum Anlegen oder zum Modifizieren eines Indexes.
		/// </summary>
		/// <param name="fieldId">Feld-Id.</param>
		/// <param name="listFields">Collection mit Feldern.</param>
		private void AddFieldToList(int fieldId, List<IndexFieldInfo> listFields)
		{
			// 0 means "no field" here, which lets callers pass 0 for unused index slots.
			if (fieldId != 0)
			{
				var fieldInfo = _databaseSchema.GetFieldById(fieldId);

				if (fieldInfo != null)
				{
					listFields.Add(new IndexFieldInfo(fieldInfo));
				}
			}
		}
		#endregion

		#endregion
	}
}
