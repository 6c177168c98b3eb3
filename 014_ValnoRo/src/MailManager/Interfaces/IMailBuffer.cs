using System;
using ValnoRo.MailManager.Classes;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Schnittstelle über die auf alle enthaltenen MailBufferItems zugegriffen werden kann.
    /// </summary>
    public interface IMailBuffer
    {
        /// <summary>
        /// Gets the buffered mails.
        /// </summary>
        /// <value>The buffered mails.</value>
        MailBufferItem[] BufferedMails { get; }
        /// <summary>
        /// Gets the number of all buffered mails
        /// </summary>
        int AllBufferedMailsCount { get; }
        /// <summary>
        /// Removing an item only marks it; call CommitChanges to persist the removal.
        /// </summary>
        void Remove(MailBufferItem mailBuffer);
        /// <summary>
        /// The creation time of the mail item; IMailContactBuffer.Find looks entries up by their
        /// creation time.
        /// </summary>
        MailBufferItem Create(DateTime creationDateTime);
        /// <summary>
        /// Reloads the buffer, which discards any item changes that have not been committed.
        /// </summary>
        void Reload();
        /// <summary>
        /// Löscht nur alle Mails vom eingeloggten User
        /// Alle Mails vom System bleiben bestehen
        /// </summary>
        void ClearUser();
        /// <summary>
        /// Löscht alle Mails vom System und USER
        /// </summary>
        void ClearAll();
        /// <summary>
        /// Returns whether the buffered changes were saved.
        /// </summary>
        bool CommitChanges();
    }
}
