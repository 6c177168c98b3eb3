/*
 * Capability check that takes a configuration string next to the Supported value, unlike
 * IMailClient.Supports.
 */
namespace ValnoRo.MailManager.Interfaces
{
    public interface IMailSupports
    {
        bool Supports(Supported supported, string config);
    }
}
