using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValnoRo.Teams.Interfaces
{
    /// <summary>
    /// Lists the SMTP accounts and supplies access tokens for them, keyed by account Guid.
    /// </summary>
    public interface ISmtpController
    {
        /// <summary>
        /// Get list of Smtp accounts
        /// </summary>
        /// <returns>Dictionary of Guid/Email combination</returns>
        Task<Dictionary<Guid, String>> GetSmtpAccounts();

        /// <summary>
        /// Returns an access token fit for smtp access.
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns>SMTP access token</returns>
        Task<string> GetSmtpAccessToken(Guid accountId);
    }
}
