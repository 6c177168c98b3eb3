/*
 * Buffer of MailContactItem entries, each created from a creation time and a Contact and found
 * again by creation time plus a guid string. It can be reloaded, cleared per user or entirely, and
 * is persisted through CommitChanges.
 */
using System;
using ValnoRo.Database.Data;
using ValnoRo.MailManager.Classes;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Schnittstelle über die auf alle enthaltenen MailContactItems zugegriffen werden kann.
    /// </summary>
    public interface IMailContactBuffer
    {
        MailContactItem[] BufferedContacts { get; }
        int AllBufferedMailsCount { get; }
        void Remove(MailContactItem mailContact);
        MailContactItem Create(DateTime creationDateTime, Contact contact);
        /// <summary>
        /// Both the creation time and the guid string are needed to find an item.
        /// </summary>
        MailContactItem Find(DateTime creationDateTime, string mailContactGuid);
        void Reload();
        void ClearUser();
        void ClearAll();
        bool CommitChanges();
    }
}
