/*
 * Result codes of a subscribe request; Success is zero, the default.
 */
namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    public enum SubscribeResponseCode
    {
        Success = 0,
        InputRequired = 1,
        EMailAlreadyRegistered = 2,
        NotConfirmed = 3,
        Error = 4,
    }
}
