/*
 * Standalone contract: a write-only settings string and a boolean initialisation step.
 */
namespace ValnoRo.MailManager.Interfaces
{
    public interface IMailClientExtraSettings
    {
        bool InitExtraConnectionSettings();

        string ExtraSettings { set; }
    }
}
