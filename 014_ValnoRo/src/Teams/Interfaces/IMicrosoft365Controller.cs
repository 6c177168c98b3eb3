/*
 * Declares Microsoft 365 access: Teams and SMTP controllers, setup for chosen scopes and token
 * types, and async listing, adding and deleting of stored tokens and their users.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValnoRo.Teams.BusinessObjects;
using ValnoRo.Teams.Classes;

namespace ValnoRo.Teams.Interfaces
{
    public interface IMicrosoft365Controller
    {
        Task AddAccount();
        ITeamsController Teams { get; }
        ISmtpController Smtp { get; }

        /// <summary>
        /// scopes is a flags value, so Teams | Smtp asks for both; tokenTypes is params and accepts
        /// zero or more types.
        /// </summary>
        void InitController(TokenScope scopes, bool silent = false, params TeamsTokenType[] tokenTypes);

        bool DeleteTokenFile(TeamsTokenType tokenType);

        Task<List<UserDisplayHelper>> GetTokenUsers();

        Task<UserDisplayHelper> GetTokenUserByType(TeamsTokenType tokenType);

        Task<List<UserDisplayHelper>> GetUserTokens();

        Task<bool> DeleteToken(string accountName);
    }
}
