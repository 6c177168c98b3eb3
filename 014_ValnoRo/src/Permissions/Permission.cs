/*
 * Non-persistent base for a role's permission entries. It stores the ID of a permission definition
 * and an integer level. The definition object itself is resolved lazily through the container's
 * IPermissionController and cached per instance. Subclasses add the owning role and the table
 * mapping.
 */
using DevExpress.Xpo;
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions
{
	[NonPersistent]
	public abstract class Permission : XPLiteObject
	{
		public delegate string ToStringCalledEventHandler(Permission permission);
		public event ToStringCalledEventHandler OnToString;

		Guid _ID;
		[Key(true), Persistent("PERMISSION_PK")]
		public Guid ID
		{
			get { return _ID; }
			set
			{
				SetPropertyValue<Guid>("ID", ref _ID, value);
			}
		}

		/// <summary>
		/// Cache only; it is never written. After a reload it is rebuilt from PermissionID on first
		/// access.
		/// </summary>
		[NonPersistent]
		IPermissionDefinition _PermDef;
		public IPermissionDefinition PermissionDefinition
		{
			// On first read it resolves IPermissionController from GardatraMain.Container and
			// looks up the definition by PermissionID. Later reads return the cached object, even
			// if PermissionID has since changed.
			get {
				if (_PermDef == null)
				{
					IPermissionController c = GardatraMain.Container.ResolveType<IPermissionController>();
					_PermDef = c.GetPermissionDefByID(PermissionID);
				}
				return _PermDef; }
			// Null is ignored, so neither the cache nor PermissionID can be cleared here. A
			// non-null value replaces the cache and copies its ID into the persisted PermissionID.
			set
			{
				if (value != null)
				{
					_PermDef = value;
					PermissionID = value.ID;
				}
			}
		}

		/// <summary>
		/// The persisted link to the definition. Setting it directly does not refresh the cached
		/// _PermDef.
		/// </summary>
		Guid _PermissionID;
		public Guid PermissionID
		{
			get { return _PermissionID; }
			set {
				SetPropertyValue<Guid>("PermissionID", ref _PermissionID, value);
			}
		}

		/// <summary>
		/// Raw integer level. Its meaning comes from the caller and the definition.
		/// </summary>
		int _PermissionLevel;
		public int PermissionLevelValue
		{
			get { return _PermissionLevel; }
			set
			{
				SetPropertyValue<int>("PermissionLevelValue", ref _PermissionLevel, value);
			}
		}


		protected Permission(Session session) : base(session) { }

		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();
		}

		object _Tag;
		[NonPersistent]
		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}

		public override string ToString()
		{
			if (OnToString != null)
				return OnToString(this);
			else
			{
				return PermissionID.ToString();
			}
		}
	}
}
