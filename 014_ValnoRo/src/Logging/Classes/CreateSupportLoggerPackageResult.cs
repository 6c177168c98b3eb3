/*
 * Outcome codes returned when building or sending a support log package.
 */
namespace ValnoRo.Logging.Classes
{
    public enum CreateSupportLoggerPackageResult
    {
        NoError,
        NoMail,
        NoExplorer,
        NotActivated,
        NoOutputFileName,
        NoLogfilesAvailable,
    }
}
