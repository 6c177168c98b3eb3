/*
 * Holds the data for one mail in an assignment: five boolean flags, message and store identifiers,
 * address strings, a target folder given as entry id plus store id, monitoring settings and an
 * address id. It has no logic; ContactType starts as eTypeNotDefined and OriginalMailAddressId can
 * be null, while every other property keeps its type default until set.
 */
using ValnoRo.Addins.OutlookAddin.Settings;
using ValnoRo.MailManager.Classes;

namespace ValnoRo.AssignMails.BusinessObjects
{
    /// <summary>
    /// Item for the Mail Assign
    /// </summary>
    public class AssignMailItem
    {
        public bool AddToQuery { get; set; }

        public bool Delete { get; set; }

        public bool IsOutput { get; set; }
        
        public bool Save { get; set; }

        public bool AssignManually { get; set; }

        public string MailAddresse { get; set; }

        public string MailAddressesCarbonCopy { get; set; }

        public string MessageId { get; set; }

        public string StoreId { get; set; }

        /// <summary>
        /// Contact type
        /// </summary>
        public APContactType ContactType { get; set; } = APContactType.eTypeNotDefined;

        public string MoveToFolderEntryId { get; set; }

        public string MoveToFolderStoreId { get; set; }

        public MonitoringFolderItemSettings MonitoringSettings { get; set; }

        public int AddressID { get; set; }

        public string SenderName { get; set; }

        /// <summary>
        /// Original mail address of the mail object
        /// </summary>
        public int? OriginalMailAddressId { get; set; }
    }
}
