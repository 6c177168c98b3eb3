/*
 * Two options: success needs at least one assignment, or needs all of them.
 */
namespace ValnoRo.Addins.OutlookAddin.Settings
{
    public enum MailAssignSuccessDefinition
    {
        AtLeastOne = 0,
        All = 1
    }
}
