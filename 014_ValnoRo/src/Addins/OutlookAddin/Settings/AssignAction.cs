/*
 * Holds the settings for what happens after a mail has been assigned, including the mail addresses
 * involved.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Addins.OutlookAddin.Settings
{
    // Holds settings for assign action after a mail was assigned
    public class AssignAction
    {
        public ActionAfterMailAssign Action { get; set; }
        public AssignActionType ActionType { get; set; }
        public bool AddToQuery { get; set; }
        public bool IsOutput { get; set; }
        public IEnumerable<string> MailAddresses { get; set; }
        public bool Save { get; set; }

        public AssignAction()
        {
            // Starts as an empty sequence, so callers can enumerate MailAddresses without a null
            // check.
            MailAddresses = Enumerable.Empty<string>();
        }
    }
}
