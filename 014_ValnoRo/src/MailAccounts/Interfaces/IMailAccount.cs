using System;

using ValnoRo.MailAccounts.Enums;

namespace ValnoRo.MailAccounts.Interfaces
{
    /// <summary>
    /// This interface provides methods to access a mail account
    /// that can be used by <see cref="OutlookNg.EmailClient"/>.
    /// </summary>
    public interface IMailAccount
    {
        /// <summary>
        /// Raised when ToString is called on the account.
        /// </summary>
        event ToStringCalledEventHandler OnToString;

        /// <summary>
        /// Gets the type of the account.
        /// </summary>
        MailAccountType AccountType { get; }

        /// <summary>
        /// Whether authentication is required or not.
        /// </summary>
        bool Authentifikation { get; set; }

        /// <summary>
        /// Email address of the user that logs in on the SMTP server
        /// to send emails from the account.
        /// </summary>
        string EMailAddress { get; set; }

        /// <summary>
        /// Gets or sets whether the account shall use EnableSsl.
        /// </summary>
        bool EnableSSL { get; set; }
        
        /// <summary>
        /// The number of destinatary addresses to be put in a group.
        /// Used when Group is true.
        /// </summary>
        int GroupSize { get; set; }

        /// <summary>
        /// Key of the account.
        /// </summary>
        Guid ID { get; set; }
        
        /// <summary>
        /// Sending intervall, used when Group is set.
        /// </summary>
        int Interval { get; set; }
        
        /// <summary>
        /// Whether the mailaccount is default or not. 
        /// Only used in ShellClient.
        /// </summary>
        bool IsDefault { get; set; }

        /// <summary>
        /// Wheter the account belongs to an ISP that requires to send in groups.
        /// </summary>
        bool IsGroup { get; set; }

        /// <summary>
        /// Login name for the SMTP server.
        /// </summary>
        string LoginName { get; set; }

        /// <summary>
        /// The name of the account.
        /// </summary>
        string Membership { get; set; }

        /// <summary>
        /// Name of the organisation associated with this account.
        /// </summary>
        string Organisation { get; set; }

        /// <summary>
        /// Gets or sets the password used to login on the SMTP server.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Gets or sets the port of the SMTP-Server.
        /// </summary>
        int Port { get; set; }
        
        /// <summary>
        /// Email address the recipient is invited to reply to.
        /// </summary>
        string ResponseEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the SecurityProtocol.
        /// </summary>
        int SecurityProtocol { get; set; }

        /// <summary>
        /// The name address of the SMTP server.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Stored as a plain int, like SecurityProtocol; its mapping to an enum is not shown here.
        /// </summary>
        int TlsMode { get; set; }

        /// <summary>
        /// Name of the user of this account.
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Gets whether this account has been deleted.
        /// </summary>
        bool IsDeleted { get; }

        /// <summary>
        /// Careful when huge DB this call causes all accounts to be loaded from DB!
        /// Instead of using this member call only MailAccountController.Delete(...)
        /// </summary>
        void Delete();

        /// <summary>
        /// Careful when huge DB this call causes all accounts to be loaded from DB!
        /// Instead of using this member call only MailAccountController.Reload()
        /// </summary>
        void Reload();

        /// <summary>
        /// Writes the changes of the account to the store.
        /// </summary>
        void Save();
    }
}
