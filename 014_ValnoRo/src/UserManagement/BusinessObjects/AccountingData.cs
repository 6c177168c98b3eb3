/*
 * Persists one record of a user session: the user name, the machine, the process id, a time stamp
 * and whether the user was mobile. With no Persistent attribute, XPO names the table after the
 * class, and the Size attributes set the column lengths to 20 for the user name and 100 for the
 * machine.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.UserManagement.BusinessObjects
{
	[GardatraDatabase (GardatraDatabaseType.User)]
	public class AccountingData : XPLiteObject
	{
		#region Members
		int fId;
		string _UserName;
		string _MachineName;
		int _ProcessId;
		DateTime _TimeStamp;
		bool _mobileUser;
		#endregion

		#region Properties
		/// <summary>
		/// Key(true) has XPO generate the int key on save, so new records leave Id unset.
		/// </summary>
		[Key (true)]
		public int Id
		{
			get { return fId; }
			set { SetPropertyValue<int> ("Id", ref fId, value); }

		}

		[Size (20)]
		public string UserName
		{
			get
			{ return _UserName;
			}
			set
			{ SetPropertyValue ("UserName", ref _UserName, value); }
		}

		[Size (100)]
		public string MachineName
		{
			get
			{ return _MachineName;
			}
			set
			{ SetPropertyValue ("MachineName", ref _MachineName, value); }
		}

		public int ProcessId
		{
			get
			{ return _ProcessId;
			}
			set
			{ SetPropertyValue ("ProcessId", ref _ProcessId, value); }
		}

		public DateTime TimeStamp
		{
			get
			{ return _TimeStamp;}
			set
			{ SetPropertyValue ("TimeStamp", ref _TimeStamp, value); }
		}

		public bool MobileUser
		{
			get
			{
				return _mobileUser;
			}
			set
			{
				SetPropertyValue ("MobileUser", ref _mobileUser, value);
			}
		}
		#endregion

		#region Constructors
		public AccountingData (Session session) : base (session) { }
		#endregion

		public override void AfterConstruction ()
		{
			base.AfterConstruction ();
		}
	}
}
