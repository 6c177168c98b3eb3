/*
 * Names four folder kinds, calendar, contacts, mails and tasks, numbered 0 to 3 in that order.
 */
namespace ValnoRo.SyncEngine
{
    /// <summary>
    /// <see cref="http://msdn.microsoft.com/en-us/library/cc765919.aspx"/>
    /// </summary>
    public enum FolderClass
    {
        Calendar,
        Contacts,
        Mails,
        Tasks
    }
}
