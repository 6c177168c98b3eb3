/*
 * Declares the session manager. It is initialized with an application type and scope, plus an
 * optional directory or explicit database logins. It then logs users in and out, checks the
 * current user's password, changes the password through a dialog, and lists logged-in users.
 */
using ValnoRo.Types;
using ValnoRo.UserManagement;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ValnoRo.SessionManagement.Interfaces
{
	public interface ISessionManagement
	{
		IGardatraSession CurrentSession
		{
			get;
		}
		bool IsInitialized
		{
			get;
		}
		void InitSessionManager(GardatraApplicationType type, GardatraApplicationType typeReal, GardatraApplicationCode scope, string systemDirectory = null);
		/// <summary>
		/// The user-database login is required, while the system-database settings and the
		/// directory default to null.
		/// </summary>
		void InitSessionManager(GardatraApplicationType type, GardatraApplicationCode scope, string serverNameUserDB, string databaseNameUserDB, string sqlLoginUserDB, string sqlPasswordUserDb, string serverNameSystemDB = null, string databaseNameSystemDB = null, string sqlLoginSystemDB = null, string sqlPasswordSystemDb = null, string systemDirectory = null);
		IGardatraSession Login();
		IGardatraSession Login(string userName, string password, bool useGardatraAuthentication);
		/// <summary>
		/// The Login overloads differ in what they add to the name and password: an authentication
		/// flag, or a licence count together with either a window handle or a login-info object.
		/// </summary>
		IGardatraSession Login(string userName, string password, int lizenzCount, IntPtr windowToHide);
		IGardatraSession Login(string userName, string password, int lizenzCount, ILoginInfo loginInfo);
		bool AuthenticateCurrentUser(string password, bool allowPasswordLess);
		void Logout(IGardatraSession session);
		string GetCurrentUserEncryptedPassword();
		bool ChangeUserPasswordDialog(IWin32Window owner);
		IEnumerable<IPrincipalUser> GetLoggedInUsers();
		IEnumerable<IPrincipalUser> GetLoggedInMachineUsers(bool onOtherMachines);
	}
}
