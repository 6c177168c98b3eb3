/*
 * Three outcomes of an assign prompt: assign, skip assigning, or cancel.
 */
namespace ValnoRo.Addins.OutlookAddin.Settings
{
    public enum AssignActionType
    {
        Assign = 0,
        NotAssigning = 1,
        Cancel = 2
    }
}
