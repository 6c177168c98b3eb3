/*
 * Extends IMailClient with a settable contact buffer and a send overload that also takes a
 * Contact.
 */
using System;
using ValnoRo.Database.Data;

namespace ValnoRo.MailManager.Interfaces
{
    public interface IMailClientContact : IMailClient, IDisposable
    {
        IMailContactBuffer MailContactBuffer { get; set; }

        /// <summary>
        /// Same as the base send plus a Contact; showModalInOutlook defaults to false.
        /// </summary>
        bool SendMail(IMail mail, bool displayMail, Contact contact, bool showModalInOutlook = false);
    }
}
