/*
 * Flags enum whose members are distinct powers of two from 1 to 256, so they combine with bitwise
 * OR.
 */
using System;

namespace ValnoRo.MailManager.Interfaces
{
    [Flags]
    public enum FolderItemMask
    {
        /// <summary>
        /// All is a bit of its own, not the union of the other bits.
        /// </summary>
        All = 1,
        MailItem = 2,
        AppointmentItem = 4,
        ContactItem = 8,
        TaskItem = 16,
        JournalItem = 32,
        NoteItem = 64,
        PostItem = 128,
        DistributionListItem = 256
    }
}
