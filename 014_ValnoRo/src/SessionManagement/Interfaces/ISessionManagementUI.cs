/*
 * Declares the UI calls for login: asking for credentials, showing accounting errors as message
 * boxes, fetching OAuth2 tokens, and refreshing tokens asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace ValnoRo.SessionManagement.Interfaces
{
	public interface ISessionManagementUI
	{
		/// <summary>
		/// userName and password are passed by ref, so the callee can replace them; option defaults
		/// to None.
		/// </summary>
		bool GetUserCredential(ref string userName, ref string password, CredentialOption option = CredentialOption.None);
		DialogResult ShowAccountingError(AccountingError error, MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK, MessageBoxIcon messageBoxIcon = MessageBoxIcon.Hand, params object[] args);
		Dictionary<string, string> GetOAuth2Token(string[] scopes, ref string token, ref string refreshToken);
		Dictionary<string, string> GetOAuth2Token(string[] scopes, ref string token, ref string refreshToken, string clientId, string tenantName);
		Task RefreshGardatraOneAccessAsync();
		Task<string> GetNewBearerTokenAsync(string refreshToken);
	}
	/// <summary>
	/// None is not the first member, so NoMoreLicences is 0 and is the type's default.
	/// </summary>
	public enum AccountingError
	{
		NoMoreLicences,
		ToManyExternUsers,
		AllLicenseExternalByLicense,
		UserAlreadyLoggedInOnSameComputer,
		UserAlreadyLoggedInOnOtherComputer,
		WrongPassword,
		ThreeTimesWrongPassword,
		SysAdminLoopHole,
		UserNotFound,
		None,
		AuthenticationFailed,
		GardatraOneUserIsCloudOnly
	}
}
