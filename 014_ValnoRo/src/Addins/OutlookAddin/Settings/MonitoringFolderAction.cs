/*
 * Two actions for a monitored folder: create a contact, or start a new process.
 */
namespace ValnoRo.Addins.OutlookAddin.Settings
{
    public enum MonitoringFolderAction
    {
        CreateContact = 0,
        CreateNewProcess = 1
    }
}
