/*
 * Declares blocking and Task-returning pairs of calls: one gets an access token string for a mail
 * account identified by its Guid, the other gets a sequence of IMailAccount objects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValnoRo.MailAccounts.Interfaces;

namespace ValnoRo.Office365.Interfaces
{
    public interface IOffice365AccountService
    {
        string GetAccessToken(Guid mailAccountId);
        Task<string> GetAccessTokenAsync(Guid mailAccountId);
        IEnumerable<IMailAccount> GetSmtpMailAccounts();
        Task<IEnumerable<IMailAccount>> GetSmtpMailAccountsAsync();
    }
}
