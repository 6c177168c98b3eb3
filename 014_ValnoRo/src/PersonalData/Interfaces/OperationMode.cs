/*
 * Decision returned by the CollectQueriedAddresses callbacks: execute, skip or cancel.
 */
namespace ValnoRo.PersonalData.Interfaces
{
    public enum OperationMode
    {
        Execute,
        Skip,
        Cancel
    }
}
