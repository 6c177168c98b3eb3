/*
 * Declares the login and session types. A session holds the user, login time, licence count,
 * tenant and tokens, and a login-info object is driven by an action mode. There is also a
 * credential error option and a bridge that initializes the application type, logs users in while
 * counting licences, logs out, and connects with an encrypted password.
 */
using ValnoRo.Types;
using ValnoRo.UserControlLib.Classes;
using ValnoRo.UserManagement;
using System;
using System.Threading;
namespace ValnoRo.SessionManagement.Interfaces
{
	public interface IGardatraSession
	{
		IPrincipal CurrentUser
		{
			get;
		}
		DateTime LoginTime
		{
			get;
		}
		int LicenceCount
		{
			get;
		}
		string TenantName
		{
			get;
		}
		Guid TenantId
		{
			get;
		}
		string UserToken
		{
			get;
			set;
		}
		string UserRefreshToken
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Activate is 0 and so is the type's default.
	/// </summary>
	public enum LoginInfoAction
	{
		Activate,
		Deactivate,
		CheckState,
		DisplayMessage,
		ToForeground,
		ActivateWindowsAuthentication
	}
	public interface ILoginInfo
	{
		LoginInfoAction Mode
		{
			get;
		}
		string UserName
		{
			get;
			set;
		}
		string Password
		{
			get;
			set;
		}
		string Message
		{
			get;
			set;
		}
		bool Canceled
		{
			get;
			set;
		}
		bool Accepted
		{
			get;
			set;
		}
		/// <summary>
		/// An AutoResetEvent releases one waiting thread per Set and then resets itself, so each
		/// signal is handed over only once.
		/// </summary>
		AutoResetEvent SynchronizeEvent
		{
			get;
		}
		void Execute(LoginInfoAction mode);
	}
	public enum CredentialOption
	{
		None,
		WrongPasswordOrUser,
		WrongPasswordOnWinAuthentication
	}
	public interface IApSecurityManagerBridge
	{
		bool InitApplicationTypeAndFeatures(SystemInfo.AppType fakeType, SystemInfo.Features disabledFeatures);
		GardatraApplicationType GetCurrentApplicationType();
		void StartLogInUserAndCountLicences(string commandLine, int windowToHide);
		void StartLogInUserAndCountLicences(string commandLine, ILoginInfo loginInfo);
		void LogOut();
		/// <summary>
		/// forceLogin defaults to false and tryGetCurrentUserFromGardatra defaults to true.
		/// </summary>
		bool ConnectToGardatra(GardatraApplicationCode gardatraApplicationCode, string userName, string encryptedPassword, bool forceLogin = false, bool tryGetCurrentUserFromGardatra = true);
		object TryGetModuleManager();
		CustomApplicationType GetCurrentCustomApplicationType();
		void InitSystemDefaultConfiguration();
	}
}
