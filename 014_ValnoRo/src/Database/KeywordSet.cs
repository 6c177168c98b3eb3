/*
 * Maps the KEYWORD_SETS table to named keyword sets that belong to a KeywordContainer and own
 * their KeywordSetLink rows, so deleting a set deletes its links. The creator and creation time
 * are filled on the first save, and OnChanged restamps the modifier and modification time after
 * that. Unlike Keyword and KeywordContainer, changes to the modifier properties themselves are
 * left out of the restamping.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Database.Interfaces;
using System.ComponentModel;
using System.Xml.Serialization;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Database {
	[Persistent("KEYWORD_SETS")]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class KeywordSet : XPLiteObject {
		private string _createdBy;
		private string _modifiedBy;
		private DateTime? _dateCreate;
		private DateTime? _dateModified;


		[Key(true)]
		public int ID {
			get { return _id; }
			set { SetPropertyValue("ID", ref _id, value); }
		}
		private int _id;

		[Size(255), Persistent("SET_NAME")]
		public string Name {
			get { return _name; }
			set { SetPropertyValue("Name", ref _name, value); }
		}
		private string _name;

		[Persistent("TABLEID")]
		public int TableId {
			get { return _tableId; }
			set { SetPropertyValue("TableId", ref _tableId, value); }
		}
		private int _tableId;

		[Persistent("CREATEDBY")]
		public string CreatedBy {
			get { return _createdBy; }
			set { SetPropertyValue("CreatedBy", ref _createdBy, value); }
		}

		[Persistent("MODIFIEDBY")]
		public string ModifiedBy {
			get { return _modifiedBy; }
			set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
		}

		[Persistent("DATECREATE")]
		public DateTime? DateCreate {
			get { return _dateCreate; }
			set { SetPropertyValue("DateCreate", ref _dateCreate, value); }
		}

		[Persistent("DATEMODIFIED")]
		public DateTime? DateModified {
			get { return _dateModified; }
			set { SetPropertyValue("DateModified", ref _dateModified, value); }
		}

		/// <summary>
		/// Stored in CONTAINER. The other end, KeywordContainer.KeywordSets, is aggregated, so a
		/// set is deleted together with its container.
		/// </summary>
		[Persistent("CONTAINER")]
		[Association("Container-KeywordSet")]
		public KeywordContainer KeywordContainer {
			get { return _keywordContainer; }
			set { SetPropertyValue("KeywordContainer", ref _keywordContainer, value); }
		}
		private KeywordContainer _keywordContainer;


		/// <summary>
		/// Aggregated: deleting the set deletes each KeywordSetLink, which also removes the link
		/// from the keyword's KeywordSetLinks.
		/// </summary>
		[Association("KeywordSet-KeywordSetLink"), Aggregated]
		public XPCollection<KeywordSetLink> KeywordSetLink {
			get { return GetCollection<KeywordSetLink>("KeywordSetLink"); }
		}

		public KeywordSet(Session session)
			: base(session) {
		}

		public override string ToString() {
			return Name;
		}

		/// <summary>
		/// Once a creator or creation date exists, every change to another property outside loading
		/// restamps the modifier and time; before that, changes leave them untouched.
		/// </summary>
		protected override void OnChanged(string propertyName, object oldValue, object newValue) {
			var pc = GardatraMain.Container.ResolveType<IPermissionController>();

			// Because ModifiedBy and DateModified are skipped, a value assigned to either of them
			// through its property is kept and not replaced by the stamp.
			if (!IsLoading && propertyName != "ModifiedBy" && propertyName != "DateModified"
				&& (this._createdBy != null || this._dateCreate != null)) {
				this._modifiedBy = pc == null ? null : pc.CurrentUserName;
				this._dateModified = new DateTime?(DateTime.Now);
			}

			base.OnChanged(propertyName, oldValue, newValue);
		}

		protected override void OnSaving() {
			var pc = GardatraMain.Container.ResolveType<IPermissionController>();

			// If either field is missing, both are overwritten. The direct field writes raise no
			// OnChanged, so the first save sets no modification stamp, and DateModified stays null
			// until a later change.
			if (this._createdBy == null || this._dateCreate == null) {
				this._createdBy = pc == null ? null : pc.CurrentUserName;
				this._dateCreate = new DateTime?(DateTime.Now);
			}

			base.OnSaving();
		}
	}
}
