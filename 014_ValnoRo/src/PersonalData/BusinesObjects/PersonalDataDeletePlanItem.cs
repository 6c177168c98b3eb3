/*
 * Persists one planned deletion of personal data in PERSONALDATA_DELETE_PLAN of the Addresses
 * database. A row identifies its target by table ID, parent and record IDs, and a field info ID.
 * It records who created it and when, the planned delete date, the reasons, whether the deletion
 * and the info mails were done, and the related PersonalDataAudit rows. Setters write the backing
 * fields directly rather than through SetPropertyValue. TableInfo and FieldInfo are looked up by
 * key in the same session on first access and then cached.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.Data;
using ValnoRo;
using ValnoRo.Database.Schema;
namespace ValnoRo.PersonalData.BusinesObjects
{
	[Persistent("PERSONALDATA_DELETE_PLAN")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class PersonalDataDeletePlanItem : XPLiteObject
	{
		int _id;
		DateTime _dateCreate;
		string _createdBy;
		int _tableId;
		string _parentRecordId;
		string _recordId;
		int _fieldInfoId;
		DateTime _deleteDate;
		string _delayReason;
		string _deleteReason;
		bool _deletionDone;
		DateTime _deletionDate;
		bool _deletionInfoMailSend;
		bool _deletionInfoMailForConflictSend;
		public PersonalDataDeletePlanItem(Session session)
			: base(session)
		{
		}
		/// <summary>
		/// The parameterless constructor uses XPO's default session, so the lazy lookups below
		/// query that session.
		/// </summary>
		public PersonalDataDeletePlanItem() : base() { }
		/// <summary>
		/// Key(true) marks this int key as generated by XPO.
		/// </summary>
		[Key(true)]
		[Persistent("ID")]
		public int ID
		{
			get { return _id; }
			set
			{
				_id = value;
			}
		}
		[Persistent("DATECREATE")]
		public DateTime DateCreate
		{
			get
			{
				return _dateCreate;
			}
			set
			{
				_dateCreate = value;
			}
		}
		[Persistent("CREATEDBY")]
		public string CreatedBy
		{
			get
			{
				return _createdBy;
			}
			set
			{
				_createdBy = value;
			}
		}
		/// <summary>
		/// Key of the TableInfo row that the TableInfo property loads.
		/// </summary>
		[Persistent("TABLEID")]
		public int TableId
		{
			get { return _tableId; }
			set
			{
				_tableId = value;
			}
		}
		/// <summary>
		/// Record IDs are kept as strings of up to 50 characters.
		/// </summary>
		[Persistent("PARENTRECORDID")]
		[Size(50)]
		public string ParentRecordId
		{
			get
			{
				return _parentRecordId;
			}
			set
			{
				_parentRecordId = value;
			}
		}
		[Persistent("RECORDID")]
		[Size(50)]
		public string RecordId
		{
			get
			{
				return _recordId;
			}
			set
			{
				_recordId = value;
			}
		}
		[Persistent("FIELDINFOID")]
		public int FieldInfoId
		{
			get { return _fieldInfoId; }
			set { _fieldInfoId = value; }
		}
		/// <summary>
		/// The planned deletion date. DeletionDate below holds when the deletion actually took
		/// place.
		/// </summary>
		[Persistent("DELETEDATE")]
		public DateTime DeleteDate
		{
			get { return _deleteDate; }
			set { _deleteDate = value; }
		}
		/// <summary>
		/// Stored with the explicit column type nvarchar(max) instead of the default string size.
		/// </summary>
		[Persistent("DELAYREASON")]
		[DbType("nvarchar(max)")]
		public string DelayReason
		{
			get
			{
				return _delayReason;
			}
			set
			{
				_delayReason = value;
			}
		}
		[Persistent("DELETEREASON")]
		[DbType("nvarchar(max)")]
		public string DeleteReason
		{
			get
			{
				return _deleteReason;
			}
			set
			{
				_deleteReason = value;
			}
		}
		[Persistent("DELETIONDONE")]
		public bool DeletionDone
		{
			get
			{
				return _deletionDone;
			}
			set
			{
				_deletionDone = value;
			}
		}
		[Persistent("DELETIONDATE")]
		public DateTime DeletionDate
		{
			get
			{
				return _deletionDate;
			}
			set
			{
				_deletionDate = value;
			}
		}
		/// <summary>
		/// The PbdDeleteItem_To_PersonalDataAudit name must match the reference on
		/// PersonalDataAudit for XPO to fill this collection.
		/// </summary>
		[Association("PbdDeleteItem_To_PersonalDataAudit")]
		public XPCollection<PersonalDataAudit> PersonalDataAudit
		{
			get { return GetCollection<PersonalDataAudit>("PersonalDataAudit"); }
		}
		[Persistent("DELETIONINFOMAILSEND")]
		public bool DeletionInfoMailSend
		{  
			get
			{
				return _deletionInfoMailSend;
			}
			set
			{
				_deletionInfoMailSend = value;
			}
		}
		[Persistent("DELETIONINFOMAILFORCONFLICTSEND")]
		public bool DeletionInfoMailForConflictSend
		{
			get
			{
				return _deletionInfoMailForConflictSend;
			}
			set
			{
				_deletionInfoMailForConflictSend = value;
			}
		}
		TableInfo _tableInfo;
		[NonPersistent]
		public TableInfo TableInfo
		{
			get
			{
				// Loaded once and cached. Changing TableId afterwards does not reload it, and a
				// key with no row leaves it null, so each later access looks it up again.
				if (_tableInfo == null)
				{
					_tableInfo = Session.GetObjectByKey<TableInfo>(TableId);
				}
				return _tableInfo;
			}
		}
		FieldInfo _fieldInfo;
		[NonPersistent]
		public FieldInfo FieldInfo
		{
			get
			{
				// Same caching as TableInfo, keyed by FieldInfoId.
				if (_fieldInfo == null)
				{
					_fieldInfo = Session.GetObjectByKey<FieldInfo>(FieldInfoId);
				}
				return _fieldInfo;
			}
		}
		/// <summary>
		/// Read through the lazily loaded FieldInfo, so the first access may query the session.
		/// </summary>
		[NonPersistent]
		public string FieldDisplayName { get { return FieldInfo.DisplayName; } }
	}
}
