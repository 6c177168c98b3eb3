/*
 * Single-method contract for clearing a folder buffer, returning nothing.
 */
namespace ValnoRo.MailManager.Interfaces
{
    public interface IMailClearFolderBuffer
    {
        void ClearFolderBuffer();
    }
}
