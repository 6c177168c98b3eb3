/*
 * Record-creation error codes; None is 0, the default value.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public enum RecordCreationError
    {
        None,
        InvalidLicence,
        InvalidUserOrPassword,
        ConstraintViolation,
        UnSpecified
    }
}
