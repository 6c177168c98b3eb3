/*
 * Opens the AI contact question dialog for the given AskContactsScope.
 */
using ValnoRo.AiIntegration.Enums;

namespace ValnoRo.AiIntegration.Interfaces
{
    public interface IAiAskContactsControllerUI
    {
        void ShowDlgAiAskContacts(AskContactsScope scope);
    }
}
