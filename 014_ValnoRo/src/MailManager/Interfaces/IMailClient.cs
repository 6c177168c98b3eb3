/*
 * Disposable mail client contract. It reports whether the client is available and running and
 * which Supported capabilities it has. It exposes folders and accounts, and takes a mail buffer
 * and an active configuration through write-only properties. It creates, sends, displays, saves,
 * deletes and marks IMail objects, and its Sent event carries the client and the mail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Schnittstelle eines MailClients.
    /// </summary>
    public interface IMailClient : IDisposable
    {
        /// <summary>
        /// Wird ausgelöst, wenn eine Mail versendet wurde.
        /// </summary>
        event MailSentEventHandler Sent;

        bool IsAvailable { get; }

        bool IsRunning { get; }

        IMailFolders MailFolders { get; }

        IMailAccounts Accounts { get; }

        /// <summary>
        /// Write-only, so the buffer can be handed in but not read back through this interface.
        /// </summary>
        IMailBuffer MailBuffer { set; }

        string ActiveConfig { set; }

        Control CreateConfigControl(Config config, string configs);

        string GetConfigFromControl(Control ctrl);

        /// <summary>
        /// Takes one Supported value; because Supported is a flags enum, a combined value can be
        /// passed in one call.
        /// </summary>
        bool Supports(Supported supported);

        bool SendMail(IMail mail);

        /// <summary>
        /// Callers that omit showModalInOutlook get false.
        /// </summary>
        bool SendMail(IMail mail, bool displayMail, bool showModalInOutlook = false);

        void DisplayMail(IMail mail);

        string SaveMail(IMail mail);

        void DeleteMail(IMail mail);

        bool MarkMail(IMail mail);

        bool IsMailMarked(IMail mail);

        /// <summary>
        /// Builds a mail from a recipient list and an address id string, the same type
        /// IMail.AddressID uses.
        /// </summary>
        IMail CreateMail(List<string> to, string addressID);

        IMail GetMailByID(string mailId);
    }
}
