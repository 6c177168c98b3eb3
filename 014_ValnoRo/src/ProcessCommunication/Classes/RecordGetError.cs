/*
 * Record-retrieval error codes; None is 0, the default value.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public enum RecordGetError
    {
        None,
        InvalidLicence,
        InvalidUserOrPassword,
        NotFound,
        UnSpecified
    }
}
