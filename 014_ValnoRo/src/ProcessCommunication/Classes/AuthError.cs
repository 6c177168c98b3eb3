/*
 * Authentication error codes; None is 0, the default value.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public enum AuthError
    {
        None,
        InvalidLicence,
        InvalidUserOrPassword,
        NotFound,
        UnSpecified
    }
}
