namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Schema;

    /// <summary>
    /// Contact related operations.
    /// </summary>
    public interface IContactManager
    {
        /// <summary>
        /// Gets all freefields for a contact.
        /// </summary>
        /// <param name="classInfo">ClassInfo from Currentview</param>
        /// <returns>Array of Fieldinfos</returns>
        string[] GetContactFreeFields(DevExpress.Xpo.Metadata.XPClassInfo classInfo);

        /// <summary>
        /// Creates new Activity.
        /// </summary>
        void CreateActivityLink(Contact contact);
        /// <summary>
        /// Searches for and reassigns contacts
        /// </summary>
        /// <param name="sourceGroupName"></param>
        /// <param name="sourceUserName"></param>
        /// <param name="destGroupName"></param>
        /// <param name="destUserName"></param>
        /// <param name="adressID"></param>
        /// <returns></returns>
        int ReAssignContacts(string sourceGroupName, string sourceUserName, string destGroupName, string destUserName, int adressID);
    }

}
