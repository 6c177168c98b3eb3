/*
 * Plain enum numbering item kinds 0 to 7 in the same order as FolderItemMask after All, so mask
 * bit = 2^(type+1), e.g. ContactItem 2 gives 8.
 */
namespace ValnoRo.MailManager.Interfaces
{
    public enum FolderItemType
    {
        MailItem = 0,
        AppointmentItem = 1,
        ContactItem = 2,
        TaskItem = 3,
        JournalItem = 4,
        NoteItem = 5,
        PostItem = 6,
        DistributionListItem = 7,
        /// <summary>
        /// NotSpecified lies outside 0 to 7 and so has no matching mask bit.
        /// </summary>
        NotSpecified = 99999
    }
}
