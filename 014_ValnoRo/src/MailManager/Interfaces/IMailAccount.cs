using System;
namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Die Eigenschaften eines einzelnen Mail Accounts.
    /// </summary>
    public interface IMailAccount{

        /// <summary>
        /// Die SMTP-Adresse
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// Der MailAccount Typ.
        /// <example>"1" = SMTP - Default Konto, "2" = SMTP, "4" = ExchangeServer</example>
        /// </summary>
        int Type { get; set; }

    }
}
