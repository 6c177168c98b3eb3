/*
 * Two single-method interfaces, one to show the support logger UI and one to manage it.
 */
namespace ValnoRo.Logging.Interfaces
{
    public interface ISupportLoggerUI
    {
        void ShowSupportLoggerUI();
    }

    public interface ISupportLoggerManager
    {
        void ManageSupportLogger();
    }
} 
