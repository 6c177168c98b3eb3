/*
 * Four scopes for an AI contact question, from all addresses down to one.
 */
namespace ValnoRo.AiIntegration.Enums
{
    public enum AskContactsScope
    {
        AllAddresses = 0,
        CurrentAddress = 1,
        QueriedAddresses = 2,
        AddressHierarchy = 3
    }
}
