/*
 * Explicit values 0 to 3, with Default as 0, so an unset field of this type reads as Default.
 */
namespace ValnoRo.SingleLetter.Enums
{
    public enum ContactOptions
    {
        Default = 0,
        NoContact = 1,
        ContactOnly = 2,
        ContactAndDms = 3
    }
}
