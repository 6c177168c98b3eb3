/*
 * Stores one file-based document record in table AP_DOC_FBDMS: name, extension, a path loaded on
 * demand, an optional link to another document and two timestamps. AfterConstruction stamps a new
 * ID and equal creation and modification times. OnSaving refreshes the modification time on every
 * save, so callers never set these dates themselves.
 */
using System;
using DevExpress.Xpo;


namespace ValnoRo.DocumentManagement
{
    [Persistent("AP_DOC_FBDMS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class APFileBasedDocument : XPLiteObject
    {
		private Guid _Id;
		[Key(AutoGenerate = true)]
		[Persistent("ID")]
		public Guid ID
		{
			get { return _Id; }
			set { SetPropertyValue("ID", ref _Id, value); }
		}

		private DateTime _Datecreate;
		[Persistent("DATECREATE")]
		public DateTime Datecreate
		{
			get { return _Datecreate; }
			set { SetPropertyValue(nameof(Datecreate), ref _Datecreate, value); }
		}

		private DateTime _Datemodified;
		[Persistent("DATEMODIFIED")]
		public DateTime Datemodified
		{
			get { return _Datemodified; }
			set { SetPropertyValue(nameof(Datemodified), ref _Datemodified, value); }
		}

		/// <summary>
		/// Delayed: the path is not loaded with the record but fetched on first read through
		/// GetDelayedPropertyValue, so lists of documents need not pull in this unbounded text.
		/// </summary>
		[Persistent("PATH"), DevExpress.Xpo.DbType("nvarchar(max)"), Delayed]
		public string DocPath
		{
			get { return GetDelayedPropertyValue<string>(nameof(DocPath)); }
			set { SetDelayedPropertyValue(nameof(DocPath), value); }
		}

		private string _Name;
		[Persistent("NAME"), DevExpress.Xpo.Size(255)]
		public string DocName
		{
			get { return _Name; }
			set { SetPropertyValue(nameof(DocName), ref _Name, value); }
		}

		private string _Ext;
		[Persistent("EXT"), DevExpress.Xpo.Size(255)]
		public string DocExt
		{
			get { return _Ext; }
			set { SetPropertyValue(nameof(DocExt), ref _Ext, value); }
		}

		private Guid? _DocReference;
		/// <summary>
		/// Optionale Referenz auf verknüpftes Dokument.
		/// </summary>
		[Persistent("DOCREF")]
		public Guid? DocReference
		{
			get { return _DocReference; }
			set { SetPropertyValue(nameof(DocReference), ref _DocReference, value); }
		}

		public APFileBasedDocument(Session session) : base(session) { }

        public override void AfterConstruction()
        {
			// Fields are written directly rather than through SetPropertyValue, so a new object
			// starts with these values without change notifications; both dates share one
			// DateTime.Now reading and are exactly equal.
			_Id = Guid.NewGuid();
			_Datecreate = DateTime.Now;
			_Datemodified = _Datecreate;
			base.AfterConstruction();
        }
        protected override void OnSaving()
		{
			// Runs before each save, whether insert or update, and uses local time.
			_Datemodified = DateTime.Now;
			base.OnSaving();
		}
	}
}
