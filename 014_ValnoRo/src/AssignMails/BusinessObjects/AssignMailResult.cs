using System.Collections.Generic;

namespace ValnoRo.AssignMails.BusinessObjects
{

    /// <summary>
    /// Mail Assign result object
    /// </summary>
    public class AssignMailResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssignMailResult"/> class.
        /// </summary>
        public AssignMailResult()
        {
            // AddressIds is never null on a new result, so callers can add IDs without a check.
            AddressIds = new List<int>();
        }

        /// <summary>
        /// No error has occurred
        /// </summary>
        public bool Success { get; set; }

        public string EntryId { get; set; }

        public string StoreId { get; set; }

        public List<int> AddressIds { get; set; }

        public int MailProcessId { get; set; }

        public int MailProcessTaskId { get; set; }

        public int MailProcessAssignId { get; set; }

        public MailAssignReturn MailAssignReturn { get; set; }
    }
}
