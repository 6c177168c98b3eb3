/*
 * Identifies which kind of SMTP account an IMailAccount represents.
 */
namespace ValnoRo.MailAccounts.Enums
{
    public enum MailAccountType
    {
        GardatraSmtp,
        Office365Smtp,
    }
}
