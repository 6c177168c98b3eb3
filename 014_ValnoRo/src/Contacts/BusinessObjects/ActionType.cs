/*
 * Contact actions; StopTimer is the only member and has the value 0.
 */
namespace ValnoRo.Contacts.BusinessObjects
{
    public enum ActionType
    {
        StopTimer
    }
}
