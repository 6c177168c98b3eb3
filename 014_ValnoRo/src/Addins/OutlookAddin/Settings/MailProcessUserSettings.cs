/*
 * Stores the id of the mail process the user selected last.
 */
namespace ValnoRo.Addins.OutlookAddin.Settings
{
    public class MailProcessUserSettings
    {
        public int LastSelectedMailProcessId { get; set; }
    }
}
