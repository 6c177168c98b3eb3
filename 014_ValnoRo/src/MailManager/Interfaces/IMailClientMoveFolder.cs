/*
 * Extends IMailClient with moving a mail to a folder given by folder id and store id.
 */
using System;

namespace ValnoRo.MailManager.Interfaces
{
    public interface IMailClientMoveFolder : IMailClient, IDisposable
    {
        bool MoveMailToFolder(IMail mail, string folderId, string folderStoreId);
    }
}
