/*
 * Declares the operations for assigning mails to addresses and mail processes, and for creating or
 * extending mail process tasks. Methods that take an IntPtr hwnd get a native window handle as
 * owner for the dialogs they show. The other methods take no window and work silently or return
 * data. Mail contents reach the task methods as a dictionary keyed by EmailAttribute.Pattern.
 */
using System;
using System.Collections.Generic;
using ValnoRo.AssignMails.BusinessObjects;
using ValnoRo.MailProcesses.BusinessObjects;
using DevExpress.Xpo;

namespace ValnoRo.AssignMails.Interfaces
{
    /// <summary>
    /// Manages the assignment of mails to addresses and mail processes.
    /// </summary>
    public interface IAssignMailsUIManager
    {
        /// <summary>
        /// This is the windowless form of assignment and takes one item plus a mail provider
        /// string, where AssignMail takes a sequence of items.
        /// </summary>
        AssignMailResult AssignMailSilent(AssignMailItem mailItem, string mailProvider);

        bool CheckIfMailIsAlreadyAssigned(AssignMailItem mailItem);

        int ShowProcessDefinitionWizard(IntPtr hwnd, int mailProcessId);

        string ShowAppendToTask(IntPtr hwnd);

        IEnumerable<AssignMailResult> AssignMail(IntPtr hwnd, IEnumerable<AssignMailItem> assignMailItems, bool showResult, bool assignToCurrent, bool assignManually);

        bool MailProcessTaskExists(int mailProcessId, int taskId);

        /// <summary>
        /// Returns an int and, unlike AssignMailProcessTask, takes an address id and no existing
        /// task id.
        /// </summary>
        int CreateMailProcessTask(int mailProcessId, int addressId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms, bool calledFromFolderMonitoring);

        int AssignMailProcessTask(int mailProcessId, int taskId, Dictionary<EmailAttribute.Pattern, string> mailItem, string fileName, bool addtoDms, bool useInBoxContactType, MailAssignReturn mailReturn);

        IEnumerable<int> GetAvailableMailProcessIds();

        /// <summary>
        /// XPServerCollectionSource is the DevExpress XPO server-mode source, which loads rows on
        /// demand instead of filling a list.
        /// </summary>
        XPServerCollectionSource GetOpenMailProcessIds();

        int GetCurrentSelectedMailProcessId(MailProcess mailProcess);

        int ShowAssignMailProcessManually(IntPtr hwnd, string mailAddress, string messageId);

        int FindMailProcessAddress(int mailProcessId, int taskId);

        IEnumerable<MailProcess> GetMailProcesses();

        XPServerCollectionSource GetOpenMailProcessRecords(MailProcess mailProcess);

        void AddMailToDms(MailAssignReturn mailReturn, string filename);

        bool AssignMailToAddressSilent(string messageID, int addressID);

        string CreateMailProcessTaskErrorMessage();
    }
}
