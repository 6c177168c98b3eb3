// Stand-in for the native CRM's module manager type library (APModuleManagerModuleLib, not to be had): the interface the host's module manager offers; the host stand-in implements it.
namespace APModuleManagerModuleLib
{
    public enum APModuleEnum
    {
        Database = 1,
        DesignManagerModule = 2
    }

    /// <summary>The SQL Server connection the CRM runs on.</summary>
    public class APServerInfo
    {
        public string SQLServerName;
        public bool vbUseNTSecurity;
        public string LoginName;
    }

    public interface IAPStatusObject
    {
        int GetQueriedAddressesCount();
    }

    public interface IAPModuleManager
    {
        string DataDirectory { get; set; }
        string UserDirectory { get; }
        string SystemDirectory { get; }
        string ProgramDirectory { get; }
        /// <summary>Window handle of the CRM main window.</summary>
        int MainWindow { get; }
        APServerInfo ServerInfo { get; }

        /// <summary>The loaded module of that ProgId, or null.</summary>
        object GetModule(string progId);
        object GetModuleByEnum(APModuleEnum module);
        IAPStatusObject GetStatusObject();
        void SendModuleMessage(string module, string message, object parameter);
        void SendModuleMessageByEnum(APModuleEnum module, string message, object parameter);
        void CallHelp(string helpFile, string topic);
        void StandardWinHelp(int helpId);
        void ActivateApplication();
    }
}
