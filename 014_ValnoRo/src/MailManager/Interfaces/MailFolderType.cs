/*
 * Flags enum of six single-bit folder kinds, so Inbox | Sent gives 17.
 */
using System;

namespace ValnoRo.MailManager.Interfaces
{
    [Flags]
    public enum MailFolderType
    {
        Inbox = 1,
        Outbox = 2,
        Draft = 4,
        Other = 8,
        Sent = 16,
        Deleted = 32
    }
}
