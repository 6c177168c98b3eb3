/*
 * Extends IMailClient with assigning an integer address id to a mail, returning a success flag.
 */
using System;

namespace ValnoRo.MailManager.Interfaces
{
    public interface IMailClientAssign : IMailClient, IDisposable
    {
        bool SetAddressId(IMail mail, int adressId);
    }
}
