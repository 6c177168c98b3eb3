/*
 * Maps two history configuration tables in the Addresses database through XPO. Each LogTable row
 * is keyed by its table name and owns LogField rows through the shared LogTable-LogFields
 * association. A field finds its schema description in two steps: its table looks up the TableInfo
 * whose logical name equals the table name, and the field then scans that table's fields for a
 * matching logical name.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using ValnoRo.Database.Schema;

namespace ValnoRo.GardatraHistory
{
	[Persistent("History_Config_Fields"), GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class LogField : XPLiteObject
	{
		private Guid fID;
		[Key(true)]
		public Guid ID
		{
			get {return fID;}
			set{SetPropertyValue("ID", ref fID, value);}
		}
 
		[Association("LogTable-LogFields")]
		public LogTable Table;

		private string _LogicalName;


		[Persistent("NAME")]
		public string LogicalName
		{
			get
			{
				return _LogicalName;
			}
			set
			{
				SetPropertyValue("LogicalName", ref _LogicalName, value);
			}
		}

		public LogField()
		{
		}

		public LogField(Session session)
			: base(session)
		{
		}
		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

		/// <summary>
		/// Returns null when no field of the table has a LogicalName equal to this one. The
		/// comparison is ordinal and case-sensitive.
		/// </summary>
		public FieldInfo GetFieldInfo()
		{
			foreach (FieldInfo fieldInfo in Table.GetTableInfo().FieldCollection)
			{
				if (fieldInfo.LogicalName == LogicalName)
					return fieldInfo;
			}
			return null;
		}
	}

	[Persistent("History_Config"), GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class LogTable : XPLiteObject
	{
		private string _TableName;

		private int _TableID;

		private object _HistoryState;

		[Key]
		public string TableName
		{
			get
			{
				return _TableName;
			}

			set
			{
				SetPropertyValue("TableName", ref _TableName , value);
			}
		}


		public int TableID
		{
			get
			{
				return _TableID;
			}

			set
			{
				SetPropertyValue("TableID", ref _TableID, value);
			}
		}

		/// <summary>
		/// Looks up the TableInfo in this object's own session, matching LogicalName against
		/// TableName. FindObject yields null when no row matches.
		/// </summary>
		public TableInfo GetTableInfo()
		{
			var where = "LogicalName=?";
			return Session.FindObject<TableInfo>(CriteriaOperator.Parse(where, TableName));
		}

		public object HistoryState
		{
			get
			{
				return _HistoryState;
			}

			set
			{
				SetPropertyValue("Enabled", ref _HistoryState, value);
			}
		}

		/// <summary>
		/// This is the collection end of the association whose single-object end is LogField.Table,
		/// so a field whose Table is set appears in its table's LogColumns.
		/// </summary>
		[Association("LogTable-LogFields")]
		public XPCollection<LogField> LogColumns
		{
			get
			{
				return GetCollection<LogField>("LogColumns");
			}

		}


		public LogTable()
		{
		}

		public LogTable(Session session)
			: base(session)
		{
		}
		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}
	}
}
